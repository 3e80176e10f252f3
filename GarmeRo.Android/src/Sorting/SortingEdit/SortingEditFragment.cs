/*
 * Shows the warehouse placement of one sorted lot inside LandingPageActivity and lets the user
 * change it. When the view is created, it takes the selected lot from the activity's list and
 * copies the stage and certification ids from the activity's latest status into it. It then asks
 * SortingEditPresenter to fill the bag type, produce stage and quality-parameter list through the
 * IView callbacks. Edit swaps the zone and row labels for spinners fed from cached master data.
 * The spinner choices are held in rowNo and zoneName and are written into the lot only by Save.
 * Save, and close once out of edit mode, both replace the center fragment with
 * SortDonCompleteFragment and record it in the activity's activeCenterFragments.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.InfoEdit;
using Android.Support.V7.Widget;
using GarmeRo.Models.Quality;
using GarmeRo.Utils;
using GarmeRo.Models.Master;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Models;
using GarmeRo.Helpers;
using GarmeRo.HttpUtils;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Sorting.SortDon.SortDonCompleted;
using GarmeRo.Android.Views.Recieving.LotLevel.RecievePrinting;

#pragma warning disable 0067
#pragma warning disable 0108

namespace GarmeRo.Android.Views.Sorting.SortingEdit
{
    /// <summary>
    /// Serves as the IView the presenter calls back into and as its own key listener; it must be
    /// hosted by LandingPageActivity, since every access to the host casts to that type.
    /// </summary>
    public class SortingEditFragment : global::Android.Support.V4.App.Fragment, IView, global::Android.Views.View.IOnKeyListener
    {
        /// <summary>
        /// Host activity, used for adapters, toasts and the loading dialog.
        /// </summary>
        private global::Android.Content.Context context;
        private IUserActions presenter;

        private TextView bags, weight, date, wareHouse, locationInWH, produceStage, certification, bagType, lotId, rowText;
        private Button save;
        private Spinner warehouseSpinner, locInWHSpinner, rowSpinner;
        private ImageView print, edit, close;
        private RelativeLayout saveLayout, whLayout;
        /// <summary>
        /// Rows of {parameter name, value with percent sign} shown in the RecyclerView; the whole
        /// list is replaced by populateWHParams.
        /// </summary>
        private List<string[]> whPar = new List<string[]>();
        /// <summary>
        /// Holds the {label, date} rows handed over by populateProcessess.
        /// </summary>
        private List<string[]> proCom = new List<string[]>();
        public WHLotLatestStatusDTO latestStatus { get; private set; }
        Activity containerActivity;
        private RecyclerView whParameters;
        private RecyclerView.LayoutManager whParametersLM;
        private InfoEditAdapter adapterWh, adapterProc;
        ProgressDialog mDialogLoading;
        /// <summary>
        /// Starts true, so the first close tap only leaves edit mode, and Save acts even before
        /// Edit is tapped.
        /// </summary>
        private bool isEditing = true;
        /// <summary>
        /// Index into the activity's lot list, read in OnCreateView; -1 until then.
        /// </summary>
        private int positionSelected = -1;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your fragment here
            context = this.Activity;
        }

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.sorting_edit_view, container, false);

            // A new presenter for each view; it calls the populate methods below on this fragment.
            presenter = new SortingEditPresenter(this);

            view.SetOnKeyListener(this);
            // The activity owns both the lot list and the selected index; an out-of-range index
            // throws here.
            lotProcessingDTO = ((LandingPageActivity)containerActivity).lotProcessingDTOList;
            positionSelected = ((LandingPageActivity)containerActivity).sortingLotSelected;
            sortedLot = lotProcessingDTO[positionSelected];
            // Overwrite the lot's produce stage, certification and processing stage ids with the
            // activity's latest status, so the presenter and PopulateData look up current values.
            sortedLot.cropProduceStageId = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.cropProduceStageId;
            sortedLot.certificationTypeId = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.certificationTypeId;
            sortedLot.processingStageId = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.processingStageId;
            // Views must be bound before the presenter call below, because it synchronously calls
            // populateBagtypeAndProduceStage and populateWHParams, which write to these views.
            FindViews(view);
            // During a receiving scan the edit button is hidden, so the location cannot be changed
            // from this screen.
            if (((LandingPageActivity)containerActivity).isRecievingScan)
            {
                edit.Visibility = ViewStates.Gone;
            }
            else {
                edit.Visibility = ViewStates.Visible;

            }

            HandleEvents();
            // Must be set before PopulateData, which reads the date and warehouse id from it.
            latestStatus = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO;

            presenter.FetchProcessHistory(sortedLot, ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO);
            PopulateData();
            return view;
        }

        /// <summary>
        /// Wires the four button handlers; runs once per view creation.
        /// </summary>
        void HandleEvents() {
            close.Click += (s, e) =>
            {
                // A tap while editing only restores the read-only zone and row labels and leaves
                // the save bar as it is; a tap out of edit mode navigates away.
                if (isEditing)
                {
                    isEditing = false;
                    locationInWH.Visibility = ViewStates.Visible;
                    rowText.Visibility = ViewStates.Visible;

                    locInWHSpinner.Visibility = ViewStates.Gone;
                    rowSpinner.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Remove and Replace happen in one transaction that is pushed on the back
                    // stack, so Back returns to this screen.
                    var sortDon = new SortDonCompleteFragment();
                    var transaction = this.FragmentManager.BeginTransaction();
                    transaction.Remove(this);
                    transaction.Replace(Resource.Id.fragmentCenter, sortDon);
                    transaction.SetTransition((int)FragmentTransit.FragmentOpen);
                    ((LandingPageActivity)containerActivity).activeCenterFragments.Add(sortDon);
                    transaction.AddToBackStack(null);
                    transaction.Commit();
                }

            };

            print.Click += Print_Click;
            edit.Click += Edit_CLick;
            save.Click += Save_Click;
        }

        /// <summary>
        /// Acts only in edit mode. rowNo and zoneName are set only by the row and zone spinner
        /// handlers, which Edit installs, so before those fire they still hold 0 and null.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            if (isEditing)
            {
                sortedLot.warehouseLocationRow = rowNo;
                sortedLot.warehouseLocationZone = zoneName;
                var sortDon = new SortDonCompleteFragment();
                var transaction = this.FragmentManager.BeginTransaction();
                transaction.Remove(this);
                transaction.Replace(Resource.Id.fragmentCenter, sortDon);
                transaction.SetTransition((int)FragmentTransit.FragmentOpen);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(sortDon);
                
                transaction.AddToBackStack(null);
                transaction.Commit();
                // Cleared after the commit, so a second tap does nothing.
                isEditing = false;
            }
        }

        /// <summary>
        /// Order matters: the warehouse spinner is set up first, and WarehouseSelected is set
        /// before the zone and row lists are requested. .Value throws if the lot has no warehouse
        /// id.
        /// </summary>
        private void Edit_CLick(object sender, EventArgs e)
        {
            locationInWH.Visibility = ViewStates.Gone;
            rowText.Visibility = ViewStates.Gone;

            locInWHSpinner.Visibility = ViewStates.Visible;
            rowSpinner.Visibility = ViewStates.Visible;
            isEditing = true;

            PopulateSpinners();
            presenter.WarehouseSelected = sortedLot.warehouseAreaId.Value;
            presenter.GetZoneDropdown();
            presenter.GetRowDropdown();
            saveLayout.Visibility = ViewStates.Visible;

        }

        /// <summary>
        /// Unlike Save and close, this replaces the center fragment without an explicit Remove; it
        /// is pushed on the back stack so Back returns here.
        /// </summary>
        void Print_Click(object sender, EventArgs e)
        {
            var printing = new RecievePrintingFragment();
            var transaction = this.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.fragmentCenter, printing);
            transaction.SetTransition((int)FragmentTransit.FragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(printing);
            transaction.AddToBackStack(null);
            transaction.Commit();
            
        }

        /// <summary>
        /// Binds fields to the sorting_edit_view layout; an id missing from the layout leaves its
        /// field null, and the first use of that field throws.
        /// </summary>
        private void FindViews(View view)
        {
            bags = view.FindViewById<TextView>(Resource.Id.bags);
            weight = view.FindViewById<TextView>(Resource.Id.weight);
            date = view.FindViewById<TextView>(Resource.Id.date);
            wareHouse = view.FindViewById<TextView>(Resource.Id.warehouseTv);
            locationInWH = view.FindViewById<TextView>(Resource.Id.locationInWhTv);
            produceStage = view.FindViewById<TextView>(Resource.Id.produceStageTv);
            certification = view.FindViewById<TextView>(Resource.Id.certificationTv);
            bagType = view.FindViewById<TextView>(Resource.Id.bagsTypeTv);
            lotId = view.FindViewById<TextView>(Resource.Id.lotId);
            rowText = view.FindViewById<TextView>(Resource.Id.rowTv);

            print = view.FindViewById<ImageView>(Resource.Id.printButton);
            edit = view.FindViewById<ImageView>(Resource.Id.editButton);
            close = view.FindViewById<ImageView>(Resource.Id.crossButton);
            save = view.FindViewById<Button>(Resource.Id.saveButton);

            saveLayout = view.FindViewById<RelativeLayout>(Resource.Id.saveLayout);
            whLayout = view.FindViewById<RelativeLayout>(Resource.Id.whInfo);

            whParameters = view.FindViewById<RecyclerView>(Resource.Id.whParametersRV);
            warehouseSpinner = view.FindViewById<Spinner>(Resource.Id.warehouse_spinner);

            locInWHSpinner = view.FindViewById<Spinner>(Resource.Id.locInWhSpinner);
            rowSpinner = view.FindViewById<Spinner>(Resource.Id.rowSpinner);

           
        }

        /// <summary>
        /// Android runs this before OnCreate and OnCreateView, so containerActivity is set when
        /// OnCreateView casts it.
        /// </summary>
        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        /// <summary>
        /// Builds a fresh layout manager and adapter over the current whPar each time, so a second
        /// call shows the new list.
        /// </summary>
        public void WhParameterRecyclerView()
        {
            whParametersLM = new LinearLayoutManager(context);
            whParameters.SetLayoutManager(whParametersLM);
            adapterWh = new InfoEditAdapter(context, whPar);
            whParameters.SetAdapter(adapterWh);
        }

        /// <summary>
        /// Each lookup uses the first cached master-data entry and must find a match; otherwise
        /// Find returns null and reading the name throws. The zone and row lookups match on the
        /// value itself, so they display it only after confirming it exists in the cache.
        /// </summary>
        private void PopulateData() {
            lotId.Text = sortedLot.warehouseLotDisplayId;
            bags.Text = sortedLot.numberOfBags.ToString();
            weight.Text = sortedLot.grossWeight.ToString();
            // Unix time from the latest status, shown as a two-digit day, the full month name and
            // a four-digit year; a null date throws on .Value.
            date.Text = DateUtils.FromUnixTime(latestStatus.lastProcessingDate.Value).ToString("dd MMMM yyyy");

            wareHouse.Text = UserUtils.CacheData()[0].warehouseAreaDTO.Find(x => (x.warehouseAreaId == latestStatus.warehouseAreaId)).warehouseAreaName;

            locationInWH.Text = UserUtils.CacheData()[0].whLocationZoneDTOs.Find(x => x.warehouseLocationZoneName.Equals(sortedLot.warehouseLocationZone)).warehouseLocationZoneName;
            certification.Text = UserUtils.CacheData()[0].certificationTypes.Find(x => (x.certificationTypeId == sortedLot.certificationTypeId)).certificationTypeName;
            rowText.Text = UserUtils.CacheData()[0].whLocationRowDTOs.Find(x=>x.warehouseLocationRowNo==sortedLot.warehouseLocationRow).warehouseLocationRowNo.ToString();
        }

        /// <summary>
        /// Passing true opens a non-cancelable loading dialog when none is open; passing false
        /// dismisses the dialog and clears the field so a later call can open a new one.
        /// </summary>
        public void ShowProgess(bool v)
        {
            if (v && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.commonLoading), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }


        /// <summary>
        /// Replaces the list reference rather than copying into it.
        /// </summary>
        public void populateProcessess(List<String[]> process)
        {
            proCom = process;

        }

        public void populateBagtypeAndProduceStage(String bagTy, String produce)
        {
            
            bagType.Text = bagTy;
            produceStage.Text = produce;
        }

        /// <summary>
        /// Called from the presenter's getWhParameters; rebuilds the RecyclerView over the new
        /// rows.
        /// </summary>
        public void populateWHParams(List<String[]> wHparams)
        {
            whPar = wHparams;
            WhParameterRecyclerView();
        }
        private List<WarehouseArea> warehouseAreaList = null;
        private WarehouseAreaListAdapter warehouseAreaListAdapter;

        private List<WhLocationZoneDTO> warehouseSubAreaList = null;
        private ZoneListAdapter zoneListAdapter;

        private List<WhLocationRowDTO> rowList = null;
        private RowListAdapter rowListAdapter;

        /// <summary>
        /// Lot being edited; set in OnCreateView and read by PopulateData, the spinner setup and
        /// Save.
        /// </summary>
        private SaveWHLotProcessingDTO sortedLot;
        private List<SaveWHLotProcessingDTO> lotProcessingDTO;

        /// <summary>
        /// Pending row and zone picked in the spinners; copied into sortedLot only by Save.
        /// </summary>
        long rowNo;
        string zoneName;
        /// <summary>
        /// Fills the warehouse spinner from the cache and preselects the lot's warehouse; a null or
        /// empty list leaves the spinner untouched.
        /// </summary>
        void PopulateSpinners()
        {
            warehouseAreaList = UserUtils.CacheData()[0].warehouseAreaDTO;
            if (warehouseAreaList != null && warehouseAreaList.Count > 0)
            {
                warehouseAreaListAdapter = new WarehouseAreaListAdapter(context, warehouseAreaList);
                warehouseSpinner.Adapter = warehouseAreaListAdapter;
                // FindIndex gives -1 when the lot's warehouse is not in the cached list.
                warehouseSpinner.SetSelection(warehouseAreaList.FindIndex(x => x.warehouseAreaId == sortedLot.warehouseAreaId));
                warehouseSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {
                    // Android fires ItemSelected once for the initial selection too, so opening
                    // the editor sets the sorted lot's warehouse to the current item.
                    presenter.WarehouseSelected = warehouseAreaListAdapter.GetList()[args.Position].warehouseAreaId;
                    // A failure to update the lot shows as a toast with the exception message; the
                    // selection itself is kept.
                    try {
                    sortedLot.warehouseAreaId = presenter.WarehouseSelected;
                    ((LandingPageActivity)containerActivity).SetWarehouseAreaName(warehouseAreaListAdapter.GetList()[args.Position].warehouseAreaName);
                    }
                    catch (Exception ex) {
                        Toast.MakeText(context, ex.Message, ToastLength.Short).Show();
                    }
                };
            }
            else
            {
            }
        }

        /// <summary>
        /// Keeps the list, binds it to the zone spinner and preselects the lot's zone by name; a
        /// null or empty list leaves the spinner untouched.
        /// </summary>
        public void PopulateZoneSpinner(List<WhLocationZoneDTO> warehouseSubAreaList)
        {
            this.warehouseSubAreaList = warehouseSubAreaList;
            if (warehouseSubAreaList != null && warehouseSubAreaList.Count > 0)
            {
                zoneListAdapter = new ZoneListAdapter(context, warehouseSubAreaList);
                locInWHSpinner.Adapter = zoneListAdapter;
                locInWHSpinner.SetSelection(warehouseSubAreaList.FindIndex(x=>x.warehouseLocationZoneName.Equals(sortedLot.warehouseLocationZone)));
                locInWHSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {
                    try
                    {
                        // The chosen zone name waits here until Save; if reading it throws, the
                        // generic loading-error toast is shown instead.
                        zoneName = zoneListAdapter.GetList()[args.Position].warehouseLocationZoneName;

                    }
                    catch (Exception e)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.commonErrorLoadingResults), ToastLength.Short).Show();
                    }
                };
            }
            else
            {
            }
        }

        /// <summary>
        /// Same pattern as the zone spinner, with the preselection matched by row number and the
        /// choice held in rowNo.
        /// </summary>
        public void PopulateRowSpinner(List<WhLocationRowDTO> whLocationRowDTOs)
        {
            if (whLocationRowDTOs != null && whLocationRowDTOs.Count > 0)
            {
                rowListAdapter = new RowListAdapter(context, whLocationRowDTOs);
                rowSpinner.Adapter = rowListAdapter;
                rowSpinner.SetSelection(whLocationRowDTOs.FindIndex(x => x.warehouseLocationRowNo == sortedLot.warehouseLocationRow));
                rowSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {
                    try
                    {
                        rowNo = rowListAdapter.GetList()[args.Position].warehouseLocationRowNo;

                    }
                    catch (Exception e)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.commonErrorLoadingResults), ToastLength.Short).Show();
                    }
                };
            }
            else
            {
            }
        }


        /// <summary>
        /// Returns false for every key, Back included, so the view never consumes a key event and
        /// default handling runs.
        /// </summary>
        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Back)
            {
                return false;
            }
            else return false;
        }
    }
}
