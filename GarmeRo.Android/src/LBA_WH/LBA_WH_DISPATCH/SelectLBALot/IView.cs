/*
 * View callbacks: a progress toggle and ActiveReceiveLots entries for the lot spinner.
 */
using GarmeRo.Models.LbaWH;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot
{
    interface IView
    {
        void ShowProgress(bool v);
        void populateLotSpinner(List<ActiveReceiveLots> dtos);
    }
}
