/*
 * Shows the details of the warehouse lot held by the host LandingPageActivity and lets the user
 * change the lot's warehouse area, zone and row. When the view is built, it creates a presenter,
 * reads the lot from the activity, binds the views and wires the clicks. It then asks the
 * presenter for bag type, produce stage, quality parameters and process history, and fills the
 * text fields from cached master data. The presenter calls back into the populate methods to bind
 * the two recycler lists and the three spinners. Edit swaps the read-only texts for spinners, the
 * spinner handlers record each choice, and save copies the choices onto the activity's lot.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Android.Views.Recieving.LotLevel.RecievePrinting;
using GarmeRo.Helpers;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;
using static Android.Widget.AdapterView;

namespace GarmeRo.Android.Views.InfoEdit
{
    public class InfoEditFragment : global::Android.Support.V4.App.Fragment, IView
    {
        private Context context;
        /// <summary>
        /// Created in OnCreateView. Besides loading data, it holds the chosen warehouse area id
        /// between the area spinner's selection and save.
        /// </summary>
        private IUserActionsListener presenter;
        private TextView bags, weight, date, wareHouse, locationInWH, produceStage, certification, bagType, lotId, rowText;
        private Button save;
        private Spinner warehouseSpinner, locInWHSpinner, rowSpinner;
        private ImageView print, edit, close;
        private RelativeLayout saveLayout, whLayout;
        /// <summary>
        /// Each entry is one two-string row for InfoEditAdapter. The presenter's callbacks replace
        /// these lists rather than adding to them.
        /// </summary>
        private List<string[]> whPar = new List<string[]>(), proCom = new List<string[]>();
        /// <summary>
        /// Set in OnAttach. Every cast of it to LandingPageActivity assumes that activity hosts
        /// this fragment.
        /// </summary>
        private Activity containerActivity;
        private RecyclerView whParameters, processCompleted;
        private RecyclerView.LayoutManager whParametersLM, processCompletedLM;
        private InfoEditAdapter adapterWh;
        private InfoEditAdapter adapterProc;
        private ProgressDialog mDialogLoading;
        private WHLotLatestStatusDTO wHLotLatestStatusDTO;
        List<WhLocationZoneDTO> warehouseSubAreaList;
        List<WarehouseArea> warehouseAreaList;
        private WarehouseAreaListAdapter warehouseAreaListAdapter;
        private ZoneListAdapter zoneListAdapter;
        private RowListAdapter rowListAdapter;
        /// <summary>
        /// Hold the last row and zone reported by the spinners. Save writes them to the lot as they
        /// stand.
        /// </summary>
        private long rowNo;
        private String zoneName;
        /// <summary>
        /// True from an edit click until save or close. It decides whether close only pops the back
        /// stack or swaps in the lot processes screen.
        /// </summary>
        bool isEditing = false;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.balance_stock_mid_part1, container, false);

            // Must exist before FetchProcessHistory below, which calls straight back into this
            // view.
            presenter = new InfoEditPresenter(this);

            // containerActivity is already set here because OnAttach runs before OnCreateView in
            // the fragment lifecycle.
            wHLotLatestStatusDTO = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO;


            FindViews(view);

            // During a receiving scan the edit icon is hidden, so edit mode cannot be entered from
            // that flow.
            if (((LandingPageActivity)containerActivity).isRecievingScan)
            {
                edit.Visibility = ViewStates.Gone;
            }
            else
            {
                edit.Visibility = ViewStates.Visible;
            }
            HandleEvents();

            // FindViews must have run first. The presenter fills bag type, produce stage and
            // quality parameters during this call, and fills the process list later when the
            // history request answers.
            presenter.FetchProcessHistory(wHLotLatestStatusDTO);
            PopulateData();

            return view;
        }
        private void HandleEvents()
        {
            close.Click += (object sender, EventArgs e) =>
            {
                // While editing, close pops the last back stack entry and leaves edit mode.
                // Otherwise it replaces this screen with a LotProcessesFragment built with
                // argument 0.
                if (isEditing)
                {
                    FragmentManager.PopBackStack();
                    isEditing = false;
                }
                else
                {
                    var fragment = new LotProcessesFragment(0);
                    var trans = FragmentManager.BeginTransaction();
                    trans.Remove(this);
                    trans.Replace(Resource.Id.act_recycle_card_layout_RL_layout, fragment);
                    trans.SetTransition((int)FragmentTransit.FragmentOpen);
                    ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                    // Keeps the transaction on the back stack, so going back returns to this
                    // screen.
                    trans.AddToBackStack(null);
                    trans.Commit();
                }
                    
            };

            print.Click += Print_Click;

            edit.Click += Edit_CLick;
            save.Click += Save_Click;
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Writes the chosen warehouse area, zone and row to the lot shared by the host
            // activity; closing instead leaves them as stored.
            if (isEditing)
            {
                // The id is written before the name lookup. If the area spinner never got an
                // adapter because the cached area list was null or empty, warehouseAreaListAdapter
                // is null and the lookup throws. The message is shown as a toast, while the id,
                // row and zone are still written.
                try
                {
                    ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.warehouseAreaId = presenter.WarehouseSelected;
                    ((LandingPageActivity)containerActivity).SetWarehouseAreaName(warehouseAreaListAdapter.GetList()[warehouseSpinner.SelectedItemPosition].warehouseAreaName);
                }
                catch (Exception ex)
                {
                    Toast.MakeText(context, ex.Message, ToastLength.Short).Show();
                }
                ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.warehouseLocationRow = rowNo;
                ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.warehouseLocationZone = zoneName;
                // Leaves edit mode the same way close does while editing.
                FragmentManager.PopBackStack();
                isEditing = false;
            }
        }

        private void Edit_CLick(object sender, EventArgs e)
        {
            wareHouse.Visibility = ViewStates.Gone;
            locationInWH.Visibility = ViewStates.Gone;
            rowText.Visibility = ViewStates.Gone;
            warehouseSpinner.Visibility = ViewStates.Visible;
            locInWHSpinner.Visibility = ViewStates.Visible;
            rowSpinner.Visibility = ViewStates.Visible;
            isEditing = true;
            // Each call builds a new area adapter from the cache.
            PopulateSpinners();
            // Seeds the presenter with the lot's stored area, so save keeps it if the user picks
            // nothing. warehouseAreaId is nullable, and .Value throws when the lot has no area.
            presenter.WarehouseSelected = wHLotLatestStatusDTO.warehouseAreaId.Value;
            // The presenter passes the cached zone and row lists straight back to
            // PopulateZoneSpinner and PopulateRowSpinner.
            presenter.GetZoneDropdown();
            presenter.GetRowDropdown();
            saveLayout.Visibility = ViewStates.Visible;
        }

        private void Print_Click(object sender, EventArgs e)
        {
            // Opens the printing screen in the same container. It is tracked in
            // activeCenterFragments and kept on the back stack so back returns here.
            var fragment = new RecievePrintingFragment();
            var trans = FragmentManager.BeginTransaction();
            trans.Replace(Resource.Id.act_recycle_card_layout_RL_layout, fragment);
            trans.SetTransition((int)FragmentTransit.FragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            trans.AddToBackStack(null);
            trans.Commit();
        }

        /// <summary>
        /// All ids come from the balance_stock_mid_part1 layout inflated in OnCreateView. An id
        /// missing from it gives null and fails later, when the view is used.
        /// </summary>
        private void FindViews(View view)
        {
            bags = view.FindViewById<TextView>(Resource.Id.report_details_TV_bag_count);
            weight = view.FindViewById<TextView>(Resource.Id.report_details_TV_weight);
            date = view.FindViewById<TextView>(Resource.Id.report_details_TV_date);
            wareHouse = view.FindViewById<TextView>(Resource.Id.act_sort_process_spinner_warehouse_select);
            locationInWH = view.FindViewById<TextView>(Resource.Id.tv_warehouse_location);
            produceStage = view.FindViewById<TextView>(Resource.Id.tv_produce_stage);
            certification = view.FindViewById<TextView>(Resource.Id.tv_certification);
            bagType = view.FindViewById<TextView>(Resource.Id.tv_bagtype_value);
            lotId = view.FindViewById<TextView>(Resource.Id.report_details_TV_lot_id);
            rowText = view.FindViewById<TextView>(Resource.Id.tv1_rowno);
            print = view.FindViewById<ImageView>(Resource.Id.iv_print);
            edit = view.FindViewById<ImageView>(Resource.Id.act_attribute_info_edit_IV_edit);
            close = view.FindViewById<ImageView>(Resource.Id.act_attribute_info_edit_IV_close);
            save = view.FindViewById<Button>(Resource.Id.btn_save);
            saveLayout = view.FindViewById<RelativeLayout>(Resource.Id.rl_save);
            whLayout = view.FindViewById<RelativeLayout>(Resource.Id.rl_7);
            whParameters = view.FindViewById<RecyclerView>(Resource.Id.rv_wh_parameters);
            processCompleted = view.FindViewById<RecyclerView>(Resource.Id.rv_process_completed);
            warehouseSpinner = view.FindViewById<Spinner>(Resource.Id.sp_1);
            locInWHSpinner = view.FindViewById<Spinner>(Resource.Id.sp_location_In);
            rowSpinner = view.FindViewById<Spinner>(Resource.Id.sp_rowno);

        }
        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            this.containerActivity = activity;
        }

        public void WhParameterRecyclerView()
        {
            // Builds a fresh adapter over whPar on each call, so the list shows whatever the
            // presenter passed last.
            whParametersLM = new LinearLayoutManager(context);
            whParameters.SetLayoutManager(whParametersLM);
            adapterWh = new InfoEditAdapter(context, whPar);
            whParameters.SetAdapter(adapterWh);

        }
        public void ProcessCompletedRecyclerView()
        {
            // Runs when the process history arrives, binding a new adapter over that list.
            processCompletedLM = new LinearLayoutManager(context);
            processCompleted.SetLayoutManager(processCompletedLM);
            adapterProc = new InfoEditAdapter(context, proCom);
            processCompleted.SetAdapter(adapterProc);
        }

        private void PopulateData()
        {
            lotId.Text = wHLotLatestStatusDTO.warehouseLotDisplayId;
            bags.Text = wHLotLatestStatusDTO.noOfBags.ToString();
            weight.Text = wHLotLatestStatusDTO.grossWeight.ToString();
            // lastProcessingDate is nullable, and .Value throws if it is missing. The date is
            // shown as a two-digit day, full month name and four-digit year.
            date.Text = DateUtils.FromUnixTime(wHLotLatestStatusDTO.lastProcessingDate.Value).ToString("dd MMMM yyyy");
            // A value the lot does not have yet, or one missing from the cached master data, is
            // shown empty, because Find returns null.
            wareHouse.Text = UserUtils.CacheData()[0].warehouseAreaDTO.Find(x => x.warehouseAreaId == wHLotLatestStatusDTO.warehouseAreaId)?.warehouseAreaName;
            // The zone is matched by exact, case-sensitive name, so a stored zone spelled
            // differently from the cache shows empty.
            locationInWH.Text = UserUtils.CacheData()[0].whLocationZoneDTOs.Find(x => x.warehouseLocationZoneName.Equals(wHLotLatestStatusDTO.warehouseLocationZone))?.warehouseLocationZoneName;
            certification.Text = UserUtils.CacheData()[0].certificationTypes.Find(x => x.certificationTypeId == wHLotLatestStatusDTO.certificationTypeId)?.certificationTypeName;
            // Shows the row number as text only when the cache holds a row with that number.
            rowText.Text = UserUtils.CacheData()[0].whLocationRowDTOs.Find(x => x.warehouseLocationRowNo == wHLotLatestStatusDTO.warehouseLocationRow)?.warehouseLocationRowNo.ToString();
        }

        public void ShowProgess(bool v)
        {
            // True opens one non-cancelable loading dialog when none is open. Any other call
            // dismisses the open dialog, including true while a dialog is showing.
            if (v && mDialogLoading == null)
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

        public void populateProcessess(List<string[]> process)
        {
            // Replaces the list reference, then rebuilds the recycler over it.
            proCom = process;
            ProcessCompletedRecyclerView();
        }

        public void populateBagtypeAndProduceStage(string bagTy, string produce)
        {
            // Either value is "-" when the presenter had nothing for it.
            bagType.Text = bagTy;
            produceStage.Text = produce;
        }

        public void populateWHParams(List<string[]> wHparams)
        {
            // Replaces the list reference, then rebuilds the recycler over it.
            whPar = wHparams;
          
            
            WhParameterRecyclerView();
        }
        private void PopulateSpinners()
        {
            // Warehouse areas come only from the first cached entry. A null or empty list leaves
            // the spinner without an adapter.
            warehouseAreaList = UserUtils.CacheData()[0].warehouseAreaDTO;
            if (warehouseAreaList != null)
            {
                if (warehouseAreaList.Count > 0)
                {
                    warehouseAreaListAdapter = new WarehouseAreaListAdapter(context, warehouseAreaList);
                    warehouseSpinner.Adapter = warehouseAreaListAdapter;

                    // Preselects the lot's current area by id. FindIndex gives -1 when the lot's
                    // area is not in the cache.
                    warehouseSpinner.SetSelection(warehouseAreaList.FindIndex(x => x.warehouseAreaId == wHLotLatestStatusDTO.warehouseAreaId));
                    
                    warehouseSpinner.ItemSelected += (object sender, ItemSelectedEventArgs args) =>
                    {
                        // Also runs when the spinner first shows its preset selection. Only the
                        // choice is kept here; save writes it to the host's lot.
                        presenter.WarehouseSelected = warehouseAreaListAdapter.GetList()[args.Position].warehouseAreaId;
                    };
                }
                else
                {
                }
            }
            else
            {
            }
        }

        public void PopulateZoneSpinner(List<WhLocationZoneDTO> warehouseSubAreaList)
        {
            // Kept on the fragment, although the handler below reads zones back through
            // zoneListAdapter.
            this.warehouseSubAreaList = warehouseSubAreaList;
            if (warehouseSubAreaList != null)
            {
                if (warehouseSubAreaList.Count > 0)
                {

                    zoneListAdapter = new ZoneListAdapter(context, warehouseSubAreaList);
                    locInWHSpinner.Adapter = zoneListAdapter;
                    // Preselects the lot's zone by exact name match, like PopulateData.
                    locInWHSpinner.SetSelection(warehouseSubAreaList.FindIndex(x => x.warehouseLocationZoneName.Equals( wHLotLatestStatusDTO.warehouseLocationZone)));
                    locInWHSpinner.ItemSelected += (object sender, ItemSelectedEventArgs args) =>
                    {
                        try
                        {
                            // A failed lookup shows the select_wh_loc message and keeps the
                            // previous zoneName.
                            zoneName = zoneListAdapter.GetList()[args.Position].warehouseLocationZoneName;
                        }
                        catch (Exception e)
                        {
                            Toast.MakeText(context, context.Resources.GetString(Resource.String.select_wh_loc), ToastLength.Short).Show();
                        }
                    };
                }
                else
                {
                }
            }
            else
            {
            }
        }

        public void PopulateRowSpinner(List<WhLocationRowDTO> whLocationRowDTOs)
        {
           
            // Same pattern as the zone spinner, keyed by row number instead of name. A null or
            // empty list leaves the row spinner unbound.
            if (whLocationRowDTOs != null)
            {
                if (whLocationRowDTOs.Count > 0)
                {

                    rowListAdapter = new RowListAdapter(context, whLocationRowDTOs);
                    rowSpinner.Adapter = rowListAdapter;
                    rowSpinner.SetSelection(whLocationRowDTOs.FindIndex(x => x.warehouseLocationRowNo == wHLotLatestStatusDTO.warehouseLocationRow));
                    rowSpinner.ItemSelected += (object sender, ItemSelectedEventArgs args) =>
                    {
                        try
                        {
                            // A failed lookup shows the select_wh_loc message and leaves rowNo
                            // unchanged.
                            rowNo = rowListAdapter.GetList()[args.Position].warehouseLocationRowNo;
                        }
                        catch (Exception e)
                        {
                            Toast.MakeText(context, context.Resources.GetString(Resource.String.select_wh_loc), ToastLength.Short).Show();
                        }
                    };
                }
                else
                {
                }
            }
            else
            {
            }
        }
    }
}
