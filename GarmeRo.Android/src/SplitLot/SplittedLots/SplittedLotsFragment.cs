/*
 * Lets the user divide the lot in LandingPageActivity.splitDTO into a chosen number of lots and
 * submits the split. OnCreateView has the presenter fill the static splittedItems list with one
 * empty row per split and call back getRecyclerView, which fixes the standard bag weight and binds
 * the rows to the adapter. OnValuesChanged, the listener handed to the adapter, keeps bag counts,
 * gross weights and the single half-bag row up to date in that list. The Proceed click checks the
 * bag total, builds a SplitLotDTO with per-bag data and sends it to SplitService, whose callback
 * LotsSplitted opens the success screen or shows the error.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.SplitLot.SplitSuccessful;
using GarmeRo.Models.Blending;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Models.SplitLot;
using GarmeRo.Service;
using GarmeRo.ServiceImpl;
using Newtonsoft.Json;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace GarmeRo.Android.Views.SplitLot.SplittedLots
{
    public class SplittedLotsFragment : Fragment, IView, SplittedLotListener
    {
        SplittedLotsPresenter presenter;
        RecyclerView mRecyclerView;
        RecyclerView.LayoutManager mLayoutManager;
        SelectedLotSplitRecyclerAdapter mAdapter;
        TextView selectedLotName;
        TextView selectedBagsCount;
        TextView selectedTotalWeight;
        Button proceedSplit;
        int splitNumber;
        static string selectedBagCountValue;
        static List<string> editTextValues;
        Context context;
        ProgressDialog mDialogLoading;
        Context containerFragment;
        /// <summary>
        /// Static, so every instance shares it. OnCreateView replaces it with an empty list, and
        /// the presenter fills it with the rows that OnValuesChanged edits and the Proceed click
        /// sends.
        /// </summary>
        public static List<SplittedLotDTO> splittedItems;
        Typeface boldTypeface, normalTypeface;
        Activity containerActivity;
        /// <summary>
        /// The same list object as splittedItems, handed back by the presenter, so edits made
        /// through it are what gets submitted.
        /// </summary>
        List<SplittedLotDTO> newSplittedItems;
        /// <summary>
        /// Set only in getRecyclerView. CalulateHalfWeight and the Proceed click's stage check read
        /// it, so that call must have run first.
        /// </summary>
        MergeSplitLotsDTO refDto;
        SplitLotDTO splitLotDTO;
        /// <summary>
        /// Gross weight of one full bag. 80 is used whenever no better value is found.
        /// </summary>
        double? standardWeight = new double?(80);
        int previousPosition = -1;
        /// <summary>
        /// True when the source lot's processingStageId is 2; set in getRecyclerView.
        /// </summary>
        bool isProcurementLot = false;
        /// <summary>
        /// numberOfSplits must be a whole-number string such as "3". Convert.ToInt32 throws on
        /// other text and gives 0 for null.
        /// </summary>
        public SplittedLotsFragment(String numberOfSplits)
        {
            splitNumber = Convert.ToInt32(numberOfSplits);
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The host activity, which the toasts, dialogs and adapter below all use.
            context = Activity;
            boldTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Bold.ttf");
            normalTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            // Kept for the LandingPageActivity casts that read splitDTO and receive the split
            // results.
            containerActivity = activity;
        }

        /// <summary>
        /// Order matters here. FindViews must run before setSelectedLotDetails writes to the views,
        /// and getLotsBasedOnSplit calls getRecyclerView synchronously, which needs mRecyclerView
        /// and containerActivity.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SplitLotListFragment, container, false);
            presenter = new SplittedLotsPresenter(this);
            // The static lists are reset on every view creation, so rows from an earlier split
            // screen are not carried over.
            editTextValues = new List<string>();
            splittedItems = new List<SplittedLotDTO>();
            FindViews(view);
            HandleEvents();
            setSelectedLotDetails();
            presenter.getLotsBasedOnSplit(splitNumber, splittedItems);
            return view;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            this.containerFragment = context;
        }
        void HandleEvents()
        {
            // The progress dialog opens before validation. It is closed on a failed check or later
            // in LotsSplitted.
            proceedSplit.Click += (sender, ev) =>
            {
                showProgress(true);
                if (ValidateData())
                {
                    // Stage 2 lots copy the source lot's own bag records, taken from its first
                    // bag-type summary, into the new lots. Other stages get generated bags of
                    // standard weight.
                    if (refDto.processingStageId == 2)
                    {

                        MergeSplitLotsDTO refDto = ((LandingPageActivity)containerActivity).splitDTO;

                        splitLotDTO = new SplitLotDTO();
                        splitLotDTO.splittedLotDTOs = splittedItems;
                        splitLotDTO.certificationTypeId = refDto.certificationTypeId;
                        splitLotDTO.cropProduceStageId = refDto.cropProduceStageId;
                        splitLotDTO.numberOfBags = refDto.numberOfBags;
                        splitLotDTO.processingStageId = refDto.processingStageId;
                        splitLotDTO.qualityId = refDto.qualityId;
                        splitLotDTO.warehouseAreaId = refDto.warehouseAreaId;
                        splitLotDTO.warehouseId = refDto.warehouseId;
                        splitLotDTO.warehouseLotDisplayId = refDto.warehouseLotDisplayId;
                        splitLotDTO.warehouseSubAreaId = refDto.warehouseSubAreaId;
                        // Running offset into the source bag list. Rows take consecutive slices,
                        // so rows of 3 and 2 bags get source bags 0 to 2 and 3 to 4.
                        int bagCount = 0;
                        foreach (SplittedLotDTO lotdto in splitLotDTO.splittedLotDTOs)
                        {
                            int j = bagCount;
                            // Totals are reset and rebuilt from the copied bags. This branch edits
                            // the rows of splittedItems itself, not a copy.
                            lotdto.netWeight = 0;
                            lotdto.tareWeight = 0;
                            lotdto.grossWieght = 0;
                            lotdto.whLotProcessingBagTypeSummaryDTOs = new List<WhLotProcessingBagTypeSummaryDTO>();
                            WhLotProcessingBagTypeSummaryDTO wh = new WhLotProcessingBagTypeSummaryDTO();
                            wh.whLotProcessingBagDataDTOs = new List<WhLotProcessingBagDataDTO>();
                            // The source list must hold at least the sum of all rows' numberOfBags
                            // entries, each with netWeight and tareWeight set, because .Value is
                            // read on both.
                            for (int i = j; i < j + lotdto.numberOfBags; i++)
                            {
                                bagCount++;
                                WhLotProcessingBagDataDTO whnew = new WhLotProcessingBagDataDTO();
                                whnew.tareWeight = refDto.wHLotProcessingBagTypeSummaryDTO[0].whLotProcessingBagDataDTOs[i].tareWeight.Value;
                                whnew.netWeight = refDto.wHLotProcessingBagTypeSummaryDTO[0].whLotProcessingBagDataDTOs[i].netWeight.Value;
                                whnew.bagDisplayId = refDto.wHLotProcessingBagTypeSummaryDTO[0].whLotProcessingBagDataDTOs[i].bagDisplayId;
                                whnew.bagTypeId = refDto.wHLotProcessingBagTypeSummaryDTO[0].whLotProcessingBagDataDTOs[i].bagTypeId;
                                whnew.grossWeight = refDto.wHLotProcessingBagTypeSummaryDTO[0].whLotProcessingBagDataDTOs[i].grossWeight;
                                wh.whLotProcessingBagDataDTOs.Add(whnew);
                            }
                            // For example, bags of net 78 with tare 2 and net 79 with tare 1 give
                            // a net of 157, a tare of 3 and a gross of 160.
                            foreach (WhLotProcessingBagDataDTO d in wh.whLotProcessingBagDataDTOs)
                            {
                                lotdto.netWeight += d.netWeight.Value;
                                lotdto.tareWeight += d.tareWeight.Value;
                                // Each bag's gross is its net plus its own tare.
                                lotdto.grossWieght += d.netWeight.Value + d.tareWeight.Value;
                            }
                            wh.bagTypeId = 1;
                            wh.totalGrossWeight = lotdto.grossWieght;
                            wh.totalNetWeight = lotdto.netWeight;
                            wh.totalTareWeight = lotdto.tareWeight;
                            wh.numberOfBags = wh.whLotProcessingBagDataDTOs.Count;
                            lotdto.whLotProcessingBagTypeSummaryDTOs.Add(wh);
                        }

                        // The split request carries the source lot's total net weight.
                        splitLotDTO.netWeight = refDto.netWeight;

                        new SplitService().SplitLot(splitLotDTO, LotsSplitted);
                    }
                    else
                    {

                        MergeSplitLotsDTO refDto = ((LandingPageActivity)containerActivity).splitDTO;

                        splitLotDTO = new SplitLotDTO();
                        // A copy of the rows, so the half bag added below is not added to them
                        // again when a failed split is sent once more.
                        splitLotDTO.splittedLotDTOs = JsonConvert.DeserializeObject<List<SplittedLotDTO>>(JsonConvert.SerializeObject(splittedItems));
                        splitLotDTO.netWeight = refDto.netWeight;
                        splitLotDTO.certificationTypeId = refDto.certificationTypeId;
                        splitLotDTO.cropProduceStageId = refDto.cropProduceStageId;
                        splitLotDTO.numberOfBags = refDto.numberOfBags;
                        splitLotDTO.processingStageId = refDto.processingStageId;
                        splitLotDTO.qualityId = refDto.qualityId;
                        splitLotDTO.warehouseAreaId = refDto.warehouseAreaId;
                        splitLotDTO.warehouseId = refDto.warehouseId;
                        splitLotDTO.warehouseLotDisplayId = refDto.warehouseLotDisplayId;
                        splitLotDTO.warehouseSubAreaId = refDto.warehouseSubAreaId;

                        foreach (SplittedLotDTO lotdto in splitLotDTO.splittedLotDTOs)
                        {
                            // In the copy, the half bag counts as one more bag, which matches how
                            // ValidateData counts it.
                            if (lotdto.ishalfBag)
                            {
                                lotdto.numberOfBags = lotdto.numberOfBags + 1;
                            }
                            // Tare per bag is taken as zero, so net equals the row's gross, which
                            // OnValuesChanged set for edited rows from the bag count and the half
                            // weight.
                            lotdto.netWeight = lotdto.grossWieght - (lotdto.numberOfBags * 0);
                            lotdto.tareWeight = (lotdto.numberOfBags * 0);
                            lotdto.whLotProcessingBagTypeSummaryDTOs = new List<WhLotProcessingBagTypeSummaryDTO>();
                            WhLotProcessingBagTypeSummaryDTO wh = new WhLotProcessingBagTypeSummaryDTO();
                            wh.bagTypeId = 1;
                            wh.totalGrossWeight = lotdto.grossWieght;
                            wh.totalNetWeight = lotdto.netWeight;
                            wh.totalTareWeight = lotdto.tareWeight;
                            wh.whLotProcessingBagDataDTOs = new List<WhLotProcessingBagDataDTO>();
                            wh.numberOfBags = lotdto.numberOfBags;
                            // With standardWeight 80, 2 full bags and a half bag of 35,
                            // numberOfBags becomes 3 and the bags are "Bag 1" at 80, "Bag 2" at 80
                            // and "Bag 3" at 35.
                            for (int i = 0; i < lotdto.numberOfBags; i++)
                            {

                                WhLotProcessingBagDataDTO whDataDTO = new WhLotProcessingBagDataDTO();
                                whDataDTO.tareWeight = new double?(0);
                                whDataDTO.grossWeight = new double?(standardWeight==null?80:standardWeight.Value);
                                whDataDTO.netWeight = whDataDTO.grossWeight - whDataDTO.tareWeight;
                                whDataDTO.bagDisplayId = "Bag " + (i + 1);
                                whDataDTO.bagTypeId = 1;
                                // Only the last bag of the half-bag row is replaced by the half
                                // weight.
                                if (lotdto.ishalfBag && i == lotdto.numberOfBags - 1)
                                {
                                    whDataDTO.grossWeight = CalulateHalfWeight();
                                    whDataDTO.netWeight = whDataDTO.grossWeight - whDataDTO.tareWeight;

                                }
                                wh.whLotProcessingBagDataDTOs.Add(whDataDTO);
                            }
                            lotdto.whLotProcessingBagTypeSummaryDTOs.Add(wh);
                        }
                        // The standard weight is sent only when the source lot has a bag summary
                        // list.
                        if (refDto.wHLotProcessingBagTypeSummaryDTO != null)
                        {
                            splitLotDTO.standardWeight = standardWeight;
                        }
                        new SplitService().SplitLot(splitLotDTO, LotsSplitted);
                    }
                }
                else
                {
                    showProgress(false);
                    ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.invalid_lot_quantity));
                }
            };
        }

        /// <summary>
        /// Callback from SplitService. A non-null list counts as success even if it is empty.
        /// Otherwise error.message is shown, so error has to be set whenever the list is null.
        /// </summary>
        private void LotsSplitted(List<BlendingDINResponseDTO> warehouseDisplayDTOList, GarmeRo.Models.Error error)
        {

            if (warehouseDisplayDTOList != null)
            {
                showProgress(false);
                ((LandingPageActivity)containerActivity).SetWarehouseDisplayDTO(warehouseDisplayDTOList);
                // The success screen replaces the center frame, is tracked in
                // activeCenterFragments and goes on the back stack, so Back returns to this
                // screen.
                Fragment splitSuccessfulFragment = new SplitSuccessfulFragment();
                FragmentTransaction transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.content_frame_center, splitSuccessfulFragment);
                transaction.SetTransition(FragmentTransaction.TransitFragmentFade);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(splitSuccessfulFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
            else
            {
                showProgress(false);
                ErrorHelper.ShowShortToast(context, error.message);
            }
        }

        /// <summary>
        /// Valid only when the rows' bag counts, plus one for the half-bag row, equal the source
        /// lot's count. For example, a source of 10 bags with rows of 4 and 5, where the second
        /// holds the half bag, gives 4 + 5 + 1 = 10. Weights are not checked here.
        /// </summary>
        bool ValidateData()
        {
            int bagCount = 0;
            MergeSplitLotsDTO refDto = ((LandingPageActivity)containerActivity).splitDTO;
            foreach (SplittedLotDTO st in splittedItems)
            {
                bagCount += st.numberOfBags;
                if (st.ishalfBag)
                {
                    bagCount += 1;
                }

            }

            if (bagCount == refDto.numberOfBags)
            {
                return true;
            }
            else
            {
                return false;
            }

        }



        private void FindViews(View view)
        {
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recycler_view);
            proceedSplit = view.FindViewById<Button>(Resource.Id.proceed_Split);
            selectedLotName = view.FindViewById<TextView>(Resource.Id.selectedLotName);
            selectedBagsCount = view.FindViewById<TextView>(Resource.Id.selectedNoOfBags);
            selectedTotalWeight = view.FindViewById<TextView>(Resource.Id.selectedSplitWeight);
        }

        /// <summary>
        /// Called back by the presenter with the filled row list. standardWeight is fixed before
        /// the adapter is built, because the half weight passed to the adapter is computed once
        /// here from it.
        /// </summary>
        public void getRecyclerView(List<SplittedLotDTO> splittedItems)
        {
            newSplittedItems = splittedItems;
            refDto = ((LandingPageActivity)containerActivity).splitDTO;
            isProcurementLot = refDto.processingStageId == 2;
            if (!isProcurementLot)
            {
                // Other stages take the first source bag's gross weight. Any exception while
                // reading it, such as a missing list, falls back to 80. A null gross leaves
                // standardWeight null, which CalculateWeight later turns into 80.
                try
                {
                    standardWeight = refDto.wHLotProcessingBagTypeSummaryDTO[0].whLotProcessingBagDataDTOs[0].grossWeight;
                }catch(Exception e)
                {
                    standardWeight = new double?(80);
                }
            }
            else
            {
                // Stage 2 uses the average gross per bag, rounded to two decimals, so 805 over 10
                // bags gives 80.5.
                standardWeight = new double?(Math.Round(refDto.grossWeight / refDto.numberOfBags,2));
            }


            int netWeight = Convert.ToInt32(((LandingPageActivity)containerActivity).splitDTO.netWeight);
            int noOfBags = Convert.ToInt32(((LandingPageActivity)containerActivity).splitDTO.numberOfBags);



            mLayoutManager = new LinearLayoutManager(context);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new SelectedLotSplitRecyclerAdapter(context, newSplittedItems, splitNumber, this, CalulateHalfWeight());
            mRecyclerView.SetAdapter(mAdapter);
        }

        /// <summary>
        /// Fills the header with the source lot's display id, bag count and gross weight, so
        /// FindViews must have run first.
        /// </summary>
        public void setSelectedLotDetails()
        {
            MergeSplitLotsDTO refDto = ((LandingPageActivity)containerActivity).splitDTO;
            selectedLotName.Text = refDto.warehouseLotDisplayId.ToString();
            selectedBagsCount.Text = refDto.numberOfBags.ToString();
            selectedTotalWeight.Text = refDto.grossWeight.ToString();
        }

        /// <summary>
        /// Called from the presenter's OnLotSplitted. It navigates like a successful LotsSplitted
        /// but without the fade and without handing results to the activity.
        /// </summary>
        public void showSuccessfulSplit()
        {
            Fragment splitSuccessfulFragment = new SplitSuccessfulFragment();
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame_center, splitSuccessfulFragment);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(splitSuccessfulFragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }
        public void showErrorAlert()
        {

            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(context.Resources.GetString(Resource.String.error));
            alert.SetMessage(context.Resources.GetString(Resource.String.invalid_lot_quantity));
            alert.SetPositiveButton(context.Resources.GetString(Resource.String.okay_text), (senderAlert, args) =>
            {
                alert.Dispose();
            });

            alert.Create().Show();
        }

        public void showUnsuccessfulSplit()
        {
            Toast.MakeText(context, context.Resources.GetString(Resource.String.NetWeightVariationErrorMessage), ToastLength.Short).Show();
        }

        /// <summary>
        /// Opens a non-cancelable dialog only when none is open. Any other call while one is open
        /// dismisses it and clears the field, so show and hide calls have to alternate.
        /// </summary>
        public void showProgress(bool show)
        {
            if (show == true && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(Context, "", context.Resources.GetString(Resource.String.loadingText), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }

        public void showExceptionThrownMessage(Exception e)
        {
            global::Android.Widget.Toast.MakeText(context, context.Resources.GetString(Resource.String.error) + e, ToastLength.Long).Show();
        }

        /// <summary>
        /// Listener callback for an edit to one row. Only one row can hold the half bag, so
        /// checking it on a row clears it on every other row and resets their gross to bags times
        /// standard weight.
        /// </summary>
        public void OnValuesChanged(TextView bags, TextView weight, RadioButton halfbag, int numberOfBags, int position)
        {
            if (halfbag.Checked)
            {
                for (int i = 0; i < newSplittedItems.Count; i++)
                {
                    if ((newSplittedItems[i].ishalfBag) && (position != i))
                    {
                        previousPosition = i;
                        newSplittedItems[i].ishalfBag = false;
                        newSplittedItems[i].grossWieght = CalculateWeight(newSplittedItems[i].numberOfBags);
                        mAdapter.NotifyDataSetChanged();
                    }
                }
            }

            // Marks the edited row as the half-bag row and clears the flag on all the others.
            if (halfbag.Checked)
            {
                for (int i = 0; i < newSplittedItems.Count; i++)
                {
                    if (i == position)
                    {
                        newSplittedItems[i].ishalfBag = true;
                    }
                    else
                    {
                        if ((newSplittedItems[i].ishalfBag) && (newSplittedItems[i].numberOfBags != 0))
                        {
                            newSplittedItems[i].numberOfBags--;
                        }
                        newSplittedItems[i].ishalfBag = false;
                    }
                }
            }

            // With standardWeight 80 and a half weight of 35, 3 bags with the box checked gives
            // 240 + 35 = 275, and unchecked gives 240.
            if (halfbag.Checked)
            {
                newSplittedItems[position].grossWieght = CalculateWeight(numberOfBags) + CalulateHalfWeight(); ;
                newSplittedItems[position].numberOfBags = numberOfBags;
            }
            else
            {
                newSplittedItems[position].numberOfBags = numberOfBags;
                newSplittedItems[position].grossWieght = CalculateWeight(numberOfBags);
            }
            // Hands the list back to the adapter and updates only the edited row's text views
            // directly, without redrawing the whole list.
            mAdapter.lotToSplit = newSplittedItems;
            bags.Text = newSplittedItems[position].numberOfBags.ToString();
            weight.Text = newSplittedItems[position].grossWieght.ToString();
        }


        void RunnableItem()
        {
            mAdapter.NotifyDataSetChanged();
        }


        /// <summary>
        /// Full-bag weight for i bags, so 3 bags at 80 give 240. A null standardWeight is replaced
        /// by 80 and the replacement is kept.
        /// </summary>
        public double CalculateWeight(int i)
        {
            standardWeight = standardWeight == null ? 80 : standardWeight;
            return i * standardWeight.Value;
        }

        /// <summary>
        /// Weight of the partial bag, taken from how far the source gross falls short of full bags.
        /// With standard 80, 10 bags and a gross of 755, 800 &gt; 755, so the result is 755 − 9 ×
        /// 80 = 35. A gross of 800 or more gives 0, and a larger shortfall such as gross 700 (−20)
        /// is clamped to 0. It reads the refDto field, so getRecyclerView must have run.
        /// </summary>
        public double CalulateHalfWeight()
        {
            standardWeight = standardWeight == null ? 80 : standardWeight;
            double val = 0;

            double total = standardWeight.Value * refDto.numberOfBags;
            if (total > refDto.grossWeight)
            {
                val = refDto.grossWeight - (standardWeight.Value * (refDto.numberOfBags - 1));
            }
            return val < 0 ? 0 : val;
        }
    }
}
