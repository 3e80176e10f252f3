/*
 * View callbacks: refresh a blending list with one ActiveLotDTO, toggle progress, load processing
 * stages and lots, and fill an assignable-lot spinner with NewWHLotDisplayIDDTO entries.
 */
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDIN
{
  public  interface IView
    {
        void refreshBlendingList(ActiveLotDTO dto);
        void showProgress(bool v);
        void loadProcessStages(List<ProcessingStageDTO> menuProcessingStageDTOList);
        void loadLots(List<ActiveLotDTO> activeLotDTOs);
        void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList);
    }
}
