/*
 * Passes an editor action on the split-count field to the view's lotSplitNumber, but only for
 * Send.
 */
using Android.Views.InputMethods;

namespace GarmeRo.Android.Views.SplitLot.NumberOfSplits
{
    class NumberOfSplitsPresenter : IUserActionsListener
    {
        private IView view;

        public NumberOfSplitsPresenter(IView view)
        {
            this.view = view;
        }

        public void sendButtonClicked(object sender, global::Android.Widget.TextView.EditorActionEventArgs e)
        {
            // Left unhandled unless the action is Send, so other IME actions keep their default
            // behaviour.
            e.Handled = false;
            if (e.ActionId == ImeAction.Send)
            {
                view.lotSplitNumber();
                e.Handled = true;
            }
        }

    }
}
