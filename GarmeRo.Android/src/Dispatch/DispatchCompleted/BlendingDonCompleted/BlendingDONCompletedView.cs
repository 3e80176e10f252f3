/*
 * Shows the ICO number given to the constructor on the dispatch-completed layout. Its OK button
 * sends the user home by asking the host landing activity to handle a click on list item 0.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LandingPage;

namespace GarmeRo.Android.Views.Dispatch.DispatchCompleted.BlendingDonCompleted
{
    /// <summary>
    /// Last step of the dispatch flow: shows the ICO number the lot went out against; OK goes
    /// back to the home screen.
    /// </summary>
    public class BlendingDONCompletedView : global::Android.Support.V4.App.Fragment
    {
        private readonly string icoNumber;
        /// <summary>
        /// Kept from OnAttach so the OK handler can cast it to LandingPageActivity; the cast throws
        /// if the fragment is hosted by any other activity.
        /// </summary>
        private Activity containerActivity;

        public BlendingDONCompletedView(string icoNumber)
        {
            this.icoNumber = icoNumber;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dispatch_completed, container, false);
            view.FindViewById<TextView>(Resource.Id.icoNumberText).Text = icoNumber;
            // Passing 0 makes the landing activity act as if its first menu entry was tapped.
            view.FindViewById<Button>(Resource.Id.okButton).Click += delegate
            {
                ((LandingPageActivity)containerActivity).ListItemClicked(0);
            };
            return view;
        }
    }
}
