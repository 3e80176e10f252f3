/*
 * Shows a summary of one or more selected lots and offers the next processing step for them.
 * OnCreateView inflates the layout, builds processViewMap from stage ids to buttons, fills the
 * lot, bag, weight and grade fields as comma lists, colours the buttons and then wires their
 * clicks. Processing buttons push a CommonDINFragment for the chosen stage. The dispatch button
 * either goes straight to DispatchEditFragment or first merges several lots through MergeService
 * and continues in OnLotsMerged. Every navigation replaces the dataContent container, and all but
 * lot management are recorded in the LandingPageActivity's activeCenterFragments.
 */
namespace GarmeRo.Android.Views.DoSomethingElse
{
    using System;
    using System.Collections.Generic;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;
    using Core = GarmeRo;
    using GarmeRo.Android.Views.Dispatch.DispatchEdit;
    using GarmeRo.Android.Views.GenericProcessing.CommonDIN;
    using GarmeRo.Android.Views.MergeLot.MergeOrSplitSelection;
    using GarmeRo.Helpers;
    using GarmeRo.Models.MergeLot;
    using GarmeRo.ServiceImpl;
    using System.Linq;
    using GarmeRo.Utils;
    using GarmeRo.Models.Master;
    using GarmeRo.Android.Views.Landing.LandingPage;
    using Fragment = global::Android.Support.V4.App.Fragment;
    using FragmentTransaction = global::Android.Support.V4.App.FragmentTransaction;

    /// <summary>
    /// Lifecycle order matters: the lots come in through the constructor, the context is set in
    /// OnCreate and the host activity in OnAttach, and all of them must be in place before
    /// OnCreateView builds the screen.
    /// </summary>
    public class DoAnythingFragment : global::Android.Support.V4.App.Fragment
    {

        Context context;
        /// <summary>
        /// Every navigation path casts this to LandingPageActivity with as, so under any other host
        /// the cast yields null.
        /// </summary>
        Activity containerActivity;
        TextView lotNumber, date, bagsInfo, weightInfo, gradeInfo;
        Button dryingButton, hullingButton, sortingButton, blendingButton, pfwButton, dispatchButton, lotManagementButton;
        private View view;
        /// <summary>
        /// Replaced by the constructor argument. Index 0 is read in OnCreateView and
        /// suggestNextProcess, so the list needs at least one lot.
        /// </summary>
        List<GarmeRo.Models.Quality.ActiveLotDTO> selectedLots = new List<GarmeRo.Models.Quality.ActiveLotDTO>();
        /// <summary>
        /// Maps a processing stage id to its button. It is filled in FindViews and read in
        /// suggestNextProcess, and the lot management button is not in it.
        /// </summary>
        Dictionary<int, Button> processViewMap;
        private ProgressDialog mDialogLoading;
        /// <summary>
        /// True when the selected lots do not all share one cropProduceStageId; it is set once in
        /// OnCreateView.
        /// </summary>
        bool isMultipleGrades = false;
        /// <summary>
        /// Read once when the fragment is constructed. Only the first element's
        /// processingCropProduceStageDTO list is used, as the table of stage transitions.
        /// </summary>
        List<CacheDTO> cacheDTOList = UserUtils.CacheData();

        public DoAnythingFragment(List<GarmeRo.Models.Quality.ActiveLotDTO> lotsForProcess) : base()
        {
            selectedLots = lotsForProcess;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.context = this.Activity;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            this.containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                     Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.DoAnythingLayout, container, false);
            FindViews(view);
            // The first lot's grade is the reference, and any lot that differs sets
            // isMultipleGrades. For example, grades 3, 3, 5 stop the loop at the third lot.
            int gradeOfSelectedLot = (int)selectedLots[0].cropProduceStageId;
            foreach (var item in selectedLots)
            {
                if (gradeOfSelectedLot != item.cropProduceStageId)
                {
                    isMultipleGrades = true;
                    break;
                }
            }
            // FindViews must run first because the fill, colour and event steps all use the fields
            // and the map it sets up.
            populateOtherFields();
            suggestNextProcess();
            HandleEvents();
            return view;
        }

