/*
 * Lists lots for splitting, filtered by processing stage, and lets the user pick one and move on
 * to NumberOfSplitsFragment. OnCreateView starts an asynchronous fetch through the presenter, and
 * OnResume fills the stage spinner. When the lots arrive, getRecyclerView keeps them and shows
 * those of the current stage. The choice is shared through fields on LandingPageActivity: a tap
 * stores splitLotDTO, and Proceed copies it to splitDTO, which the next screen reads for its bag
 * limit. Changing the spinner clears that choice and filters again, and the search box builds an
 * adapter that filters the same stage list by text.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using static Android.Widget.AdapterView;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Utils;
using GarmeRo.Android.Views.Adapters;
using Android.Support.V7.Widget;
using Android.App;
using System.Collections.Generic;
using GarmeRo.Android.Views.MergeLot.MergeOrSplitSelection;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.SplitLot.NumberOfSplits;
using Android.Content;

namespace GarmeRo.Android.Views.SplitLot.SplitMethod
{
    public class SplitLotsFragment : global::Android.Support.V4.App.Fragment, IView, SplitLotListener
    {
        private SplitLotsPresenter presenter;
        private RecyclerView mRecyclerView;
        private RecyclerView.LayoutManager mLayoutManager;
        private SplitLotItemRecyclerAdapter mAdapter;
        private Spinner dropdown3;
        private ImageView imgSearch;
        private global::Android.Support.V7.Widget.SearchView searchView;

        /// <summary>
        /// The same list object is given to every adapter built here and is refilled in place,
        /// never replaced, so NotifyDataSetChanged on the current adapter picks up the new
        /// contents.
        /// </summary>
        List<MergeSplitLotsDTO> filteredList = new List<MergeSplitLotsDTO>();

        /// <summary>
        /// Compared for an exact match with each lot's processingStageName, and kept equal to the
        /// part before '-' of the chosen spinner entry. The default matches the first entry,
        /// "Procurement-Completed".
        /// </summary>
        String process = "Procurement";
        String[] getProcessText2;
        private Button proceed2;
        Context context;
        private ProgressDialog mDialogLoading;
        private global::Android.App.Activity containerActivity;
        private List<MergeSplitLotsDTO> mergeLotsList;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.fragment_split_lots, container, false);
            presenter = new SplitLotsPresenter(this);
            ((LandingPageActivity)containerActivity).splitLotDTO = null;
            FindViews(view);
            HandleEvents();
            // Returns before the lots arrive; the presenter later calls getRecyclerView or
            // showNoLotsError.
            presenter.getAllLots();

            return view;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        void HandleEvents()
        {
            proceed2.Click += delegate
            {
                // The lot checked is the lot passed on: splitLotDTO, set by a tap.
                if (((LandingPageActivity)containerActivity).splitLotDTO != null)
                {
                    ((LandingPageActivity)containerActivity).splitDTO = ((LandingPageActivity)containerActivity).splitLotDTO;
                    // NumberOfSplitsFragment reads splitDTO.numberOfBags, so splitDTO is set above
                    // before this transaction.
                    global::Android.Support.V4.App.Fragment fragment = new NumberOfSplitsFragment();
                    global::Android.Support.V4.App.FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
                    fragmentTransaction.Replace(Resource.Id.content_frame, fragment);
                    ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                    fragmentTransaction.AddToBackStack(null);
                    fragmentTransaction.Commit();
                }
                else
                {
                    Toast.MakeText(context, "Please select one Lot", ToastLength.Long).Show();
                }
            };

            dropdown3.ItemSelected += new System.EventHandler<ItemSelectedEventArgs>(spinner_ItemSelected);
        }

        void FindViews(View view)
        {
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView3);
            proceed2 = view.FindViewById<Button>(Resource.Id.btnProceed3);
            dropdown3 = view.FindViewById<Spinner>(Resource.Id.spinner3);

            imgSearch = view.FindViewById<ImageView>(Resource.Id.imgInventorySearch);
            imgSearch.Click += ImgSearch_Click;
            searchView = view.FindViewById<global::Android.Support.V7.Widget.SearchView>(Resource.Id.searchView);
            // Hidden until the search icon is tapped; ImgSearch_Click toggles it between Gone and
            // Visible.
            searchView.Visibility = ViewStates.Gone;
            searchView.QueryTextChange += SearchView_QueryTextChange;
        }
        void ImgSearch_Click(object sender, System.EventArgs e)
        {
            if (searchView.Visibility == ViewStates.Gone)
            {
                searchView.Visibility = ViewStates.Visible;
            }
            else
            {
                searchView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Each change of text replaces the adapter with one over the current stage list, filtered
        /// by the new text. Later spinner changes notify this search adapter, because it is now
        /// mAdapter.
        /// </summary>
        void SearchView_QueryTextChange(object sender, global::Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            mAdapter = new SplitLotItemRecyclerAdapter(context, filteredList, this);
            mAdapter.Filter.InvokeFilter(e.NewText);
            // Set so taps in the search results still reach OnLotSelected.
            mAdapter.splitLotListener = this;
            mRecyclerView.SetAdapter(mAdapter);
        }

        /// <summary>
        /// Appends to items each lot of mergeLotsList whose stage name equals stage exactly, with
        /// case counting. It does not clear items, so callers clear first. Before any lots have
        /// arrived, it adds nothing.
        /// </summary>
        public void getListBasedOnProcessingStage(List<MergeSplitLotsDTO> items, string stage)
        {
            if (mergeLotsList != null)
            {
                foreach (MergeSplitLotsDTO item in mergeLotsList)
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
            // Kept whole so each later spinner change can filter it again.
            mergeLotsList = items;

            // Filters with whatever stage the spinner last set, because the lots may arrive after
            // the spinner has fired; the list is cleared first, as a view made again reloads them.
            filteredList.Clear();
            getListBasedOnProcessingStage(filteredList, process);
            mLayoutManager = new LinearLayoutManager(context);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new SplitLotItemRecyclerAdapter(context, filteredList, this);
            mRecyclerView.SetAdapter(mAdapter);
        }

        public void getDropDown(String[] items)
        {
            // Built from the strings the presenter supplies; each entry is "Stage-Completed".
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(context, Resource.Layout.support_simple_spinner_dropdown_item, items);
            adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
            dropdown3.Adapter = adapter;
        }

        public void clickedDropdown1Item()
        {

        }

        /// <summary>
        /// Example: choosing "Drying-Completed" splits into "Drying" and "Completed", so process
        /// becomes "Drying" and only lots at that stage are shown.
        /// </summary>
        void spinner_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            ((LandingPageActivity)containerActivity).splitLotDTO = null;
            getProcessText2 = spinner.GetItemAtPosition(e.Position).ToString().Split('-');
            process = getProcessText2[0];
            // Before the lots arrive, mAdapter is null, so only process is updated and
            // getRecyclerView applies it later.
            if (getProcessText2.Length > 1 && mAdapter != null)
            {
                filteredList.Clear();
                getListBasedOnProcessingStage(filteredList, getProcessText2[0]);
                mAdapter.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Shows one non-cancelable loading dialog when asked and none exists. Otherwise an
        /// existing dialog is dismissed and the field is reset, so the next show creates a new one.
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
            Toast.MakeText(context, context.Resources.GetString(Resource.String.no_lots_error), ToastLength.Short).Show();
        }

        /// <summary>
        /// position is not used; the chosen lot is taken from the adapter's selectedLot, and the
        /// rows are then refreshed.
        /// </summary>
        public void OnLotSelected(int position)
        {
            ((LandingPageActivity)containerActivity).splitLotDTO = mAdapter.selectedLot;
            mAdapter.NotifyDataSetChanged();
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so the spinner gets a new adapter each time the fragment comes
            // back.
            presenter.getAllProcesses();
        }
    }
}
