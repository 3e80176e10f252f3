/*
 * View callbacks: ActiveLotDTO rows for a list, ProcessingStageDTO entries for a dropdown, a
 * progress toggle, a no-lots error, a bool that switches list interactivity, and a string message
 * to log.
 */
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.DryHull.LotsInProcessing
{
    interface IView
    {
        
        void getRecyclerView(List<ActiveLotDTO> activeLots);
        void getDropDown(List<ProcessingStageDTO> menuProcessingStageDTOList);
        void showProgress(bool show);
        void showNoLotsError();
        void SetListInteractive(bool v);
        void LogMessage(string message);
    }
}