        private void suggestNextProcess()
        {
            // With mixed grades only the blending button is enabled and highlighted, and every
            // other mapped button is greyed and disabled.
            if (isMultipleGrades)
            {
                foreach (KeyValuePair<int, Button> entry in processViewMap)
                {
                    var processKey = entry.Key;
                    var button = entry.Value;
                    if (processKey == ProcessingStageIdMapping.BLENDING)
                    {
                        button.SetBackgroundDrawable(context.GetDrawable(Resource.Drawable.round_button_color));
                        button.Enabled = true;
                    }
                    else
                    {
                        button.SetBackgroundDrawable(context.GetDrawable(Resource.Drawable.round_button_disabled));
                        button.Enabled = false;
                    }
                }
                return;
            }
            // With a single grade, every mapped button gets the disabled drawable but stays
            // clickable, and the loop below then highlights at most one suggested button.
            foreach (KeyValuePair<int, Button> entry in processViewMap)
            {
                var button = entry.Value;
                button.SetBackgroundDrawable(context.GetDrawable(Resource.Drawable.round_button_disabled));
                button.Enabled = true;
            }
            int currentProcess = (int)selectedLots[0].processingStageId;
            int currentCrop = (int)selectedLots[0].cropProduceStageId;
            
            // The first transition whose in stage and in grade both match wins and ends the
            // method. For example, lots at stage 2 and grade 3, with an entry of in 2/3 and out 4,
            // highlight the button stored under 4. That out stage must be a key of processViewMap
            // or the indexer throws KeyNotFoundException, and with no match nothing is
            // highlighted.
            foreach (ProcessingCropProduceStageDTO processingCropProduceStage in cacheDTOList[0].processingCropProduceStageDTO)
            {
                if(currentProcess == processingCropProduceStage.inProcessingStageId && currentCrop == processingCropProduceStage.inCropProduceStageId)
                {
                    processViewMap[(int)processingCropProduceStage.outProcessingStageId].SetBackgroundDrawable(context.GetDrawable(Resource.Drawable.round_button_color));
                    return;
                }
            }
        }

        /// <summary>
        /// Stores the root, looks up the widgets and builds processViewMap. It also stamps the date
        /// field with today's UTC date in day-month-year form without leading zeros.
        /// </summary>
        private void FindViews(View view)
        {
            this.view = view;
            lotNumber = view.FindViewById<TextView>(Resource.Id.lotNumber);
            date = view.FindViewById<TextView>(Resource.Id.date_1);
            date.Text = DateTime.UtcNow.ToString("d-M-yyyy");

            dryingButton = view.FindViewById<Button>(Resource.Id.dryingButton);
            hullingButton = view.FindViewById<Button>(Resource.Id.hullingButton);
            sortingButton = view.FindViewById<Button>(Resource.Id.sortingButton);
            pfwButton = view.FindViewById<Button>(Resource.Id.pfwButton);
            blendingButton = view.FindViewById<Button>(Resource.Id.blendingButton);
            dispatchButton = view.FindViewById<Button>(Resource.Id.dispatchButton);
            lotManagementButton = view.FindViewById<Button>(Resource.Id.lotManagementButton);
            bagsInfo = view.FindViewById<TextView>(Resource.Id.bagsInfo);
            weightInfo = view.FindViewById<TextView>(Resource.Id.weightInfo);
            gradeInfo = view.FindViewById<TextView>(Resource.Id.gradeInfo);
            processViewMap = new Dictionary<int, Button>();
            processViewMap.Add(ProcessingStageIdMapping.DRYING, dryingButton);
            processViewMap.Add(ProcessingStageIdMapping.HULLING, hullingButton);
            processViewMap.Add(ProcessingStageIdMapping.SORTING, sortingButton);
            processViewMap.Add(ProcessingStageIdMapping.BLENDING, blendingButton);
            // The dispatch button is keyed by the literal 7 rather than a named stage id, so a
            // transition whose out stage is 7 highlights dispatch.
            processViewMap.Add(7, dispatchButton);
            processViewMap.Add(ProcessingStageIdMapping.PFW, pfwButton);
        }

