using System;
using System.Collections.Generic;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.ProcessRouting
{
    /// <summary>
    /// Sends a scanned lot where its active lots say: a lot in processing to its DON, a received
    /// lot (no direction yet) to its info, a processed lot or several lots to the choice of the
    /// next process. An id with no active lot is an error; a failed request goes home with its
    /// message.
    /// </summary>
    class ProcessRoutingPresenter : IUserActionListener
    {
        private IView view;
        private LandingPageActivity activity;

        public ProcessRoutingPresenter(IView view, LandingPageActivity activity)
        {
            this.view = view;
            this.activity = activity;
        }

        public void FetchActiveLotForDIN(string whLotDisplayId)
        {
            new ActiveWarehouseLot().GetActiveWarehouseLotsForDisplayId(UserUtils.UserDetails().warehouseId.Value, null, null, whLotDisplayId, ActiveLotsFetched);
        }

        private void ActiveLotsFetched(List<ActiveLotDTO> activeLots, object error)
        {
            if (activeLots == null)
            {
                view.navigateToHome(Message(error));
                return;
            }
            if (activeLots.Count == 0)
            {
                view.ShowError();
                return;
            }
            ActiveLotDTO lot = activeLots[0];
            bool isRecievingScan = activeLots.Count == 1 && string.IsNullOrEmpty(lot.direction);
            view.setScanType(isRecievingScan);
            if (isRecievingScan)
            {
                new WHLotLatestStatus().GetWHLotLatestStatus(UserUtils.UserDetails().warehouseId.Value, lot.warehouseLotDisplayId, LatestStatusFetched);
            }
            else if (activeLots.Count == 1 && lot.direction == Constants.DATA_DIRECTION_IN)
            {
                view.NavigateToCommonDON(lot);
            }
            else
            {
                view.NavigateToDoAnything(activeLots);
            }
        }

        /// <summary>
        /// The lot info screen shows the lot the landing activity holds.
        /// </summary>
        private void LatestStatusFetched(WHLotLatestStatusDTO wHLotLatestStatusDTO, object error)
        {
            if (wHLotLatestStatusDTO == null)
            {
                view.navigateToHome(Message(error));
                return;
            }
            activity.wHLotLatestStatusDTO = wHLotLatestStatusDTO;
            view.NavigateToLotInfo();
        }

        /// <summary>
        /// The services hand over the server's Error, or the exception of a failed request.
        /// </summary>
        private static string Message(object error)
        {
            return (error as Error ?? Error.GetErrorFromException((Exception)error)).message;
        }
    }
}
