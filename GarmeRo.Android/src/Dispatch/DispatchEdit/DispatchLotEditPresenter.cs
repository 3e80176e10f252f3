/*
 * Loads the active shipment orders for the logged-in user's warehouse and hands them to the edit
 * view. FetchOrderNumbers shows progress and starts the service call. ActiveShipmentFetched
 * forwards a non-empty list to populateOrderList and then hides progress.
 */
using Android.Content;
using GarmeRo.Models;
using GarmeRo.Models.Disptach;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.Utils;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.Dispatch.DispatchEdit
{
    class DispatchLotEditPresenter : IUserActions
    {
        Context context;
        IView view;
        ActiveShipmentOrder activeShipmentOrderService;

        public DispatchLotEditPresenter(Context context, IView view, ActiveShipmentOrder activeShipmentOrderService)
        {
            this.context = context;
            this.view = view;
            this.activeShipmentOrderService = activeShipmentOrderService;

        }

        public void FetchOrderNumbers()
        {
            view.showProgress(true);
            // Value throws if the user's warehouseId is null.
            activeShipmentOrderService.GetActiveShipmentList(UserUtils.UserDetails().warehouseId.Value,
                new Service.Master.ActiveShipmentDelegate(ActiveShipmentFetched));
        }

        private void ActiveShipmentFetched(List<ShipmentOrder> shipmentOrderList, Error error)
        {
            // A null or empty list sends nothing to the view, so its order list stays unset. The
            // error argument is not read, and progress is hidden in every case.
            if (shipmentOrderList != null && shipmentOrderList.Count > 0)
            {
                this.view.populateOrderList(shipmentOrderList);
            }
            else
            {
            }
            this.view.showProgress(false);
        }
    }
}
