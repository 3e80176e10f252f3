/*
 * Settable int grade and certification selections, requests to load both dropdowns, and filling
 * the added-to-lot spinner from an LbaCollectionLot.
 */
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_RECEIVING.EditEnterDetails
{
    interface IUserActionsListener
    {
        int gradeSelected { get; set; }
        int certificationSelected { get; set; }
        void GetCertificateDropdown();
        void GetGradeDropdown();
        void populateAddedToLotSpinner(LbaCollectionLot lbaCollectionLotDto);
    }
}