        /// <summary>
        /// Shows the lots as comma lists in selection order and each grade name once, in order of
        /// first appearance. For example, lot A1 (10 bags, 600 weight, grade G) and lot A2 (5 bags,
        /// 300 weight, grade G) give A1,A2 and 10,5 and 600,300 and G.
        /// </summary>
        private void populateOtherFields()
        {
            List<String> cropProduceStageList = new List<String>();
            String lotId = "";
            String bagCounts = "";
            String weights = "";
            String gradeNames = "";

            for (int lot = 0; lot < selectedLots.Count; lot++)
            {
                lotId += selectedLots[lot].warehouseLotDisplayId;
                bagCounts += selectedLots[lot].numberOfBags.ToString();
                weights += selectedLots[lot].totalWeight.ToString();
                if (!cropProduceStageList.Contains(selectedLots[lot].cropProduceStageName))
                {
                    cropProduceStageList.Add(selectedLots[lot].cropProduceStageName);
                }
                // A comma follows every lot but the last, so the lists have no trailing separator.
                if (lot < selectedLots.Count - 1)
                {
                    lotId += ",";
                    bagCounts += ",";
                    weights += ",";
                }
            }

            for (int stage = 0; stage < cropProduceStageList.Count; stage++)
            {
                gradeNames += cropProduceStageList[stage].ToString();
                if (cropProduceStageList.Count - 1 == stage)
                    gradeNames = gradeNames + "";
                else
                    gradeNames += ",";
            }

            lotNumber.Text = lotId;
            bagsInfo.Text = bagCounts;
            weightInfo.Text = weights;
            gradeInfo.Text = gradeNames;
        }

        /// <summary>
        /// Each stage button opens a CommonDINFragment for its stage with the same selectedLots
        /// list, replaces dataContent, records the fragment on the host activity and adds the step
        /// to the back stack so Back returns here.
        /// </summary>
        private void HandleEvents()
        {
            dryingButton.Click += delegate
            {
                Fragment dryingIndexFragment = new CommonDINFragment(selectedLots, ProcessingStageIdMapping.DRYING);
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, dryingIndexFragment);
                (this.containerActivity as LandingPageActivity).activeCenterFragments.Add(dryingIndexFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();

            };

            hullingButton.Click += delegate
            {
                Fragment hullingIndexFragment = new CommonDINFragment(selectedLots, ProcessingStageIdMapping.HULLING);
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, hullingIndexFragment);
                (this.containerActivity as LandingPageActivity).activeCenterFragments.Add(hullingIndexFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();

            };

            sortingButton.Click += delegate
            {
                Fragment sortingIndexFragment = new CommonDINFragment(selectedLots, ProcessingStageIdMapping.SORTING);
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, sortingIndexFragment);
                (this.containerActivity as LandingPageActivity).activeCenterFragments.Add(sortingIndexFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();

            };

            blendingButton.Click += delegate
            {
                Fragment blendIndexFragment = new CommonDINFragment(selectedLots, ProcessingStageIdMapping.BLENDING);
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, blendIndexFragment);
                (this.containerActivity as LandingPageActivity).activeCenterFragments.Add(blendIndexFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            };

            pfwButton.Click += delegate
            {
                Fragment pfwIndexFragment = new CommonDINFragment(selectedLots, ProcessingStageIdMapping.PFW);
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, pfwIndexFragment);
                (this.containerActivity as LandingPageActivity).activeCenterFragments.Add(pfwIndexFragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            };

            dispatchButton.Click += delegate
            {
                // One lot goes straight to dispatch using its latest status, while several lots
                // must first be merged into one. With no lots the click does nothing.
                if (selectedLots.Count == 1)
                {
                    NavigateDispatch(selectedLots[0].latestLotStatus);
                    return;
                }
                else if (selectedLots.Count > 1)
                {
                    List<WarehouseDisplayDTO> wareHouseDisplayIdDTOList = new List<WarehouseDisplayDTO>();
                    foreach (GarmeRo.Models.Quality.ActiveLotDTO activeLotDTO in selectedLots)
                    {
                        WarehouseDisplayDTO warehouseDisplayIdDTO = new WarehouseDisplayDTO();
                        warehouseDisplayIdDTO.warehouseLotDisplayId = activeLotDTO.warehouseLotDisplayId;
                        wareHouseDisplayIdDTOList.Add(warehouseDisplayIdDTO);
                    }

                    global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(this.context);
                    alert.SetTitle(this.context.Resources.GetString(Resource.String.dispatch));
                    alert.SetMessage(this.context.Resources.GetString(Resource.String.mergeOperation));
                    // On Yes, the merged lot takes the first selected lot's display id and the
                    // current user's warehouse id, and the result arrives in OnLotsMerged.
                    alert.SetPositiveButton(this.context.Resources.GetString(Resource.String.yes), (senderAlert, args) =>
                    {
                        MergeLotDTO request = new MergeLotDTO();
                        request.warehouseId = (long)UserUtils.UserDetails().warehouseId;
                        request.warehouseDisplayDTOs = wareHouseDisplayIdDTOList;
                        request.newLotDisplayId = wareHouseDisplayIdDTOList[0].warehouseLotDisplayId;
                        MergeService mergeService = new MergeService();
                        mergeService.MergeLot("", request, OnLotsMerged);
                        return;
                    });

                    alert.SetNegativeButton(this.context.Resources.GetString(Resource.String.cancelText), (senderAlert, args) =>
                    {
                        return;
                    });
                    Dialog dialog = alert.Create();
                    dialog.Show();
                }
            };

            // Removes this fragment and opens MethodSelectionFragment, and unlike the other paths
            // it does not add to activeCenterFragments.
            lotManagementButton.Click += delegate
            {
                Fragment manageInventory = new MethodSelectionFragment();
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Remove(this);
                transaction.Replace(Resource.Id.dataContent, manageInventory);
                transaction.AddToBackStack(null);
                transaction.Commit();
            };
        }

