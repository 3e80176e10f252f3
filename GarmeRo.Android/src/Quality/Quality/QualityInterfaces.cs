/*
 * Quality lot list contracts: the view shows active lots and stage dropdowns, toggles progress, or
 * jumps straight to quality entry with a lot's latest status. Rows report clicks that carry no
 * arguments.
 */
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Quality.Quality
{
    public interface IRowClickListener
    {
        void onRowClicked();
    }

    public interface IView
    {
        void getRecyclerView(List<ActiveLotDTO> WarehouseReceiptsList);
        void ShowProgress(bool v);
        void SendDirectToQualityView(WHLotLatestStatusDTO wHLotLatestStatusDTO);
        void getDropDown(List<ProcessingStageDTO> menuProcessingStageDTOList);
    }
}
