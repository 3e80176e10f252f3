/*
 * Routing contracts: the action side fetches active lots for a scanned display id. The view then
 * goes home, to lot info, to a multi-lot or single-lot screen, or shows an error.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Quality;

namespace GarmeRo.Android.Views.ProcessRouting
{
    interface IUserActionListener
    {
        void FetchActiveLotForDIN(string whLotDisplayId);
    }

    interface IView
    {
        void navigateToHome(string message);
        void NavigateToLotInfo();
        void setScanType(Boolean isRecievingScan);
        void NavigateToDoAnything(List<ActiveLotDTO> selectedActiveLots);
        void NavigateToCommonDON(ActiveLotDTO selectedActiveLot);
        void ShowError();
    }
}
