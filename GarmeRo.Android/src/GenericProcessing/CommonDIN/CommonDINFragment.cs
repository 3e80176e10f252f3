/*
 * Lets the user choose how many bags, or how much weight, of each selected warehouse lot goes into
 * one processing stage, then hands the lots on to a confirm screen. The fragment owns the list of
 * lot DTOs and shows it through CommonDINAdapter. It receives that adapter's blend-all, weight and
 * delete callbacks, and it is also the IView its CommonDINPresenter calls back into. More lots
 * come in through a display id kept on LandingPageActivity: the lot spinner stores an id there,
 * and loadLot fetches whatever id the activity holds through the presenter, which hands the lot to
 * refreshBlendingList. OnCreateView must run FindViews before PopulateData, since PopulateData
 * writes into the views that FindViews finds.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.GenericProcessing.CommonDInConfirm;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.LOTSelection.DHScan;
using GarmeRo.Android.Views.Landing.Utilities.CustomViews;
using GarmeRo.HttpUtils;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using GarmeRo.Models.WHLot;
using GarmeRo.Android.Views.Adapters;
using Android.Support.V7.Widget;
using GarmeRo.Helpers;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDIN
{
    public class CommonDINFragment : global::Android.Support.V4.App.Fragment, IView,CommonDINCheckedChangeListener
    {
        private Context context;
        private TextView lotSelected;
        private Typeface typeface;
        private Spinner spinnerStage;
        private Spinner spinnerLot;
        private RecyclerView lotlist;
        private Button dinConfirm, btnAdd;
        private ImageView qrImage;
        private RecyclerView.LayoutManager mLayoutManager;
        private CommonDINAdapter adapter;
        private string reason;
        /// <summary>
        /// Lots being processed. The constructor stores the caller's list itself, and the adapter
        /// and the confirm fragment get this same instance, so adds, removes and per-lot selections
        /// are seen by all of them.
        /// </summary>
        private List<ActiveLotDTO> blendingDTOs = new List<ActiveLotDTO>();

        private long mLastClickTime = 0;
        /// <summary>
        /// While true, OnWeightValueChanges does nothing. It is set around each write the code
        /// makes to the bag and weight fields, so those writes are not handled as user edits and
        /// the two fields do not keep updating each other.
        /// </summary>
        private bool isForceEdit = false;
        CommonDINPresenter presenter;
        private BlendingProcessingService blendingProcessingService;
        private Activity containerActivity;
        private EditText scanScanner;
        private List<ActiveLotDTO> listActiveLots = new List<ActiveLotDTO>();
        private ActiveWarehouseLot activeWarehouseLotService;
        /// <summary>
        /// Loading dialog, or null when none is showing; showProgress uses this to decide whether
        /// to show or dismiss.
        /// </summary>
        private ProgressDialog mDialogLoading;
        /// <summary>
        /// The first ItemSelected the stage spinner of each view raises comes from setting its
        /// adapter and selection, not from the user, so that event is skipped and only enables the
        /// lot controls.
        /// </summary>
        private bool isFirstSpinnerStageAction = true;
        private bool isFirstSpinnnerLotAction = true;
        private TextView retainedLotBag, retainedLotWeight, retainedLotGrade, retainedLot;
        private View qrImageBackground;
        private TextView processStageName;
        /// <summary>
        /// Heading text per stage id, built in OnCreate. FindViews indexes it with
        /// processingStageId, so a stage id that is not one of its five keys throws there.
        /// </summary>
        private Dictionary<int, string> processTextMap;
        public object ErrorHelpers { get; private set; }
        /// <summary>
        /// Stage the lots are processed for. It picks the heading, decides whether the lot dropdown
        /// gets a crop produce stage, and is passed on to the adapter and to the confirm fragment.
        /// </summary>
        private int processingStageId;


        public CommonDINFragment(List<ActiveLotDTO> lotsForProcess, int processingStageId)
        {
            this.blendingDTOs = lotsForProcess;
            this.processingStageId = processingStageId;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            blendingProcessingService = new BlendingProcessingService();
            activeWarehouseLotService = new ActiveWarehouseLot();
            // Activity is set once the fragment is attached, so context is non-null here and
            // serves every resource lookup below.
            context = Activity;
            processTextMap = new Dictionary<int, string>();
            processTextMap.Add(ProcessingStageIdMapping.DRYING, context.Resources.GetString(Resource.String.txt_dehusking));
            processTextMap.Add(ProcessingStageIdMapping.HULLING, context.Resources.GetString(Resource.String.txt_cup_separation));
            processTextMap.Add(ProcessingStageIdMapping.SORTING, context.Resources.GetString(Resource.String.txt_density_separation));
            processTextMap.Add(ProcessingStageIdMapping.BLENDING, context.Resources.GetString(Resource.String.txt_sorting));
            processTextMap.Add(ProcessingStageIdMapping.PFW, context.Resources.GetString(Resource.String.txt_dispatch));

        }


        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
            ((LandingPageActivity)containerActivity).SetWHLOTDisplayId("");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to Inflate the custom layout for this fragment
            var view = inflater.Inflate(Resource.Layout.common_din_fragment, container, false);
            typeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
            presenter = new CommonDINPresenter(context, this, blendingProcessingService, activeWarehouseLotService, processingStageId);
            // The view is new, so the first programmatic selection event of its stage spinner has
            // to be skipped again.
            isFirstSpinnerStageAction = true;

            FindViews(view);
            HandleEvents();
            PopulateData();
            // A fragment kept on the back stack keeps its fields but gets a new view, so this
            // picks up a display id stored on the activity while another fragment was showing. On
            // a first creation, OnAttach has just cleared it.
            loadLot();
            // The stage list comes back through loadProcessStages, which fills the stage spinner.
            presenter.getAllProcesses();

            return view;
        }

        private void loadLot()
        {
            // Empty means no lot is waiting; otherwise the id is fetched and cleared at once, so
            // the same lot is not requested twice.
            if (((LandingPageActivity)containerActivity).GetWHLOTDisplayId() != "")
            {
                presenter.FetchActiveLotForDIN(((LandingPageActivity)containerActivity).GetWHLOTDisplayId());
                ((LandingPageActivity)containerActivity).SetWHLOTDisplayId("");
            }
        }


        private void FindViews(View view)
        {
            processStageName = view.FindViewById<TextView>(Resource.Id.process_name);
            processStageName.Text = processTextMap[processingStageId];
            lotSelected = view.FindViewById<TextView>(Resource.Id.lot_selected_value);
            lotlist = view.FindViewById<RecyclerView>(Resource.Id.dataIdsRV);
            dinConfirm = view.FindViewById<Button>(Resource.Id.dinConfirm);
            qrImage = view.FindViewById<ImageView>(Resource.Id.qrImage);
            retainedLot = view.FindViewById<TextView>(Resource.Id.retained_lot);
            qrImageBackground = view.FindViewById<View>(Resource.Id.first_img);
            Drawable background = qrImageBackground.Background;
            // Drawable alpha runs from 0 to 255, so 200 leaves the background slightly
            // see-through.
            background.Alpha = 200;
            retainedLotBag = view.FindViewById<TextView>(Resource.Id.bag);
            retainedLotWeight = view.FindViewById<TextView>(Resource.Id.weight);
            retainedLotGrade = view.FindViewById<TextView>(Resource.Id.grade);

            spinnerStage = view.FindViewById<Spinner>(Resource.Id.spinnerStage);
            spinnerLot = view.FindViewById<Spinner>(Resource.Id.spinnerLot);
            spinnerLot.Enabled = true;
            btnAdd = view.FindViewById<Button>(Resource.Id.btnAdd);
            btnAdd.Click += BtnAdd_Click;
            // Add stays off until the stage spinner's first selection event enables it.
            btnAdd.Enabled = false;

            dinConfirm.Click += DinConfirm_Click;
            CheckProcurementLot();

        }

        private void HandleEvents()
        {
            // Clears the stored id and opens the scan screen in place of dataContent, on the back
            // stack, so going back returns here and OnCreateView runs again.
            qrImage.Click += (b, c) =>
            {
                ((LandingPageActivity)containerActivity).SetWHLOTDisplayId("");
                var selectFragment = new DHScanFragment();
                var scanActivityBundle = new Bundle();
                scanActivityBundle.PutString("SCAN_SCREEN", "BLEND");
                selectFragment.Arguments = scanActivityBundle;
                var transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, selectFragment);
                transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(selectFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();

            };

        }

        /// <summary>
        /// For stage 2 the bag weight is gross weight divided by bag count, rounded to 2 places.
        /// For example, 1000.5 kg over 20 bags gives 50.03. For other stages it is the gross weight
        /// of the first bag record; a lot with no bag record takes the stage 2 rule, so that
        /// standardWeight is never left null.
        /// </summary>
        private void GetStandardBagWeight()
        {
            foreach(ActiveLotDTO dto in blendingDTOs)
            {
                if(dto.processingStageId == 2)
                {
                    dto.standardWeight = Math.Round(dto.latestLotStatus.grossWeight.Value / dto.numberOfBags.Value, 2);
                }else
                {
                    try
                    {
                        dto.standardWeight =  dto.latestLotStatus.whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs[0].grossWeight;
                    }catch(Exception)
                    {
                        dto.standardWeight = Math.Round(dto.latestLotStatus.grossWeight.Value / dto.numberOfBags.Value, 2);
                    }
                }
                
            }
        }

        private void PopulateData()
        {
            GetStandardBagWeight();
            // Joins the display ids with " ", so lots A, B and C read "A ,B ,C".
            var lotDisplayIds = "";
            for (var i = 0; i < blendingDTOs.Count; i++)
            {
                lotDisplayIds = lotDisplayIds + blendingDTOs[i].warehouseLotDisplayId;
                if ((i + 1) < blendingDTOs.Count)
                {
                    lotDisplayIds = lotDisplayIds + " ,";
                }
            }
            // LoadRecycler resets every lot's selection, so adding or removing a lot clears what
            // the user entered for all lots.
            LoadRecycler();
            lotSelected.Text = lotDisplayIds;

            // The retained-lot panel shows the first lot in the list.
            if (blendingDTOs.Count > 0)
            {
                retainedLot.Text = blendingDTOs[0].warehouseLotDisplayId;
                retainedLotBag.Text = blendingDTOs[0].numberOfBags.ToString();
                retainedLotWeight.Text = blendingDTOs[0].totalWeight.ToString();
                retainedLotGrade.Text = blendingDTOs[0].cropProduceStageName;

            }


        }

        public void LoadRecycler()
        {
            // Clears the per-lot entries, so ValidateData fails until each lot gets a bag count or
            // is marked blend all.
            blendingDTOs.ForEach(x => {
                x.numberOfBagsSelected = 0;
                x.isBlendAll = false;
                x.isHalfBag = false;
                x.selectedWeight = 0;
            });
            adapter = new CommonDINAdapter(blendingDTOs, context,processingStageId);
            
            // Routes the rows' blend-all, weight and delete events to this fragment.
            adapter.blendAllListener = this;
            mLayoutManager = new LinearLayoutManager(context);
            lotlist.AddItemDecoration(new GarmeRo.Android.Views.Landing.Utilities.CustomViews.DividerItemDecoration(context));
            lotlist.SetLayoutManager(mLayoutManager);
            lotlist.SetAdapter(adapter);
        }




        public void loadProcessStages(List<ProcessingStageDTO> menuProcessingStageDTOList)
        {
            try
            {
                ProcessingStageDTO processingStageDTO = new ProcessingStageDTO();
                processingStageDTO.processingStageName = "---- Select ----";
                processingStageDTO.processingStageId = 0;
                // The placeholder at index 0 has id 0 and goes into the caller's list itself, so
                // spinner positions map straight onto menuProcessingStageDTOList.
                menuProcessingStageDTOList.Insert(0, processingStageDTO);
                this.menuProcessingStageDTOList = menuProcessingStageDTOList;
                ProcessingStageAdapter adapter = new ProcessingStageAdapter(context, menuProcessingStageDTOList);
                spinnerStage.Adapter = adapter;
                spinnerStage.ItemSelected += spinnerStage_ItemSelected;
                // Selecting index 0 raises the first ItemSelected, which spinnerStage_ItemSelected
                // treats as the setup event.
                spinnerStage.SetSelection(0);

            }
            catch (Exception) { }
        }

        public void loadLots(List<ActiveLotDTO> listActiveLots)
        {
            try
            {
                // Replaces the lot list and the lot spinner's adapter with the fetched lots.
                this.listActiveLots = listActiveLots;
                LotsAdapter adapter = new LotsAdapter(context, listActiveLots);
                spinnerLot.Adapter = adapter;

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Stage id picked in the stage spinner; it is 0 when the placeholder row is chosen.
        /// </summary>
        int selectedPID;
        /// <summary>
        /// Stage list behind the stage spinner, placeholder first, indexed by spinner position.
        /// </summary>
        List<ProcessingStageDTO> menuProcessingStageDTOList;
        AssignableLotListAdapter assignableLotListAdapter;
        void spinnerStage_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (!isFirstSpinnerStageAction)
            {
                // Guards against positions outside the list; the placeholder row still passes and
                // sends stage id 0.
                if (e.Position >= 0 && e.Position < menuProcessingStageDTOList.Count)
                {
                    selectedPID = menuProcessingStageDTOList[e.Position].processingStageId;
                    global::Android.Util.Log.Debug("selected PID", selectedPID + "");
                    // The presenter hides this dialog again.
                    showProgress(true);
                    // For the blending stage, 0 is sent in place of a crop produce stage.
                    // Otherwise the first lot's crop produce stage is sent, which needs at least
                    // one lot; OnItemDeleteListener keeps one.
                    if (processingStageId == ProcessingStageIdMapping.BLENDING)
                    {
                        presenter.GetAssignableLotDropdown(selectedPID, 0);
                    }
                    else
                    {
                        presenter.GetAssignableLotDropdown(selectedPID, blendingDTOs[0].cropProduceStageId.Value);
                    }
                        
                }
            }
            else
            {
                // The setup event only enables the lot spinner and the Add button.
                isFirstSpinnerStageAction = false;
                spinnerLot.Enabled = true;
                btnAdd.Enabled = true;
            }
        }

        public void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList)
        {
            if (newWHLotDisplayIDDTOList != null)
            {
                assignableLotListAdapter = new AssignableLotListAdapter(context, newWHLotDisplayIDDTOList);
                spinnerLot.Adapter = assignableLotListAdapter;
                // Choosing a lot only stores its display id on the activity; the Add button then
                // fetches it through loadLot.
                spinnerLot.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs args)
                {
                    try
                    {
                        string whLotDisplayId = assignableLotListAdapter.GetList()[args.Position].warehouseLotDisplayId;
                        ((LandingPageActivity)containerActivity).SetWHLOTDisplayId(whLotDisplayId);
                    }
                    catch
                    {
                        // Shown when the selected position does not index the adapter's list.
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.no_lots_to_display), ToastLength.Short).Show();
                    }
                };
            }
            else
            {

            }
        }

        private void DinConfirm_Click(object sender, EventArgs e)
        {
           
            // On failure, ValidateData has set reason to the message shown.
            if (ValidateData())
            {
                var selectFragment = new CommonDINConfirmFragment(blendingDTOs,processingStageId);
                var transaction = FragmentManager.BeginTransaction();
                // The confirm screen replaces containerView, not dataContent as the scan screen
                // does, and gets the same lot list with the user's selections.
                transaction.Replace(Resource.Id.containerView, selectFragment);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(selectFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
            else
            {
                ErrorHelper.ShowShortToast(context, reason);
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Fetches the lot whose id the lot spinner stored; the result arrives in
            // refreshBlendingList.
            loadLot();
            ((LandingPageActivity)containerActivity).SetWHLOTDisplayId("");
        }

        private bool ValidateData()
        {
            reason = "";
            for (int i = 0; i < blendingDTOs.Count; i++)
            {
                // Blend-all lots skip the checks, since the whole lot is taken.
                if (!(blendingDTOs[i].isBlendAll))
                {
                    // For example, a lot of 10 bags passes with 1 to 10 selected. It fails with 0
                    // as inv_bags_selected and with 12 as inv_bags_greater, and the first failing
                    // lot ends the check.
                    if (blendingDTOs[i].numberOfBagsSelected <= 0)
                    {
                        reason = context.Resources.GetString(Resource.String.inv_bags_selected);
                        return false;
                    }
                    else if (blendingDTOs[i].numberOfBags.Value < blendingDTOs[i].numberOfBagsSelected)
                    {
                        reason = context.Resources.GetString(Resource.String.inv_bags_greater);
                        return false;
                    }
                }

            }

            return true;
        }

        private void CheckProcurementLot()
        {

        }

        public void refreshBlendingList(ActiveLotDTO dto)
        {
            foreach (ActiveLotDTO ad in blendingDTOs)
            {
                // Lots are matched by display id, so adding the same lot twice only shows a toast.
                if (ad.warehouseLotDisplayId.Equals(dto.warehouseLotDisplayId))
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.lot_already_added), ToastLength.Short).Show();
                    return;
                }
            }
            blendingDTOs.Add(dto);
            // Rebuilds the list and the header, which also resets the selections of lots already
            // in it.
            PopulateData();
        }


        public void OnBlendAllCheckChanged(int position, CheckBox blendAll, EditText numberOfBags, EditText weightToProcess, TextView halfBagsText)
        {
           View view = lotlist.GetChildAt(position);
           blendingDTOs[position].isBlendAll = blendAll.Checked;

            // When checked, both fields show the whole lot and are locked. The DTO's selected
            // count and weight are left as they were, since ValidateData skips blend-all lots.
            if (blendAll.Checked)
            {
                numberOfBags.Enabled = false;
                weightToProcess.Enabled = false;
                // isForceEdit is held across the text writes, so OnWeightValueChanges ignores
                // them.
                isForceEdit = true;
                weightToProcess.Text = blendingDTOs[position].totalWeight.ToString()+" Kg";
                numberOfBags.Text = blendingDTOs[position].numberOfBags.ToString();
                weightToProcess.SetBackgroundColor(context.Resources.GetColor(Resource.Color.disabled_color));
                weightToProcess.SetTextColor(Color.White);
                numberOfBags.SetBackgroundColor(context.Resources.GetColor(Resource.Color.disabled_color));
                numberOfBags.SetTextColor(Color.White);
                var bags = blendingDTOs[position].numberOfBags.Value;
                var weight = blendingDTOs[position].totalWeight.Value;
                isForceEdit = true;
                numberOfBags.Text = bags.ToString();
                // A half bag is reported when full standard bags would exceed the lot weight. For
                // 10 bags at 50 kg against 480 kg, 500 > 480, so the last bag holds 480 - 9*50 =
                // 30 kg.
                if((bags * blendingDTOs[position].standardWeight.Value) > weight){
                    var halfBag = weight - ((bags - 1) * blendingDTOs[position].standardWeight.Value);
                    halfBagsText.Text = "1 half bag of " + Math.Round(halfBag,2) + " kg";
                }else
                {
                    halfBagsText.Text = "";
                }
                isForceEdit = false;

            }else
            {
                global::Android.Util.Log.Debug("blendAll", "Unchecked");
                numberOfBags.Enabled = true;
                weightToProcess.Enabled = true;
                weightToProcess.SetBackgroundColor(Color.White);
                weightToProcess.SetTextColor(Color.Black);
                numberOfBags.SetBackgroundColor(Color.White);
                numberOfBags.SetTextColor(Color.Black);
                isForceEdit = true;
                // Unchecking sets both fields and the selected count and weight to 0, so
                // ValidateData fails for this lot until a count is entered.
                weightToProcess.Text = "0";
                numberOfBags.Text = "0";
                isForceEdit = false;
                blendingDTOs[position].numberOfBagsSelected = 0;
                blendingDTOs[position].selectedWeight = 0;

                halfBagsText.Text = "";
            }
        }

        public void OnWeightValueChanges(int position, CheckBox blendAll, EditText numberOfBags, EditText weightToProcess, TextView halfBagsText, bool isBags)
        {
            double weight = 0;
            int numberOfBag = 0;
            // Runs only for user edits; the writes below and in OnBlendAllCheckChanged set
            // isForceEdit first.
            if (!isForceEdit)
            {

                // isBags tells which field changed, and each branch recomputes the other field and
                // both DTO values.
                if (isBags)
                {
                    bool result = Int32.TryParse(numberOfBags.Text, out numberOfBag);
                    // Text that does not parse, such as an empty field, leaves the DTO as it was.
                    if (result)
                    {
                        isForceEdit = true;
                        // A full bag count takes the lot's total weight; any other count takes
                        // standard weight times the count, so 3 bags at 50 kg give 150.
                        if(numberOfBag == blendingDTOs[position].numberOfBags)
                        {
                            weight = blendingDTOs[position].totalWeight.Value;
                        }else
                        weight = blendingDTOs[position].standardWeight.Value * numberOfBag;
                        weightToProcess.Text = weight.ToString();
                        isForceEdit = false;

                        blendingDTOs[position].numberOfBagsSelected = numberOfBag;
                        blendingDTOs[position].selectedWeight = weight;
                    }
                }
                else
                {
                    

                    bool result = Double.TryParse(weightToProcess.Text, out weight);
                    if (result)
                    {
                        // Bags are rounded up: 120 kg at 50 kg a bag gives 2.4, so 3 bags. Since
                        // 150 > 120, the last bag is a half bag of 120 - 2*50 = 20 kg.
                        numberOfBag = (int)(Math.Ceiling(weight / blendingDTOs[position].standardWeight.Value));
                        isForceEdit = true;
                        numberOfBags.Text = numberOfBag.ToString();
                        if ((numberOfBag * blendingDTOs[position].standardWeight.Value) > weight)
                        {
                            var halfBag = weight - ((numberOfBag - 1) * blendingDTOs[position].standardWeight.Value);
                            halfBagsText.Text = "1 half bag of " + Math.Round(halfBag, 2) + " kg";
                        }
                        else
                        {
                            halfBagsText.Text = "";
                        }
                        isForceEdit = false;

                        blendingDTOs[position].numberOfBagsSelected = numberOfBag;
                        blendingDTOs[position].selectedWeight = weight;
                    }
                }

         

            }


        }

        public void OnItemDeleteListener(int position)
        {
            ActiveLotDTO dto = blendingDTOs[position];
            // At least one lot must stay, since the stage spinner handler and the retained-lot
            // panel read the first lot.
            if (blendingDTOs.Count <= 1)
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.process_at_least_one_lot), ToastLength.Short).Show();
                return;
            }
            else
            {
                // PopulateData builds a new adapter, which also clears every remaining lot's
                // selections.
                blendingDTOs.Remove(dto);
                adapter.NotifyDataSetChanged();
                PopulateData();
            }

        }

        public void showProgress(Boolean show)
        {
            // A call with true while a dialog is showing dismisses it, and so does any call with
            // false; false with no dialog does nothing.
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.txt_loadingIndicator), true);
                // The user cannot dismiss it; only a showProgress call closes it.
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
