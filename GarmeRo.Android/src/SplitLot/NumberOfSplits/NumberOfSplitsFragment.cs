/*
 * Collects how many lots the lot chosen earlier should be split into. The entered text is checked
 * against the bag count stored on the hosting LandingPageActivity, and only then is the editor
 * action handed to the presenter, which calls back lotSplitNumber when the action is Send. That
 * call stores the count on the activity and, at lot level, opens SplittedLotsFragment. The host
 * must be a LandingPageActivity, because every access casts containerActivity to it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.SplitLot.SplitMethod;
using GarmeRo.Android.Views.SplitLot.SplittedLots;
using GarmeRo.Models.LotsForMergeAndSplit;

namespace GarmeRo.Android.Views.SplitLot.NumberOfSplits
{
    public class NumberOfSplitsFragment : global::Android.Support.V4.App.Fragment, IView
    {
        private NumberOfSplitsPresenter presenter;
        private EditText numberOfSplits;
        Context context;
        /// <summary>
        /// Set in OnAttach, which runs before OnCreateView, so the handlers below can cast it.
        /// </summary>
        private global::Android.App.Activity containerActivity;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_splited_lot_nfrom_to, container, false);
            // Created before HandleEvents, so the editor-action handler never runs without a
            // presenter.
            presenter = new NumberOfSplitsPresenter(this);

            FindViews(view);
            HandleEvents();

            return view;
        }

        void HandleEvents()
        {
            numberOfSplits.EditorAction += NumberOfSplits_EditorAction;
        }

        void FindViews(View view)
        {
            numberOfSplits = view.FindViewById<EditText>(Resource.Id.no_of_splits);
        }

        /// <summary>
        /// On the path shown, this is reached only after NumberOfSplits_EditorAction has parsed the
        /// same text, so int.Parse sees a number.
        /// </summary>
        public void lotSplitNumber()
        {
            ((LandingPageActivity)containerActivity).numberOfSplitLots = int.Parse(numberOfSplits.Text.ToString());
            // When not at lot level, only the count is stored and the user stays on this screen.
            if (((LandingPageActivity)containerActivity).isLotLevel)
            {
                global::Android.Support.V4.App.Fragment fragment = new SplittedLotsFragment(numberOfSplits.Text.ToString());
                global::Android.Support.V4.App.FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.content_frame, fragment);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                // Adding to the back stack lets Back return to this count entry.
                fragmentTransaction.AddToBackStack(null);
                fragmentTransaction.Commit();
            }
        }

        void NumberOfSplits_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Text that is not an integer does nothing: no message, and the presenter is not
            // called.
            if (int.TryParse(numberOfSplits.Text, out int enteredNumber))
            {
                // Example: with numberOfBags 10, entering 10 goes on, and entering 11 shows the
                // no_bags text followed by 10.
                if (enteredNumber <= ((LandingPageActivity)containerActivity).splitDTO.numberOfBags)
                {
                    presenter.sendButtonClicked(sender, e);

                }
                else
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.no_bags) + ((LandingPageActivity)containerActivity).splitDTO.numberOfBags, ToastLength.Short).Show();
                }
            }
        }
    }
}
