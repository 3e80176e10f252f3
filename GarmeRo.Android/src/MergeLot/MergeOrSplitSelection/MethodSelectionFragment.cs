/*
 * Lets the user pick merging or splitting. Taps on the two cards go through
 * MethodSelectionPresenter and come back as mergeMethodSelected or splitMethodSelected. These
 * replace the landing page's center container with MergeLotsFragment or SplitLotsFragment, record
 * the new fragment in the host's activeCenterFragments and push the change on the back stack. Each
 * resume resets the host's mergeLotList and takes over the Back key, handing it to the host's
 * ListItemClicked with index 0.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.MergeLot.MergeMethod;
using GarmeRo.Android.Views.SplitLot.SplitMethod;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.MergeLot.MergeOrSplitSelection
{
    public class MethodSelectionFragment : global::Android.Support.V4.App.Fragment, IView,View.IOnKeyListener
    {
        RelativeLayout mergeLayout;
        RelativeLayout splitLayout;
        MethodSelectionPresenter presenter;
        Context context;
        FragmentActivity containerActivity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MethodSelectionLayout, container, false);
            presenter = new MethodSelectionPresenter(this);
            FindViews(view);
            HandleEvents();
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // The fragment's root view must be focusable and focused, or the key listener set next
            // never receives the Back key. The host's mergeLotList is then replaced with an empty
            // list, so lots chosen on an earlier pass are dropped whenever this screen shows
            // again.
            View.FocusableInTouchMode = true;
            View.RequestFocus();
            View.SetOnKeyListener(this);
            ((LandingPageActivity)containerActivity).mergeLotList = new System.Collections.Generic.List<GarmeRo.Models.LotsForMergeAndSplit.MergeSplitLotsDTO>();
        }
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // Takes the host from the Activity property, not from the context argument; every
            // later cast to LandingPageActivity depends on this field.
            containerActivity = Activity; 
        }
        public void mergeMethodSelected()
        {
            Fragment mergeLots = new MergeLotsFragment();
            // FragmentManager is the manager this fragment belongs to, so the new screen takes
            // over the same landing container instead of nesting inside this fragment.
            FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.landingCenterFragmentContainer, mergeLots);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(mergeLots);
            fragmentTransaction.AddToBackStack(null);
            fragmentTransaction.Commit();
        }

        public void splitMethodSelected()
        {
            Fragment splitLots = new SplitLotsFragment();
            FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.landingCenterFragmentContainer, splitLots);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(splitLots);
            fragmentTransaction.AddToBackStack(null);
            fragmentTransaction.Commit();
        }

        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Only the key-down of Back is consumed. Its key-up and every other key return false
            // and fall through to normal handling, so the fragment back stack is not popped from
            // here.
            if (e.Action == KeyEventActions.Down)
                switch (keyCode)
                {
                    case Keycode.Back:
                        ((LandingPageActivity)containerActivity).ListItemClicked(0);
                        return true;
                }

            return false;
        }

        private void HandleEvents()
        {
            mergeLayout.Click += (sender, e) =>
            {
                presenter.clickedMergeCard();
            };
            splitLayout.Click += (sender, e) =>
            {
                presenter.clickedSplitCard();
            };
        }

        private void FindViews(View v)
        {
            mergeLayout = v.FindViewById<RelativeLayout>(Resource.Id.mergeCard);
            splitLayout = v.FindViewById<RelativeLayout>(Resource.Id.splitCard);
        }
    }
}
