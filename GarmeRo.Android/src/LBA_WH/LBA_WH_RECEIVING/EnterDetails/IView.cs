/*
 * View callbacks: a nothing-to-populate notice, receive details from an LbaCollectionLot, lot
 * spinner entries, two separate progress toggles, and proceeding to dispatch with one
 * ActiveReceiveLots entry.
 */
using GarmeRo.Models.LbaWH;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_RECEIVING.EnterDetails
{
    interface IView
    {
        void nothingToPopulate();
        void populateReceiveDetails(LbaCollectionLot collectionLotDTO);
        void populateLotSpinner(List<ActiveReceiveLots> activeLotDto);
        void ShowProgress(bool v);
        void ShowActiveProgress(bool v);
        void proceedToDispatch(ActiveReceiveLots dto);

    }
}