        /// <summary>
        /// A returned lot status continues to dispatch, while a null status shows the merge error
        /// toast and leaves the screen as it is.
        /// </summary>
        void OnLotsMerged(Core.Models.LatestLotStatus newWHLotDisplayIDDTO, Object error)
        {
            if (newWHLotDisplayIDDTO != null)
            {
                NavigateDispatch(newWHLotDisplayIDDTO);
                return;
            }
            else
            {
                Toast.MakeText(context, this.context.Resources.GetString(Resource.String.mergeError), ToastLength.Short).Show();
                return;
            }
                
              
        }



        /// <summary>
        /// Copies the lot's display id, ICO number, bags, weight, area ids and the whole status
        /// into the activity's dispatch lot. noOfBags and grossWeight are read with .Value, so both
        /// must hold a value or InvalidOperationException is thrown, and a null status does
        /// nothing.
        /// </summary>
        public void NavigateDispatch(Core.Models.LatestLotStatus dto)
        {
            if (dto != null)
            {
                (this.containerActivity as LandingPageActivity).getDispatchLot().warehouseLotDisplayId = dto.warehouseLotDisplayId;
                (this.containerActivity as LandingPageActivity).getDispatchLot().icoNumber = dto.iconumber;
                (this.containerActivity as LandingPageActivity).getDispatchLot().bags = dto.noOfBags.Value;
                (this.containerActivity as LandingPageActivity).getDispatchLot().weight = dto.grossWeight.Value;
                (this.containerActivity as LandingPageActivity).getDispatchLot().warehouseAreaId = dto.warehouseAreaId;
                (this.containerActivity as LandingPageActivity).getDispatchLot().warehouseSubAreaId = dto.warehouseSubAreaId;
                (this.containerActivity as LandingPageActivity).getDispatchLot().latestLotSatus = dto;
                // Closes any loading dialog still open before leaving the screen.
                showProgress(false);

                Fragment dispatch = new DispatchEditFragment();
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                // This fragment is removed as well as replaced, and the dispatch screen is
                // recorded and put on the back stack.
                transaction.Remove(this);
                transaction.Replace(Resource.Id.dataContent, dispatch);
                (this.containerActivity as LandingPageActivity).activeCenterFragments.Add(dispatch);
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Opens a non-cancelable loading dialog only when show is true and none is open. Any other
        /// call made while a dialog is open dismisses it, so calling show(true) twice opens the
        /// dialog and then closes it. Clearing the field lets the next show create a new dialog.
        /// </summary>
        public void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(this.context, "", this.context.Resources.GetString(Resource.String.progressBarMessage), true);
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
