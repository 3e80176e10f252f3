/*
 * View callbacks: ActiveLotDTO rows for a list, ProcessingStageDTO entries for a dropdown, a
 * progress toggle and a no-lots error.
 */
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.DryHull.DHSelectLots
{
  interface  IView
    {
        void getRecyclerView(List<ActiveLotDTO> activeLots);
        void getDropDown(List<ProcessingStageDTO> menuProcessingStageDTOList);
        void showProgress(bool show);
        void showNoLotsError();
    }
}
