/*
 * Shows the lots returned for merging, narrowed to one processing stage, and lets the user tick
 * lots. Ticked lots collect in the host LandingPageActivity's mergeLotList, and the proceed button
 * opens SelectedLotsForMergeFragment only once that list holds at least two. OnAttach stores the
 * host before OnCreate resets the list, OnCreateView builds the presenter and wires the views, and
 * each OnResume asks the presenter for lots and for the stage dropdown. The presenter answers
 * through the IView callbacks, while the adapter reports checkbox changes through
 * LotSelectedForMerge.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Content;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Models.LotsForMergeAndSplit;
using System;
using System.Collections.Generic;
using GarmeRo.HttpUtils;
using GarmeRo.Utils;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace GarmeRo.Android.Views.MergeLot.MergeMethod
{
    /// <summary>
    /// Every cast of containerActivity to LandingPageActivity throws InvalidCastException if this
    /// fragment is hosted by another activity.
    /// </summary>
    public class MergeLotsFragment : global::Android.Support.V4.App.Fragment,IView, MergeMethodListener
    {
        MergeLotsPresenter presenter;
        RecyclerView mRecyclerView;
        RecyclerView.LayoutManager mLayoutManager;
        MergeLotItemRecyclerAdapter mAdapter;
        TextView spinnerSelectedItemText;
        ImageView imgSearch;
        SearchView searchView;
        Spinner dropdown;
        Button proceedMerge;
        /// <summary>
        /// The same list instance is handed to the adapter; it is cleared and refilled in place so
        /// NotifyDataSetChanged can refresh the rows without a new adapter.
        /// </summary>
        private List<MergeSplitLotsDTO> filteredList = new List<MergeSplitLotsDTO>();
        string[] getProcessText;
        Context context;
        ProgressDialog mDialogLoading;
        Activity containerActivity;
        /// <summary>
        /// Full result from the presenter; it stays null until the first getRecyclerView call, and
        /// while it is null getListBasedOnProcessingStage adds nothing.
        /// </summary>
        List<MergeSplitLotsDTO> mergeLotsList;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // containerActivity is already set here because OnAttach runs before OnCreate; the
            // fresh list drops any selection left from an earlier visit.
            context = Activity;
            ((LandingPageActivity)containerActivity).mergeLotList = new List<MergeSplitLotsDTO>();
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MergeLotsLayout, container, false);
            presenter = new MergeLotsPresenter(this);
            FindViews(view);
            HandleEvents();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so returning to this fragment fetches the lots again and
            // reloads the dropdown.
            presenter.getAllLots();
            presenter.getAllProcesses();
            

        }

        private void HandleEvents()
        {
            proceedMerge.Click += (sender, e) =>
            {
                // With one lot ticked the toast is shown; with two or more the next screen opens,
                // and the selection reaches it through the host rather than through fragment
                // arguments.
                if (((LandingPageActivity)containerActivity).mergeLotList.Count > 1)
                {
                    Fragment mergeLots = new SelectedLotsForMerge.SelectedLotsForMergeFragment();
                    FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
                    fragmentTransaction.Replace(Resource.Id.landingCenterFragmentContainer, mergeLots);
                    ((LandingPageActivity)containerActivity).activeCenterFragments.Add(mergeLots);
                    fragmentTransaction.AddToBackStack(null);
                    fragmentTransaction.Commit();
                }
                else
                {
                    Toast.MakeText(context, "Please select more than 1", ToastLength.Long).Show();
                }
            };

            dropdown.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
        }
        private void FindViews(View view)
        {
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.lots_recyclerview);
            proceedMerge = view.FindViewById<Button>(Resource.Id.button_continue_merge);
            dropdown = view.FindViewById<Spinner>(Resource.Id.spinner1);
            imgSearch = view.FindViewById<ImageView>(Resource.Id.img_search_action);
            imgSearch.Click += ImgSearch_Click;
            searchView = view.FindViewById<SearchView>(Resource.Id.search_action);
            searchView.Visibility = ViewStates.Gone;
            searchView.QueryTextChange += SearchView_QueryTextChange;
        }

        private void ImgSearch_Click(object sender, EventArgs e)
        {
            if(searchView.Visibility == ViewStates.Gone)
            {
                searchView.Visibility = ViewStates.Visible;
            }
            else
            {
                searchView.Visibility = ViewStates.Gone;
            }
             
        }
        private void SearchView_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // Each keystroke builds a new adapter over filteredList, so the typed text is applied
            // to the lots of the currently chosen stage.
            mAdapter = new MergeLotItemRecyclerAdapter(context, filteredList, this, (LandingPageActivity)containerActivity);
            mAdapter.Filter.InvokeFilter(e.NewText);
            mAdapter.mergeMethodListener = this;
            mRecyclerView.SetAdapter(mAdapter);
            
        }

        /// <summary>
        /// Appends rather than replaces, so callers clear the target first. Matching is an exact,
        /// case-sensitive comparison of processingStageName with stage.
        /// </summary>
        public void getListBasedOnProcessingStage(List<MergeSplitLotsDTO> items,string stage)
        {
            if (mergeLotsList != null) {
                foreach (var item in mergeLotsList)
                {
                    if (item.processingStageName.Equals(stage))
                    {
                        items.Add(item);
                    }
                }
            }
            
        }
        public void getRecyclerView(List<MergeSplitLotsDTO> items)
        {
            mergeLotsList = items;
            filteredList.Clear();
            // The first load shows Procurement, the stage of the first dropdown entry,
            // "Procurement-Completed".
            getListBasedOnProcessingStage(filteredList,"Procurement");
            mLayoutManager = new LinearLayoutManager(context);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new MergeLotItemRecyclerAdapter(context, filteredList, this, (LandingPageActivity)containerActivity);
            mRecyclerView.SetAdapter(mAdapter);
        }

        public void getDropDown(string[] items)
        {
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(context, Resource.Layout.spinnerLayout, items);
            adapter.SetDropDownViewResource(Resource.Layout.spinnerLayout);
            dropdown.Adapter = adapter;
        }
        public void clickedDropdown1Item()
        {
        }
        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Any selection, including the one the spinner reports by itself after getDropDown
            // sets its adapter, empties the host's ticked lots, so choices made under another
            // stage are dropped.
            Spinner spinner = (Spinner)sender;
            ((LandingPageActivity)containerActivity).mergeLotList.Clear();
            // "Drying-Completed" splits into ["Drying", "Completed"], so index 0 is the stage name
            // matched against processingStageName. The list is refiltered only when the text has a
            // dash and the lots have already produced an adapter.
            getProcessText = spinner.GetItemAtPosition(e.Position).ToString().Split(new char[] { '-' });
            if (getProcessText.Length > 1 && mAdapter != null)
            {
                filteredList.Clear();
                getListBasedOnProcessingStage(filteredList, getProcessText[0]);
                mAdapter.NotifyDataSetChanged();
            }

        }

        /// <summary>
        /// Toggles one shared dialog: true with no dialog opens it, and any other call while a
        /// dialog exists dismisses it, so a second true while the dialog is open closes it instead.
        /// </summary>
        public void showProgress(bool show)
        {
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

        public void showNoLotsError()
        {
            Toast.MakeText(context, context.Resources.GetString(Resource.String.nolots), ToastLength.Short).Show();
        }

        /// <summary>
        /// Called by the adapter for each checkbox change. Add does not check for an existing
        /// entry, and Remove drops only the first entry that compares equal.
        /// </summary>
        public void LotSelectedForMerge(MergeSplitLotsDTO mergeSplitLotsDTO, bool isChecked, int position)
        {
            if (isChecked)
            {
                if(((LandingPageActivity)containerActivity).mergeLotList != null)
                {
                    ((LandingPageActivity)containerActivity).mergeLotList.Add(mergeSplitLotsDTO);

                }
            }
            else
            {
                if (((LandingPageActivity)containerActivity).mergeLotList != null && (((LandingPageActivity)containerActivity).mergeLotList.Contains(mergeSplitLotsDTO)))
                {
                    ((LandingPageActivity)containerActivity).mergeLotList.Remove(mergeSplitLotsDTO);
                }
            }
        }
        
    }
}
