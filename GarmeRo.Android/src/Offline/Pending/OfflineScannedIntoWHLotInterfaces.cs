/*
 * View and row-callback contracts for pending offline warehouse lots. The view shows stored
 * OffWHLotData rows and stage dropdowns, and reports success by lot id, an Error or an Exception.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.SQLite;

namespace GarmeRo.Android.Views.Offline.Pending
{
    interface IView
    {
        void getRecyclerView(List<OffWHLotData> OffWHLotDataList);
        void ShowWHLotSuccess(string LOTID);
        void ShowWHLotError(Error error);
        void ShowWHLotException(Exception exception);
        void ShowProgress(bool v);
        void getDropDown(List<ProcessingStageDTO> menuProcessingStageDTOList);
    }

    public interface SelectbagListener
    {
        void onBagSelected(int position, bool isChecked);
    }
}
