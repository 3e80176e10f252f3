using GarmeRo.Models;
using GarmeRo.Models.LbaWH;
using GarmeRo.ServiceImpl.LbaWarehouse;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.ConfirmDispatchDetails
{
    /// <summary>
    /// Sends the dispatch to the LBA warehouse server and hands the view the lot as it is after it.
    /// </summary>
    class DranorioDispatchConfirmPresenter : IUserActionsListener
    {
        private IView view;

        public DranorioDispatchConfirmPresenter(IView view)
        {
            this.view = view;
        }

        public void dispatchTheLot(LbaDispatchLot lbaDispatchLot)
        {
            view.ShowProgress(true);
            new LbaDispatchLotService().dispatchLbaWHLot(lbaDispatchLot, OnLotDispatched);
        }

        private void OnLotDispatched(ActiveReceiveLots activeReceiveLots, Error error)
        {
            view.ShowProgress(false);
            if (activeReceiveLots != null)
            {
                view.dispatchedSuccessfully(activeReceiveLots);
            }
            else
            {
                view.dispactchUnsucessful();
            }
        }
    }
}
