/*
 * View callbacks: a progress toggle, an unsuccessful dispatch, or success carrying an
 * ActiveReceiveLots entry.
 */
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.ConfirmDispatchDetails
{
    interface IView
    {
        void ShowProgress(bool v);
        void dispactchUnsucessful();
        void dispatchedSuccessfully(ActiveReceiveLots activeReceiveLot);
    }
}
