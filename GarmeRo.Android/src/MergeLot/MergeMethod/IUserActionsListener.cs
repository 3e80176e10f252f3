/*
 * Actions to load lots and processes, and to handle a dropdown item click given its Spinner.
 */
using Android.Widget;

namespace GarmeRo.Android.Views.MergeLot.MergeMethod
{
    interface IUserActionsListener
    {
        void getAllLots();
        void getAllProcesses();
        void onDropDown1ItemClicked(Spinner spinner);

    }
}
