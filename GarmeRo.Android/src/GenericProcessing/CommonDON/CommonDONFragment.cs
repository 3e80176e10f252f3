/*
 * Shows a warehouse lot's latest status and lets the user send all of it, or part of it, to the
 * lot's current processing stage, keeping bag count, weight and bag size consistent as each is
 * edited. On creation the fragment builds a CommonDONPresenter, which fetches the lot and calls
 * back PopulateData, or NavigateToHome if no lot comes back. Text-change handlers recompute one
 * field from another, with the shared isForceEdit flag stopping the edits they make from
 * triggering each other. Confirming writes the chosen weights, bags, grade and bag type into the
 * lot object, asks for confirmation, then hands the lot to the landing activity and opens the
 * confirm fragment.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.GenericProcessing.CommonDONConfirm;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Helpers;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using GarmeRo.Service.Warehouse;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDON
{
    /// <summary>
    /// Fragment half of a view/presenter pair. It reads the lot display id and stores results
    /// through LandingPageActivity, so it only works inside that activity.
    /// </summary>
    public class CommonDONFragment : Fragment, IView, View.IOnKeyListener
    {
        Context context;
        IUserActionsListener presenter;

        TextView lotDisplayId;
        TextView receivingDate;
        TextView numberOfLotBags;
        TextView totalWeightOfBags;
        TextView dryingStartedText;

        TextView assignLotName;

        RadioButton radioDonAll;
        RadioButton radioDonPartial;
        CheckBox assignToLot;

        Spinner assignToLotManuallySpinner;

        BagTypeListAdapter bagTypeListAdapter;

        Button confirm;

        TextView halfBagsText;

        int totalBags = 0;
        int selectedBags = 0;
        /// <summary>
        /// Gross weight of the whole lot. Partial sends are capped at this value and bagged against
        /// it.
        /// </summary>
        double totalWeight = 0.0F;
        /// <summary>
        /// Weight chosen to send; the bag count is derived from it, or it from the bag count,
        /// depending on which field was edited last.
        /// </summary>
        double selectedWeight = 0.0f;
        string processingStageIdName = "";

        /// <summary>
        /// While true, the bags and weight handlers ignore text changes, so code that writes one
        /// field does not start a chain of recalculations.
        /// </summary>
        bool isForceEdit = false;
        bool isDonAll = true;
        /// <summary>
        /// Stops the bag-size handler from recalculating bags until OnCreateView has finished
        /// setting up.
        /// </summary>
        bool isFirstEdit = true;

        /// <summary>
        /// Grade preselected in the grade spinner; PopulateData replaces it with the output stage
        /// of the matching processing rule.
        /// </summary>
        int defCropProduceStageId = 2;

        ImageView info;

        public CommonDONFragment()
        {

        }

        private Activity containerActivity;

        /// <summary>
        /// Bag size in kg used to convert between weight and bag count; 0 means no bags can be
        /// derived.
        /// </summary>
        private double allowedWeightForProcess;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The root view must be focusable and focused to receive key events, otherwise OnKey
            // never sees Back.
            this.View.FocusableInTouchMode = true;
            this.View.RequestFocus();
            this.View.SetOnKeyListener(this);
        }

        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Back is handled on key-down only and consumed by sending the landing activity to
            // list item 0; other keys and key-up fall through.
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Back)
            {
                ((LandingPageActivity)containerActivity).ListItemClicked(0);
                return true;
            }

            return false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.common_don_within_processing, container, false);
            // The presenter must exist before FindViews, because populateBagTypeSpinner writes
            // bagTypeSelected into it.
            presenter = new CommonDONPresenter(this);

            FindViews(view);

            string whLotDisplayId = ((LandingPageActivity)containerActivity).GetWHLOTDisplayId();
            presenter.FetchLotDetails(whLotDisplayId);
            HandleEvents();

            // Cleared after the handlers are wired, so later bag-size edits, including the one
            // PopulateData makes, recalculate the bag count.
            isFirstEdit = false;

            return view;
        }

        private AssignableLotListAdapter assignableLotListAdapter;
        private GradeListAdapter gradeListAdapter;

        private ProgressDialog mDialogLoading;

        WHLotLatestStatusDTO wHLotLatestStatusDTO;

        Spinner spinnerGrade;
        Spinner spinnerBagType;

        EditText edtBagSize;

        EditText edtWeightToDon;
        EditText edtSelBags;

        private TextView processText;
        string processName;

        private void FindViews(View view)
        {
            processText = view.FindViewById<TextView>(Resource.Id.process);
            lotDisplayId = view.FindViewById<TextView>(Resource.Id.textview_lot_dis_id);
            receivingDate = view.FindViewById<TextView>(Resource.Id.textview_last_that_date);
            numberOfLotBags = view.FindViewById<TextView>(Resource.Id.textview_number_of_lot_bag);
            totalWeightOfBags = view.FindViewById<TextView>(Resource.Id.textview_totalWeight_of_bag);
            dryingStartedText = view.FindViewById<TextView>(Resource.Id.textview_drying_part);

            assignLotName = view.FindViewById<TextView>(Resource.Id.assign_to_lot_name);

            radioDonAll = view.FindViewById<RadioButton>(Resource.Id.radioDonAll);
            radioDonPartial = view.FindViewById<RadioButton>(Resource.Id.radioDonPartial);
            assignToLot = view.FindViewById<CheckBox>(Resource.Id.checkboxAssignToLot);

            edtBagSize = view.FindViewById<EditText>(Resource.Id.edtSelectedBagSize);
            edtWeightToDon = view.FindViewById<EditText>(Resource.Id.edtWeightToDon);
            edtSelBags = view.FindViewById<EditText>(Resource.Id.edtNoOfBagsSelected);

            spinnerGrade = view.FindViewById<Spinner>(Resource.Id.spinnergrade);
            spinnerBagType = view.FindViewById<Spinner>(Resource.Id.spinnerbagtype);

            // Both spinner fills read the first entry of the cached master data; each spinner must
            // already be found before its fill call.
            populateBagTypeSpinner(UserUtils.CacheData()[0].bagTypeDTOs);

            assignToLotManuallySpinner = view.FindViewById<Spinner>(Resource.Id.spinner_assign_to_lot_manually);

            populateGradeSpinner(UserUtils.CacheData()[0].cropProduceStageDTO);

            confirm = view.FindViewById<Button>(Resource.Id.button_confirm);

            halfBagsText = view.FindViewById<TextView>(Resource.Id.textview_half_bags);
        }

        public void PopulateData(WHLotLatestStatusDTO wHLotLatestStatusDTO)
        {
            try
            {
                this.wHLotLatestStatusDTO = wHLotLatestStatusDTO;

                // 80 kg is the bag size used when no processing rule matches the lot's stage and
                // grade.
                allowedWeightForProcess = 80.0F;
                foreach (ProcessingCropProduceStageDTO e in UserUtils.CacheData()[0].processingCropProduceStageDTO)
                {
                    // A rule matches on both the input processing stage and the input grade; if
                    // several match, the last one sets the bag size and default grade.
                    if (e.inProcessingStageId == wHLotLatestStatusDTO.processingStageId && e.inCropProduceStageId == wHLotLatestStatusDTO.cropProduceStageId)
                    {
                        allowedWeightForProcess = e.outWeight.Value;

                        defCropProduceStageId = e.outCropProduceStageId.Value;
                        // Refilled so the grade selection moves to the new default output grade.
                        populateGradeSpinner(UserUtils.CacheData()[0].cropProduceStageDTO);
                    }
                }

                foreach (var process in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (process.processingStageId == wHLotLatestStatusDTO.processingStageId)
                    {
                        processName = process.processingStageName;
                        processText.Text = processName;
                        break;
                    }
                }

                // Writing the text also fires the bag-size handler, which parses it back into
                // allowedWeightForProcess.
                edtBagSize.Text = allowedWeightForProcess + "";

                lotDisplayId.Text = wHLotLatestStatusDTO.warehouseLotDisplayId + "";
                totalBags = wHLotLatestStatusDTO.noOfBags.Value;
                numberOfLotBags.Text = totalBags.ToString();
                totalWeight = wHLotLatestStatusDTO.grossWeight.Value;
                totalWeightOfBags.Text = totalWeight.ToString();

                // Unlike the loop above, this one does not stop at the first match, so the last
                // matching stage name is used.
                foreach (ProcessingStageDTO e in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (e.processingStageId == wHLotLatestStatusDTO.processingStageId)
                    {
                        processingStageIdName = e.processingStageName;
                    }
                }

                dryingStartedText.Text = processingStageIdName + context.Resources.GetString(Resource.String.label_drying_started_on);
                // lastProcessingDate holds Unix time, shown as for example 05 March 2021.
                receivingDate.Text = DateUtils.FromUnixTime(wHLotLatestStatusDTO.lastProcessingDate.Value).ToString("dd MMMM yyyy");
            }
            catch (Exception e)
            {
                // Any failure, such as a null nullable value, ends filling the screen at that
                // point and shows the exception message.
                Toast.MakeText(context, e.Message, ToastLength.Short).Show();
            }
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        private void setInitial()
        {
            // Used for "send all": the whole DIN gross weight is selected, and the flag keeps the
            // two field writes from recomputing each other.
            isForceEdit = true;
            // Bags are rounded up, so a remainder still takes a bag. For example, 170 kg at 80 kg
            // per bag gives Ceiling(2.125) = 3. A bag size of 0 gives 0 bags, as when it is typed.
            selectedBags = allowedWeightForProcess == 0 ? 0 : (int)Math.Ceiling(wHLotLatestStatusDTO.grossWeightofDIN.Value / allowedWeightForProcess);
            edtSelBags.Text = selectedBags.ToString();
            selectedWeight = wHLotLatestStatusDTO.grossWeightofDIN.Value;
            edtWeightToDon.Text = selectedWeight.ToString();

            calculateHalfBagWeight(selectedBags, selectedWeight);

            isForceEdit = false;
        }

        private void HandleEvents()
        {
            confirm.Click += SendLotForDryingDON;

            // Checking "all" resets bags and weight to the full DIN amount; the two radio handlers
            // between them keep isDonAll in step with whichever is checked.
            radioDonAll.CheckedChange += delegate
            {
                if (radioDonAll.Checked)
                {
                    isDonAll = true;

                    setInitial();
                }
                else
                {
                    isDonAll = false;

                }
            };
            radioDonPartial.CheckedChange += delegate
            {
                if (radioDonPartial.Checked)
                {
                    isDonAll = false;
                }
                else
                {
                    isDonAll = true;
                }
            };

            edtBagSize.AfterTextChanged += delegate
            {
                // An empty or unparseable bag size becomes 0.
                if (edtBagSize.Text.Equals(""))
                {
                    allowedWeightForProcess = 0;
                }
                else
                {
                    if(!double.TryParse(edtBagSize.Text, out allowedWeightForProcess))
                    {
                        allowedWeightForProcess = 0;
                    }
                }

                if (isFirstEdit == false)
                {
                    // The weight stays fixed and only the bag count follows the new bag size. For
                    // example, 170 kg at 50 kg per bag gives Ceiling(3.4) = 4 bags with a 20 kg
                    // half bag.
                    isForceEdit = true;
                    if(allowedWeightForProcess == 0)
                    {
                        edtSelBags.Text = "0";
                        halfBagsText.Text = "";
                    }
                    else
                    {
                        int bags = (int)Math.Ceiling(selectedWeight / allowedWeightForProcess);
                        calculateHalfBagWeight(bags, selectedWeight);
                        selectedBags = bags;
                        edtSelBags.Text = selectedBags.ToString();
                    }
                    isForceEdit = false;
                }
            };

            edtSelBags.AfterTextChanged += delegate
            {
                // Typing a bag count sets the weight to full bags, for example 3 bags at 80 kg
                // gives 240 kg, so no half bag remains and its text is cleared.
                if (!isForceEdit)
                {
                    if (edtSelBags.Text.Equals(""))
                    {
                        selectedBags = 0;
                    }
                    else
                    {
                        if (!int.TryParse(edtSelBags.Text, out selectedBags))
                        {
                            selectedBags = 0;
                        }
                    }

                    selectedWeight = selectedBags * allowedWeightForProcess;
                    
                    // Guarded so writing the weight field does not run the weight handler and
                    // round the bag count again.
                    isForceEdit = true;
                    edtWeightToDon.Text = selectedWeight.ToString();
                    halfBagsText.Text = "";
                    isForceEdit = false;
                }
            };

            edtWeightToDon.AfterTextChanged += delegate
            {
                if (!isForceEdit)
                {
                    if (edtWeightToDon.Text.Equals(""))
                    {
                        selectedWeight = 0;
                    }
                    else
                    {
                        if (!double.TryParse(edtWeightToDon.Text, out selectedWeight))
                        {
                            selectedWeight = 0;
                        }
                    }

                    // Typing a weight rounds the bag count up, for example 250 kg at 80 kg gives
                    // Ceiling(3.125) = 4 bags.
                    int noOfBags = allowedWeightForProcess == 0 ? 0 : (int)Math.Ceiling(selectedWeight / allowedWeightForProcess);
                    isForceEdit = true;
                    calculateHalfBagWeight(noOfBags, selectedWeight);
                    selectedBags = noOfBags;
                    edtSelBags.Text = selectedBags.ToString();
                    isForceEdit = false;
                }
            };

            assignToLot.CheckedChange += delegate
            {
                if (assignToLot.Checked)
                {
                    // Loads lots that this one can be assigned to, filtered by its processing
                    // stage with grade 0; the list arrives in PopulateAssignableLotSpinner.
                    presenter.GetAssignableLotDropdown(wHLotLatestStatusDTO.processingStageId.Value, 0);
                }
                else
                {
                    populateEmptySpinner();
                }
            };
        }

        /// <summary>
        /// A half bag exists when the bags hold more than the weight; the last bag then carries the
        /// remainder. With an exact multiple, or 0 bags and a positive weight, the text is cleared.
        /// </summary>
        private void calculateHalfBagWeight(int bags, double weight)
        {
            if (bags * allowedWeightForProcess > weight)
            {
                // For example, 170 kg in 3 bags of 80 kg: 240 > 170, so the half bag is 170 - 2 ×
                // 80 = 10 kg.
                double halfBagWeight = weight - ((bags - 1) * allowedWeightForProcess);

                halfBagsText.Text = "1 half bag of " + Math.Round(halfBagWeight, 2) + " kg";
            }
            else
            {
                halfBagsText.Text = "";
            }
        }

        private void SendLotForDryingDON(object sender, EventArgs e)
        {

            // Checks run in order and stop at the first failure: a send mode must be chosen, and
            // the weight must be above 0.
            if (!radioDonAll.Checked && !radioDonPartial.Checked)
            {
                ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.error_please_select_either_don_all_or_don_partial));
                return;
            }

            if (selectedWeight <= 0)
            {
                ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.error_select_quantity));
                return;
            }

            // For "all", the lot's bag count becomes the selected count; for a partial send it is
            // the whole lot's count at the current bag size.
            if (isDonAll == true)
            {
                wHLotLatestStatusDTO.noOfBags = selectedBags;
            }
            else
            {
                // For a partial send, noOfBags is the bag count of the whole lot at the current
                // bag size (0 for a bag size of 0), not the selected count.
                int currentBags = allowedWeightForProcess == 0 ? 0 : (int)Math.Ceiling(totalWeight / allowedWeightForProcess);
                wHLotLatestStatusDTO.noOfBags = currentBags;
                // Only partial sends are checked against the lot's total weight.
                if(selectedWeight > totalWeight)
                {
                    Toast.MakeText(context, "Selected weight more than total weight", ToastLength.Short).Show();
                    return;
                }
            }

            double weight = 0;
            // Tare per bag comes from the selected bag type's adjust weight; with no matching type
            // it stays 0.
            foreach (var item in UserUtils.CacheData()[0].bagTypeDTOs)
            {
                if (item.bagTypeId == presenter.bagTypeSelected)
                {
                    weight = item.adjustWeight.Value;
                }
            }

            wHLotLatestStatusDTO.grossWeight = selectedWeight;
            // For example, 170 kg in 3 bags with an adjust weight of 0.5 kg gives a tare of 1.5 kg
            // and a net weight of 168.5 kg.
            wHLotLatestStatusDTO.tareWeight = weight * selectedBags;
            wHLotLatestStatusDTO.netWeight = selectedWeight - wHLotLatestStatusDTO.tareWeight;

            // Only the first bag-type summary row is overwritten with the new totals and bag type;
            // further rows are left as they are.
            if(wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs != null && wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs.Count > 0)
            {
                wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs[0].totalGrossWeight = wHLotLatestStatusDTO.grossWeight;
                wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs[0].totalTareWeight = wHLotLatestStatusDTO.tareWeight;
                wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs[0].totalNetWeight = wHLotLatestStatusDTO.netWeight;
                
                wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs[0].bagTypeId = presenter.bagTypeSelected;
            }

            wHLotLatestStatusDTO.selectedNoOfBags = selectedBags;
            wHLotLatestStatusDTO.standardWeight = allowedWeightForProcess;
            // The grade chosen in the spinner becomes the lot's crop produce stage.
            wHLotLatestStatusDTO.cropProduceStageId = presenter.gradeSelected;

            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(context.Resources.GetString(Resource.String.label_alert));
            // The message shows the DIN gross weight next to the weight selected for sending; only
            // Yes continues, No just closes the dialog.
            alert.SetMessage(context.Resources.GetString(Resource.String.message_start_don) + wHLotLatestStatusDTO.grossWeightofDIN + " kg\n" + context.Resources.GetString(Resource.String.message_start_don_alert) + selectedWeight + " kg\n" + context.Resources.GetString(Resource.String.message_start_don_alert2));
            alert.SetPositiveButton(context.Resources.GetString(Resource.String.label_yes), (senderAlert, args) =>
            {
                ProceedToInfo();
            });
            alert.SetNegativeButton(context.Resources.GetString(Resource.String.label_no), (senderAlert, args) =>
            {
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// Stores the updated lot on the landing activity, then replaces the page content with the
        /// confirm fragment built from the process name and send mode. It is added to the back
        /// stack, so Back returns here.
        /// </summary>
        private void ProceedToInfo()
        {
            ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO = wHLotLatestStatusDTO;

            Fragment fragment = new CommonDONConfirmFragment(processName, isDonAll);
            FragmentTransaction transaction = base.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.frame_layout_page_content, fragment);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        public void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList)
        {
            // A null list leaves the spinner as it is.
            if (newWHLotDisplayIDDTOList != null)
            {
                assignLotName.Text = wHLotLatestStatusDTO.assignedToLotDisplayId;
                assignableLotListAdapter = new AssignableLotListAdapter(context, newWHLotDisplayIDDTOList);
                assignToLotManuallySpinner.Adapter = assignableLotListAdapter;
                // Preselects the lot the record is already assigned to, matched by display id;
                // with no match the adapter's default selection stays.
                if (wHLotLatestStatusDTO.assignedToLotDisplayId != null)
                {
                    int i = 0;
                    foreach (NewWHLotDisplayIDDTO item in newWHLotDisplayIDDTOList)
                    {
                        if (item.warehouseLotDisplayId.Equals(wHLotLatestStatusDTO.assignedToLotDisplayId))
                        {
                            assignToLotManuallySpinner.SetSelection(i);
                            break;
                        }
                        i++;
                    }
                }

                // Picking a lot records it as the assignment only while the checkbox is checked;
                // otherwise the assignment is cleared to an empty string.
                assignToLotManuallySpinner.ItemSelected += (sender, args) =>
                {
                    try
                    {
                        if (assignToLot.Checked)
                        {
                            wHLotLatestStatusDTO.assignedToLotDisplayId = assignableLotListAdapter.GetList()[args.Position].warehouseLotDisplayId;
                        }
                        else
                        {
                            wHLotLatestStatusDTO.assignedToLotDisplayId = "";
                        }
                    }
                    catch (Exception)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.error_text), ToastLength.Short).Show();
                    }
                };
            }
            else
            {

            }
        }

        /// <summary>
        /// Opens one non-cancelable loading dialog. Any other call, including a second show request
        /// while one is open, dismisses and forgets the current dialog.
        /// </summary>
        public void ShowProgess(bool show)
        {
            if (show == true && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.dialog_text), true);

                mDialogLoading.SetCancelable(false);

                mDialogLoading.Show();
            }
            else
            {
                if (mDialogLoading != null)
                {
                    mDialogLoading.Dismiss();
                    mDialogLoading = null;
                }
            }
        }

        public void NavigateToHome()
        {
            Toast.MakeText(context, context.Resources.GetString(Resource.String.this_lot_is_in_another_state), ToastLength.Short).Show();
            try
            {
                ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO = null;
            }
            catch (Java.Lang.ClassCastException)
            {
            }

            // PopBackStack is queued, not run at once, so the count stays fixed during the loop
            // and one pop is requested for each entry present at the start.
            for (int i = 0; i < base.FragmentManager.BackStackEntryCount; i++)
            {
                base.FragmentManager.PopBackStack();
            }

            // After clearing the stack, the lot process list replaces the page and is added to the
            // activity's tracked fragments.
            Fragment fragment = new LotProcessesFragment(0);
            FragmentTransaction transaction = base.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.frame_layout_page_content, fragment);
            transaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        void populateEmptySpinner()
        {
            // A single blank item leaves the spinner showing nothing once assignment is unchecked.
            string[] array = new string[] { "" };
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(context, Resource.Layout.spinner_item_blue_background, array);
            assignToLotManuallySpinner.Adapter = adapter;
        }

        private void populateGradeSpinner(List<CropProduceStage> cropProduceStageList)
        {
            if (cropProduceStageList != null && cropProduceStageList.Count > 0)
            {
                gradeListAdapter = new GradeListAdapter(context, cropProduceStageList);
                spinnerGrade.Adapter = gradeListAdapter;
                // Selects the grade whose id equals defCropProduceStageId; the handler then copies
                // each user choice into the presenter.
                spinnerGrade.SetSelection(cropProduceStageList.FindIndex(x => x.cropProduceStageId == defCropProduceStageId));

                spinnerGrade.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs args)
                {
                    presenter.gradeSelected = gradeListAdapter.GetList()[args.Position].cropProduceStageId;
                };
            }
        }

        private void populateBagTypeSpinner(List<BagTypeDTO> bagTypeList)
        {
            if (bagTypeList != null && bagTypeList.Count > 0)
            {
                bagTypeListAdapter = new BagTypeListAdapter(context, bagTypeList);
                spinnerBagType.Adapter = bagTypeListAdapter;
                // Bag type 2 is the default. It is written to the presenter directly, so a value
                // is set before any selection event fires.
                spinnerBagType.SetSelection(bagTypeList.FindIndex(x => x.bagTypeId == 2));
                presenter.bagTypeSelected = 2;

                spinnerBagType.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs args)
                {
                    presenter.bagTypeSelected = bagTypeListAdapter.GetList()[args.Position].bagTypeId.Value;
                };
            }
            else
            {

            }
        }
    }

    /// <summary>
    /// Keeps the grade and bag type chosen in the spinners, and passes service results back to the
    /// view.
    /// </summary>
    class CommonDONPresenter : IUserActionsListener
    {
        private IView view;

        /// <summary>
        /// Grade id chosen in the grade spinner; read when sending to set the lot's crop produce
        /// stage.
        /// </summary>
        public int gradeSelected {
            get;
            set;
        }

        public int bagTypeSelected
        {
            get;
            set;
        }

        public CommonDONPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Asks the assignable lot service for candidate lots in the user's warehouse; the result
        /// goes to AssignableLotsFetched.
        /// </summary>
        public void GetAssignableLotDropdown(int? processingStageId, int cropProduceStageId)
        {
            AssignableLotService assignableLotService = new AssignableLotService();

            assignableLotService.GetAssignableLots(UserUtils.UserDetails().warehouseId.Value, processingStageId.Value, cropProduceStageId, AssignableLotsFetched);
        }

        /// <summary>
        /// The error argument is not used; the list, which may be null, is passed to the view as
        /// is.
        /// </summary>
        private void AssignableLotsFetched(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList, Object error)
        {
            view.PopulateAssignableLotSpinner(newWHLotDisplayIDDTOList);
        }

        /// <summary>
        /// A null lot is treated as the lot having moved to another state. The progress dialog is
        /// closed in both cases.
        /// </summary>
        private void WhLotLatestStatusFetched(WHLotLatestStatusDTO wHLotLatestStatusDTO, Object error)
        {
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

        /// <summary>
        /// Shows progress before the lookup so the screen is blocked until WhLotLatestStatusFetched
        /// closes the dialog.
        /// </summary>
        void IUserActionsListener.FetchLotDetails(string whLotID)
        {
            view.ShowProgess(true);
            WHLotLatestStatus wHLotLatestStatus = new WHLotLatestStatus();
            wHLotLatestStatus.GetWHLotLatestStatus(UserUtils.UserDetails().warehouseId.Value, whLotID, WhLotLatestStatusFetched);
        }
    }
}
