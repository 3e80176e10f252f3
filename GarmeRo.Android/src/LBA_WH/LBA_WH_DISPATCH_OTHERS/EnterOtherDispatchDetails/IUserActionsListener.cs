/*
 * Settable int grade selection plus a request to load the grade dropdown.
 */
namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_OTHERS.EnterOtherDispatchDetails
{
    interface IUserActionsListener
    {
        int gradeSelected { get; set; }
        void GetGradeDropdown();
    }
}
