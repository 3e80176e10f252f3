/*
 * Single action, dispatchTheLot, which is given an LbaDispatchLot.
 */
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_OTHERS.ConfirmOtherDispatchDetails
{
    interface IUserActionsListener
    {
        void dispatchTheLot(LbaDispatchLot lbaDispatchLot);
    }
}
