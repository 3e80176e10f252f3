/*
 * Asks the lot service for the active lots of the logged-in user's warehouse, with null for the
 * two other arguments. It hands the result to the view between showing and hiding progress. The
 * error argument is not read; a null or empty list makes the view show its no-lots message.
 */
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.LbaWH;
using GarmeRo.ServiceImpl.LbaWarehouse;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot
{
    /// <summary>
    /// Loads every active lot of the user's warehouse, whatever its certification and crop stage.
    /// </summary>
    class SelectLBALotPresenter : IUserActionsListener
    {
        private IView view;

        public SelectLBALotPresenter(IView view)
        {
            this.view = view;
        }

        public void GetActiveReceiveLots()
        {
            view.ShowProgress(true);
            new ActiveReceiveLotsService().getActiveReceiveLots(UserUtils.UserDetails().warehouseId.Value, null, null, OnLotsFetched);
        }

        private void OnLotsFetched(List<ActiveReceiveLots> activeReceiveLots, Error error)
        {
            view.ShowProgress(false);
            view.populateLotSpinner(activeReceiveLots);
        }
    }
}
