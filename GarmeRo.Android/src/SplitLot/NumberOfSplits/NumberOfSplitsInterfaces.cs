/*
 * Split-count contracts: an editor action event goes in, and the view answers through
 * lotSplitNumber.
 */
using Android.Widget;

namespace GarmeRo.Android.Views.SplitLot.NumberOfSplits
{
    interface IUserActionsListener
    {
        void sendButtonClicked(object sender, TextView.EditorActionEventArgs e);
    }

    interface IView
    {
        void lotSplitNumber();
    }
}
