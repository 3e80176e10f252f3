/*
 * Shows the lots in the landing activity's mergeLotList, offers their ids in a dropdown for the
 * merged lot's id, and merges them on confirm. OnCreateView finds the views and attaches the
 * handlers first. It then passes mergeLotList to the presenter's two loading calls, which fill the
 * list and the dropdown. The dropdown choice goes to the presenter's newLotDisplayId. On confirm
 * the presenter gets mergeLotList again, and its result arrives in mergeSuccessfulMessage or
 * mergeUnsuccessfulMessage. Success stores the status on the activity and opens the success
 * screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.MergeLot.MergeSuccessful;
using GarmeRo.Models;
using GarmeRo.Models.LotsForMergeAndSplit;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.MergeLot.SelectedLotsForMerge
{
    /// <summary>
    /// Lists the lots checked in the activity's mergeLotList, lets the user choose which of their
    /// ids the merged lot keeps, and merges them; the merged lot's status is kept on the activity
    /// for the success screen.
    /// </summary>
    public class SelectedLotsForMergeFragment : global::Android.Support.V4.App.Fragment, IView
    {
        SelectedLotsForMergePresenter presenter;
        RecyclerView mRecyclerView;
        RecyclerView.LayoutManager mLayoutManager;
        SelectedMergeLotItemRecyclerAdapter mAdapter;
        Spinner dropdown;
        Button confirmMerge;
        Context context;
        ProgressDialog mDialogLoading;
        Activity containerActivity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SelectedLotsForMergeLayout, container, false);
            // A new presenter is made with each view, so a dropdown choice kept on it does not
            // outlive the view.
            presenter = new SelectedLotsForMergePresenter(this);
            FindViews(view);
            // Handlers are attached before the presenter fills the views. The first selection,
            // which a Spinner reports once it has an adapter, therefore already reaches
            // newLotDisplayId without a tap.
            HandleEvents();
            presenter.getSelectedItems(((LandingPageActivity)containerActivity).mergeLotList);
            presenter.getSelectedLots(((LandingPageActivity)containerActivity).mergeLotList);
            return view;
        }

        private void FindViews(View view)
        {
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.selected_lots_recyclerview);
            dropdown = view.FindViewById<Spinner>(Resource.Id.spinner2);
            confirmMerge = view.FindViewById<Button>(Resource.Id.button_confirm_merge);
        }

        private void HandleEvents()
        {
            confirmMerge.Click += (sender, e) =>
            {
                // mergeLotList is read from the activity at tap time, not kept from when the view
                // was made.
                presenter.onConfirmButtonClick(((LandingPageActivity)containerActivity).mergeLotList);
            };
            dropdown.ItemSelected += (sender, e) =>
            {
                // The adapter holds strings, so the item's ToString is the chosen id itself.
                presenter.newLotDisplayId = dropdown.GetItemAtPosition(e.Position).ToString();
            };
        }

        public void getSelectedItemsRecyclerView(List<MergeSplitLotsDTO> selectedItems)
        {
            mLayoutManager = new LinearLayoutManager(context);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new SelectedMergeLotItemRecyclerAdapter(context, selectedItems);
            mRecyclerView.SetAdapter(mAdapter);
        }

        public void getSelectedLotDropDown2(List<String> selectedLots)
        {
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(context, Resource.Layout.spinnerLayout, selectedLots);
            // The same row layout serves both the closed spinner and its drop-down list.
            adapter.SetDropDownViewResource(Resource.Layout.spinnerLayout);
            dropdown.Adapter = adapter;
        }

        public void mergeSuccessfulMessage(LatestLotStatus latestLotStatusDTo)
        {
            ((LandingPageActivity)containerActivity).SetLatestLotStatus(latestLotStatusDTo);
            // The status was stored on the activity just above, so it is there when
            // MergeSuccessfulFragment opens. The back stack entry lets Back return to this list.
            Fragment mergeSuccessful = new MergeSuccessfulFragment();
            FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.landingCenterFragmentContainer, mergeSuccessful);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(mergeSuccessful);
            fragmentTransaction.AddToBackStack(null);
            fragmentTransaction.Commit();
        }

        public void mergeUnsuccessfulMessage()
        {
            // The lots and the chosen id stay on screen, so confirm can be tapped again.
            Toast.MakeText(context, context.Resources.GetString(Resource.String.mergeError), ToastLength.Long).Show();
        }

        public void showProgress(bool show)
        {
            // A true call with no dialog shows a non-cancelable one; any other call dismisses a
            // shown dialog and clears the field.
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.loading), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }
    }
}
