/*
 * View callbacks: fill an assignable-lot spinner with NewWHLotDisplayIDDTO entries, toggle
 * progress, navigate home, and show a WHLotLatestStatusDTO.
 */
using GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot;
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.WHLot;
using GarmeRo.Models.Quality;
using System.Collections.Generic;
using GarmeRo.Models.Master;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDON
{
    internal interface IView
    {
        void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList);
        void ShowProgess(bool v);
        void NavigateToHome();
        void PopulateData(WHLotLatestStatusDTO wHLotLatestStatusDTO);
    }
}
