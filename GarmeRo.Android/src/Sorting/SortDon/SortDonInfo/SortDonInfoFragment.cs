/*
 * Drives a per-grade sorting entry screen. For each grade held by the host LandingPageActivity,
 * the user enters a bag size, a bag count or weight, a bag type and, optionally, a target lot, and
 * the fragment turns these into bag records in the activity's lotProcessingDTOList. The presenter
 * fetches the lot's latest status and the assignable lots through asynchronous services and calls
 * back into the fragment through IView. Three edit texts are linked by AfterTextChanged handlers,
 * guarded by isForceEdit and isFirstEdit, so that weight, bag count and partial bag stay
 * consistent. Confirm walks the grades by currentPosition; after the last grade the totals are
 * summed and checked against the lot's gross weight, and then the completion fragment is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Android.Views.Sorting.SortDon.SortDonCompleted;
using GarmeRo.Helpers;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using GarmeRo.Service.Warehouse;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Sorting.SortDon.SortDonInfo
{
    /// <summary>
    /// Must be hosted by a LandingPageActivity, since every access to the grades, the lot status
    /// and the processing list casts containerActivity to it.
    /// </summary>
    public class SortDonInfoFragment : global::Android.Support.V4.App.Fragment, IView
    {
        private global::Android.Content.Context context;
        private IUserActionsListener presenter;
        private TextView processText;
        private TextView lotDisplayId;
        private TextView receivingDate;
        private TextView numberOfLotBags;
        private TextView totalWeightOfBags;
        private TextView dryingStartedText;
        private TextView assignLotName;
        private TextView total_weight_text;
        private TextView grade;
        private CheckBox assignToLot;
        private EditText edtBagSize;
        private EditText edtWeightToDon;
        private EditText edtSelBags;
        private Spinner assignToLotManuallySpinner;
        private Spinner spinnerBagType;
        private BagTypeListAdapter bagTypeListAdapter;
        private Button confirm;
        private Activity containerActivity;
        private AssignableLotListAdapter assignableLotListAdapter;
        private ScrollView scroll;
        private LinearLayout goTop;

        /// <summary>
        /// Bag size in kg per grade, indexed like the activity's gradeDTOList; each entry starts at
        /// 80 and PopulateData replaces it with the cached outWeight for the lot's stage and grade.
        /// </summary>
        private List<double?> allowedWeightForProcess = new List<double?>();

        private string processingStageIdName = "";

        /// <summary>
        /// Index of the grade being entered; it selects the grade, bag size and processing DTO for
        /// every handler and is advanced only by confirm.
        /// </summary>
        private int currentPosition = 0;

        private WHLotLatestStatusDTO wHLotLatestStatusDTO;

        private List<GradeDTO> gradeDTOList;

        /// <summary>
        /// When false, a choice in the assignable lot spinner is not stored on the current grade;
        /// PopulateEmptySpinner clears it and checking the checkbox sets it again.
        /// </summary>
        private bool flagEmpty = true;

        private TextView halfBagsText;
        private int selectedBags = 0;
        private double selectedWeight = 0;
        /// <summary>
        /// Set while a handler writes into another linked edit text, so that field's own handler
        /// skips its recalculation and the fields do not keep updating each other.
        /// </summary>
        private bool isForceEdit = false;
        /// <summary>
        /// True only until OnCreateView has run its first PopulateData, so filling the bag size
        /// then does not recompute the bag count.
        /// </summary>
        private bool isFirstEdit = true;
        /// <summary>
        /// Gross weight of the last, partial bag, or 0 when the selected weight fills whole bags;
        /// prepareBags uses it for the final bag.
        /// </summary>
        private double halfBagWeight = 0;

        private ProgressDialog mDialogLoading;

        private int currentProcessId;

        public SortDonInfoFragment() { }

        private bool isDonAll = false;

        /// <summary>
        /// isDonAll is handed on to the completion fragment, and processId is sent as the
        /// processing stage when assignable lots are requested; the parameterless constructor
        /// leaves them false and 0.
        /// </summary>
        public SortDonInfoFragment(bool isDonAll, int processId)
        {
            this.isDonAll = isDonAll;
            this.currentProcessId = processId;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            // The context is the hosting activity, used for toasts, resources and adapters.
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SortDonInfo, container, false);
            // The presenter is created before FindViews because populateBagTypeSpinner writes its
            // bagTypeSelected.
            presenter = new SortDonInfoPresenter(this);

            FindViews(view);
            // The lot status arrives asynchronously through PopulateData(WHLotLatestStatusDTO);
            // until then the synchronous PopulateData below shows the status the activity already
            // holds.
            presenter.FetchLotDetails(((LandingPageActivity)containerActivity).GetWHLOTDisplayId());
            // Handlers are attached before PopulateData, so filling the fields there already runs
            // them; isFirstEdit keeps that first fill of the bag size from recomputing the count.
            HandleEvents();
            ((LandingPageActivity)containerActivity).lotProcessingDTOList = new List<SaveWHLotProcessingDTO>();
            // Each new view, also the one Back brings from the completion screen, starts again at
            // the first grade, as the grade list is built again here.
            currentPosition = 0;
            // One processing DTO per grade, holding a single bag type summary with an empty bag
            // list and the grade's qualityId, plus a default bag size of 80 kg.
            for (int i = 0; i < ((LandingPageActivity)containerActivity).gradeDTOList.Count(); i++)
            {
                var sortedLot = new SaveWHLotProcessingDTO();
                sortedLot.whLotProcessingBagTypeSummaryDTOs =
                    new List<WhLotProcessingBagTypeSummaryDTO>();

                var bagTypeSummaryDTO = new WhLotProcessingBagTypeSummaryDTO();
                bagTypeSummaryDTO.whLotProcessingBagDataDTOs = new List<WhLotProcessingBagDataDTO>();

                sortedLot.whLotProcessingBagTypeSummaryDTOs.Add(bagTypeSummaryDTO);
                sortedLot.qualityId = ((LandingPageActivity)containerActivity).gradeDTOList[i].qualityId;
                ((LandingPageActivity)containerActivity).lotProcessingDTOList.Add(sortedLot);
                allowedWeightForProcess.Add(80);

            }

            PopulateData();
            isFirstEdit = false;
            return view;
        }

        public void PopulateData()
        {
            // Lot status and grades are read from the activity on each call, so the form shows
            // whatever the latest fetch stored there, for the grade at currentPosition.
            wHLotLatestStatusDTO = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO;
            gradeDTOList = ((LandingPageActivity)containerActivity).gradeDTOList;
            grade.Text = ((LandingPageActivity)containerActivity).gradeDTOList[currentPosition].qualityName;
            try
            {
                // Picks the cached stage rule whose input stage is the lot's current stage and
                // whose input grade is the current grade; with several matches the last wins, and
                // with none the bag size stays as it was.
                foreach (ProcessingCropProduceStageDTO processingCropProduceStageDTO in UserUtils.CacheData()[0].processingCropProduceStageDTO)
                {
                    if (processingCropProduceStageDTO.inProcessingStageId == wHLotLatestStatusDTO.processingStageId &&
                        processingCropProduceStageDTO.inCropProduceStageId ==
                        ((LandingPageActivity)containerActivity).gradeDTOList[currentPosition].qualityId)
                    {
                        allowedWeightForProcess[currentPosition] = processingCropProduceStageDTO.outWeight;
                    }
                }
                // Setting this text runs the bag size handler, which reads the value back into
                // allowedWeightForProcess.
                edtBagSize.Text = allowedWeightForProcess[currentPosition].Value.ToString();

                foreach (ProcessingStageDTO processingStageDTO in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (processingStageDTO.processingStageId == wHLotLatestStatusDTO.processingStageId)
                    {
                        processingStageIdName = processingStageDTO.processingStageName;
                        break;
                    }
                }
                processText.Text = processingStageIdName;
                lotDisplayId.Text = wHLotLatestStatusDTO.warehouseLotDisplayId.ToString();
                numberOfLotBags.Text = wHLotLatestStatusDTO.noOfBags.ToString();
                totalWeightOfBags.Text = wHLotLatestStatusDTO.grossWeight.ToString();

                dryingStartedText.Text = processingStageIdName +
                    context.Resources.GetString(Resource.String.Sortingstarted);

                // lastProcessingDate is Unix time, shown as day, full month name and year.
                receivingDate.Text = DateUtils.FromUnixTime(wHLotLatestStatusDTO.lastProcessingDate.Value).ToString("dd MMMM yyyy");

                // Clearing these fields runs the weight and bag count handlers; the explicit
                // resets below then leave both selections at zero for the grade shown.
                edtWeightToDon.Text = "";
                edtSelBags.Text = "";
                halfBagsText.Text = "";
                edtSelBags.Hint = "0";
                edtWeightToDon.Hint = "0";
                selectedBags = 0;
                selectedWeight = 0;
            }
            catch (Exception e)
            {
                // Any exception while filling the lot details, such as a missing value, is shown
                // as a toast, and the fields not yet filled keep their earlier contents.
                Toast.MakeText(context, e.Message, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Callback path: stores the fetched status on the activity so that the parameterless
        /// overload and later steps read it.
        /// </summary>
        public void PopulateData(WHLotLatestStatusDTO wHLotLatestStatusDTO)
        {
            ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO = wHLotLatestStatusDTO;
            PopulateData();
        }

        /// <summary>
        /// Runs when the checkbox is unchecked: removes the spinner's adapter, clears the current
        /// grade's target lot and sets flagEmpty false so later selections are not stored.
        /// </summary>
        private void PopulateEmptySpinner()
        {
            string[] items = new string[] { "" };
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(context,
                Resource.Layout.SpinnerTextviewWhite, items);
            assignToLotManuallySpinner.Adapter = null;
            ((LandingPageActivity)containerActivity).lotProcessingDTOList[currentPosition].assigneeLotDisplayId = null;
            flagEmpty = false;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            // Kept for the casts to LandingPageActivity used throughout the fragment.
            this.containerActivity = activity;
        }

        private void HandleEvents()
        {
            // Shared parse target for the bag size handler.
            double tempData = 0;

            //Edit text <=> Bag size computation
            confirm.Click += HandleConfirmClick;

            // Bag size handler: empty or unparsable text counts as 0. After setup it keeps the
            // selected weight and recomputes the bag count, so 200 kg with a new size of 50 kg
            // gives 4 bags and no partial bag, and a size of 0 sets the count to 0.
            edtBagSize.AfterTextChanged += ((sender, args) =>
            {
                if (edtBagSize.Text.Equals(""))
                {
                    allowedWeightForProcess[currentPosition] = 0;
                    halfBagsText.Text = "";
                }
                else if (Double.TryParse(edtBagSize.Text, out tempData))
                {
                    allowedWeightForProcess[currentPosition] = tempData;
                }
                else
                {
                    allowedWeightForProcess[currentPosition] = 0;
                }

                if (!isFirstEdit)
                {
                    // The count is written under isForceEdit, so the bag count handler does not
                    // turn it back into a weight.
                    isForceEdit = true;
                    if (allowedWeightForProcess[currentPosition] == 0)
                    {
                        selectedBags = 0;
                        edtSelBags.Text = selectedBags.ToString();
                    }
                    else
                    {
                        int bags = (int)Math.Ceiling(selectedWeight / allowedWeightForProcess[currentPosition].Value);
                        calculateHalfBagWeight(bags, selectedWeight);
                        selectedBags = bags;
                        edtSelBags.Text = selectedBags.ToString();
                    }
                    isForceEdit = false;
                }
            });

            // Bag count drives weight: 3 bags at 80 kg gives 240 kg, which means no partial bag,
            // so an earlier partial bag is cleared.
            edtSelBags.AfterTextChanged += ((sender, args) =>
            {
                // Skipped while another handler writes this field. Unparsable text counts as 0
                // bags, and a bag size of 0 gives a weight of 0.
                if (!isForceEdit)
                {
                    if (edtSelBags.Text.Equals(""))
                    {
                        selectedBags = 0;
                    }
                    else if (!Int32.TryParse(edtSelBags.Text, out selectedBags))
                    {
                        selectedBags = 0;
                    }
                    selectedWeight = selectedBags * allowedWeightForProcess[currentPosition].Value;
                    calculateHalfBagWeight(selectedBags, selectedWeight);
                    isForceEdit = true;
                    // The weight field is written under isForceEdit so its handler does not
                    // recompute the bag count.
                    edtWeightToDon.Text = selectedWeight.ToString();
                    isForceEdit = false;
                }
            });

            // Weight drives bag count by rounding up: 200 kg at 80 kg gives ceil(2.5) = 3 bags
            // with a partial bag of 40 kg. With a bag size of 0 only the weight is stored and the
            // count is left as it was.
            edtWeightToDon.AfterTextChanged += ((sender, args) =>
            {
                if (!isForceEdit)
                {
                    if (edtWeightToDon.Text.Equals(""))
                    {
                        selectedWeight = 0;
                    }
                    else if (!Double.TryParse(edtWeightToDon.Text, out selectedWeight))
                    {
                        selectedWeight = 0;
                    }

                    if (allowedWeightForProcess[currentPosition].Value > 0)
                    {
                        int bags = (int)Math.Ceiling(selectedWeight / allowedWeightForProcess[currentPosition].Value);
                        isForceEdit = true;
                        calculateHalfBagWeight(bags, selectedWeight);
                        selectedBags = bags;
                        edtSelBags.Text = selectedBags.ToString();
                        isForceEdit = false;
                    }
                }
            });

            // Checking asks the presenter for the lots this grade can be assigned to within the
            // current process; unchecking clears the choice.
            assignToLot.CheckedChange += ((sender, args) =>
            {
                if (assignToLot.Checked)
                {
                    flagEmpty = true;
                    //cropProduceStageId, processingStageId
                    presenter.GetAssignableLotDropdown((int)((LandingPageActivity)containerActivity).gradeDTOList[currentPosition].qualityId,
                        currentProcessId);
                }
                else
                {
                    PopulateEmptySpinner();
                }
            });

        }

        /// <summary>
        /// Finds the partial last bag: when the given number of full bags would exceed the weight,
        /// the last bag holds the weight minus the full ones, so 3 bags of 80 kg for 200 kg gives
        /// 200 - 160 = 40 kg. Otherwise halfBagWeight stays 0 and the label is cleared.
        /// </summary>
        private void calculateHalfBagWeight(int bags, double weight)
        {
            halfBagWeight = 0;
            if ((bags * allowedWeightForProcess[currentPosition].Value) > weight)
            {
                halfBagWeight = weight - ((bags - 1) * allowedWeightForProcess[currentPosition].Value);
                halfBagsText.Text =
                    "1 half bag of " + Math.Round(halfBagWeight, 2) + " kg";
            }
            else
            {
                halfBagsText.Text = "";
            }

        }

        private void HandleConfirmClick(object sender, EventArgs e)
        {
            // Only a non-zero bag count lets the user move on.
            if (validateFields())
            {
                ProceedToSortDonConfirmFragment();
            }
        }

        /// <summary>
        /// Returns the adjustWeight of the cached bag type with this id, the last one if several
        /// match, or 0 when none does.
        /// </summary>
        private double getTareWeight(int bagTypeId)
        {
            double weight = 0.0;
            foreach (BagTypeDTO bagTypeDTO in UserUtils.CacheData()[0].bagTypeDTOs)
            {
                if (bagTypeDTO.bagTypeId == bagTypeId)
                {
                    weight = (double)bagTypeDTO.adjustWeight;
                }
            }
            return weight;
        }

        /// <summary>
        /// Builds the current grade's bag records from selectedBags, with the bag size as gross
        /// weight and the bag type's tare subtracted for net; the last bag takes halfBagWeight when
        /// there is a partial bag. For 3 bags of 80 kg, a 40 kg partial bag and 0.5 kg tare, gross
        /// is 80, 80, 40 and net 79.5, 79.5, 39.5. It replaces the grade's bag list, so confirming
        /// a grade again does not add bags.
        /// </summary>
        private void prepareBags()
        {
            double tareWeight = getTareWeight(presenter.bagTypeSelected);
            List<WhLotProcessingBagDataDTO> bagDataDTOs = new List<WhLotProcessingBagDataDTO>();
            for (int i = 1; i <= selectedBags; i++)
            {
                var data = new WhLotProcessingBagDataDTO();

                if ((i == selectedBags) && halfBagWeight > 0)
                {
                    data.grossWeight = halfBagWeight;
                    data.tareWeight = tareWeight;
                    data.netWeight = halfBagWeight - tareWeight;
                }
                else
                {
                    data.grossWeight = allowedWeightForProcess[currentPosition].Value;
                    data.tareWeight = tareWeight;
                    data.netWeight = allowedWeightForProcess[currentPosition].Value - data.tareWeight;
                }

                data.bagTypeId = presenter.bagTypeSelected;
                bagDataDTOs.Add(data);
            }

            ((LandingPageActivity)containerActivity).lotProcessingDTOList[currentPosition]
                .whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs = bagDataDTOs;
        }

        /// <summary>
        /// prepareBags runs before currentPosition changes, since it reads the current grade's size
        /// and writes that grade's DTO.
        /// </summary>
        private void ProceedToSortDonConfirmFragment()
        {
            // Not the last grade: store this grade's bags, then show the next grade with cleared
            // entries.
            if (currentPosition < ((LandingPageActivity)containerActivity).gradeDTOList.Count() - 1)
            {
                prepareBags();

                currentPosition++;

                halfBagWeight = 0;
                halfBagsText.Text = "";

                PopulateData();
                // Brings the form back to the top for the next grade.
                scroll.ScrollTo(0, scroll.Top);
                goTop.RequestFocus();
            }
            else
            {
                prepareBags();

                // Last grade: totals each grade's bags into its summary and DTO and sums the gross
                // weight over all grades.
                var lotProcessingDTOs = ((LandingPageActivity)containerActivity).lotProcessingDTOList;
                int p = 0;
                double totalWeight = 0.0;
                foreach (SaveWHLotProcessingDTO dto in lotProcessingDTOs)
                {
                    double? bagTypeNetWeight = 0.0;
                    double? bagTypeTareWeight = 0.0;
                    double? bagTypeGrossWeight = 0.0;
                    // Counters are per grade and run on across its summaries, of which each grade
                    // has one here.
                    int bags = 0;

                    foreach (WhLotProcessingBagTypeSummaryDTO bagData in dto.whLotProcessingBagTypeSummaryDTOs)
                    {
                        foreach (WhLotProcessingBagDataDTO data in bagData.whLotProcessingBagDataDTOs)
                        {
                            bagTypeNetWeight += data.netWeight;
                            bagTypeTareWeight += data.tareWeight;
                            bagTypeGrossWeight += data.grossWeight;
                            bags++;
                        }
                        bagData.numberOfBags = bags;
                        bagData.totalNetWeight = bagTypeNetWeight;
                        bagData.totalGrossWeight = bagTypeGrossWeight;
                        bagData.totalTareWeight = bagTypeTareWeight;
                        // The summary takes its bag type from the first bag, as prepareBags gives
                        // every bag of a grade the selected bag type.
                        bagData.bagTypeId = bagData.whLotProcessingBagDataDTOs[0].bagTypeId;
                    }
                    dto.numberOfBags = bags;
                    dto.netWeight = bagTypeNetWeight;
                    dto.grossWeight = bagTypeGrossWeight;
                    totalWeight += dto.grossWeight.Value;
                    dto.tareWeight = bagTypeTareWeight;

                    // p walks the grades in the same order as allowedWeightForProcess, so each DTO
                    // gets its own bag size as standard weight.
                    dto.standardWeight = allowedWeightForProcess[p];
                    p++;
                }

                // Over-weight stops here, for example 520 kg sorted from a 500 kg lot; the user
                // stays on the last grade, and confirming again rebuilds only that grade's bags.
                if (totalWeight > ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.grossWeight.Value)
                {
                    Toast.MakeText(context, "Selected weight more than total weight", ToastLength.Short).Show();
                }
                else
                {
                    // Within the limit, the completion fragment replaces this one and goes on the
                    // back stack, so Back returns here and rebuilds the view.
                    var fragment = new SortDonCompleteFragment(isDonAll);
                    var transaction = base.FragmentManager.BeginTransaction();
                    transaction.Replace(Resource.Id.flContent, fragment);
                    transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
                    ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                    transaction.AddToBackStack(null);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// A count of 0, which includes empty or unparsable input, shows a toast and blocks
        /// confirm.
        /// </summary>
        private bool validateFields()
        {
            bool valid = false;
            if (selectedBags == 0)
            {
                Toast.MakeText(context, "Please select atleast one bag to continue", ToastLength.Short).Show();
            }
            else
            {
                valid = true;
            }
            return valid;
        }

        private void FindViews(View view)
        {
            processText = (TextView)view.FindViewById(Resource.Id.recv);
            lotDisplayId = (TextView)view.FindViewById(Resource.Id.pd_id);
            receivingDate = (TextView)view.FindViewById(Resource.Id.pd_rd);
            numberOfLotBags = (TextView)view.FindViewById(Resource.Id.lotbags);
            totalWeightOfBags = (TextView)view.FindViewById(Resource.Id.total_weight);
            dryingStartedText = (TextView)view.FindViewById(Resource.Id.dryingStarted);
            total_weight_text = (TextView)view.FindViewById(Resource.Id.total_weight_text);
            grade = (TextView)view.FindViewById(Resource.Id.grade);
            assignLotName = (TextView)view.FindViewById(Resource.Id.lot_name);
            assignToLot = (CheckBox)view.FindViewById(Resource.Id.sort_don_checkbox);
            edtBagSize = view.FindViewById<EditText>(Resource.Id.estbagsize);
            edtWeightToDon = view.FindViewById<EditText>(Resource.Id.wtedon);
            edtSelBags = view.FindViewById<EditText>(Resource.Id.selbags);
            assignToLotManuallySpinner = (Spinner)view.FindViewById(Resource.Id.lot_assigned);
            spinnerBagType = view.FindViewById<Spinner>(Resource.Id.spin_bag_type);

            //Populate bag types
            populateBagTypeSpinner(UserUtils.CacheData()[0].bagTypeDTOs);

            confirm = (Button)view.FindViewById(Resource.Id.sd_confirm);
            scroll = (ScrollView)view.FindViewById(Resource.Id.info_scrollview);
            goTop = view.FindViewById<LinearLayout>(Resource.Id.go_top_button);
            halfBagsText = view.FindViewById<TextView>(Resource.Id.half_bag);
        }

        /// <summary>
        /// Callback for the assignable lot request; a null or empty list leaves the spinner as it
        /// was. A choice is copied to the current grade's assigneeLotDisplayId only while flagEmpty
        /// is true, and the presenter's field is cleared again right after.
        /// </summary>
        public void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList)
        {
            if (newWHLotDisplayIDDTOList != null && newWHLotDisplayIDDTOList.Count > 0)
            {
                // The label shows the lot that the status reports as assigned, not the spinner
                // choice.
                assignLotName.Text = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO.assignedToLotDisplayId;

                assignableLotListAdapter = new AssignableLotListAdapter(context, newWHLotDisplayIDDTOList);
                assignToLotManuallySpinner.Adapter = assignableLotListAdapter;
                assignToLotManuallySpinner.ItemSelected += ((sender, args) =>
                {
                    presenter.assignableLotSelected = assignableLotListAdapter.GetList()[args.Position].warehouseLotDisplayId;

                    try
                    {
                        if (flagEmpty)
                        {
                            ((LandingPageActivity)containerActivity).lotProcessingDTOList[currentPosition]
                                .assigneeLotDisplayId = presenter.assignableLotSelected;
                        }
                        presenter.assignableLotSelected = null;
                    }
                    catch (Exception)
                    {
                        // A failure while storing the choice is reported with a toast.
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.FromLotNotValid),
                            ToastLength.Short).Show();
                    }
                });
            }
        }

        /// <summary>
        /// Opens a non-cancelable loading dialog when asked to show and none is open; every other
        /// call dismisses the open dialog, if there is one, and forgets it.
        /// </summary>
        public void ShowProgess(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.Loading), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }

        private void populateBagTypeSpinner(List<BagTypeDTO> bagTypeList)
        {
            if (bagTypeList != null && bagTypeList.Count > 0)
            {
                bagTypeListAdapter = new BagTypeListAdapter(context, bagTypeList);
                spinnerBagType.Adapter = bagTypeListAdapter;
                // Bag type 2 is preselected and written to the presenter directly, so a bag type
                // is set even if no selection event arrives; later selections overwrite it.
                spinnerBagType.SetSelection(bagTypeList.FindIndex(x => x.bagTypeId == 2));
                presenter.bagTypeSelected = 2;
                spinnerBagType.ItemSelected += ((sender, args) =>
                {
                    presenter.bagTypeSelected = bagTypeListAdapter.GetList()[args.Position].bagTypeId.Value;
                });
            }
        }

        /// <summary>
        /// Called when no lot status came back: clears the activity's status, empties the back
        /// stack and opens the lot processes screen.
        /// </summary>
        public void NavigateToHome()
        {
            Toast.MakeText(context,
                context.Resources.GetString(Resource.String.EitherLotNotFoundOrNotSortDonThisLot),
                ToastLength.Short).Show();
            try
            {
                ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO = null;
            }
            catch (Java.Lang.ClassCastException) { }

            // PopBackStack is asynchronous, so the count stays fixed during the loop and one pop
            // is queued per entry.
            for (int i = 0; i < this.FragmentManager.BackStackEntryCount; i++)
            {
                FragmentManager.PopBackStack();
            }

            var fragment =
                new LotProcessesFragment(0);

            var transaction = base.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.flContent, fragment);
            transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }
    }

    /// <summary>
    /// Calls the warehouse services and hands their results to the view through IView; it also
    /// holds the bag type and target lot that the view selects.
    /// </summary>
    class SortDonInfoPresenter : IUserActionsListener
    {
        private IView view;

        public string assignableLotSelected { get; set; }
        public int gradeSelected { get; set; }
        public int bagTypeSelected { get; set; }

        public SortDonInfoPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Requests the lots for the user's warehouse; the fragment passes the grade's qualityId as
        /// the crop produce stage.
        /// </summary>
        public void GetAssignableLotDropdown(int cropProduceStageId, int processingStageId)
        {
            new AssignableLotService().GetAssignableLots(UserUtils.UserDetails().warehouseId.Value, processingStageId,
                cropProduceStageId, AssignableLotsFetched);
        }

        /// <summary>
        /// The error argument is not used; the list goes to the view as it is, and the view ignores
        /// null or empty lists.
        /// </summary>
        private void AssignableLotsFetched(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList, object error)
        {
            view.PopulateAssignableLotSpinner(newWHLotDisplayIDDTOList);
        }

        void IUserActionsListener.FetchLotDetails(string whLotID)
        {
            // The loading dialog opened here is hidden by the callback in both outcomes.
            view.ShowProgess(true);
            new WHLotLatestStatus().GetWHLotLatestStatus(UserUtils.UserDetails().warehouseId.Value, whLotID, WhLotLatestStatusFetched);
        }

        private void WhLotLatestStatusFetched(WHLotLatestStatusDTO wHLotLatestStatusDTO, object error)
        {
            // A null status sends the user home instead of filling the form.
            if (wHLotLatestStatusDTO != null)
            {
                view.PopulateData(wHLotLatestStatusDTO);
            }
            else
            {
                view.NavigateToHome();
            }
            view.ShowProgess(false);
        }
    }
}
