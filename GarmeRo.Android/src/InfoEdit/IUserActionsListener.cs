/*
 * Actions to fetch a lot's process history and load zone and row dropdowns, plus a settable
 * warehouse selection.
 */
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.InfoEdit
{
    internal interface IUserActionsListener
    {
        void FetchProcessHistory(GarmeRo.Models.Quality.WHLotLatestStatusDTO lot);
        int WarehouseSelected { get; set; }
        void GetZoneDropdown();
        void GetRowDropdown();
    }
}
