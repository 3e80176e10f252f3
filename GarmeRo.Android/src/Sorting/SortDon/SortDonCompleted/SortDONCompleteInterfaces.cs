/*
 * Sort completion contracts: submit the processing entries, the lot's latest status and the
 * retained weight. The view shows the resulting lot statuses, an Error or an Exception, and goes
 * home.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Sorting.SortDon.SortDonCompleted
{
    interface IUserActionsListener
    {
        void SaveDONLot(List<SaveWHLotProcessingDTO> finalList, WHLotLatestStatusDTO wHLotLatestStatusDTO, Double weightRetained);
    }

    interface IView
    {
        /// <summary>
        /// ShowProgess and ShowProgress are distinct members, so implementers must supply both.
        /// </summary>
        void ShowProgess(bool v);
        void NavigateToHome();
        void ShowWHLotSuccess(List<LatestLotStatus> latestLotStatuses);
        void ShowWHLotError(Error error);
        void ShowWHLotException(Exception exception);
        void ShowProgress(bool v);
    }
}
