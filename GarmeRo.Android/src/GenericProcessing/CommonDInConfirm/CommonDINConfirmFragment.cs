/*
 * Confirms a blending DIN for the lots the user picked, either whole lots or partial ones.
 * CommonDINConfirmFragment shows totals for the selection and lists the partial lots with what
 * remains of each. On Confirm it passes the lots to CommonDINConfirmPresenter, which builds one
 * BlendingDINDTO per lot and sends the list through BlendingProcessingService. The service's
 * callback sends success, error or exception back through IView. On success the first response is
 * stored on LandingPageActivity, and CommonDINSuccessFragment opens to read it.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Support.V7.Widget;
using GarmeRo.Android.Views.Landing.Utilities.CustomViews;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Service.Warehouse;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;
using GarmeRo.Models.Blending;
using GarmeRo.Android.Views.GenericProcessing.CommonDIN;
using GarmeRo.Android.Views.Landing.LandingPage;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDInConfirm
{
    /// <summary>
    /// Turns the selected lots into save requests and routes the service result back to the IView,
    /// showing a progress dialog while the save runs.
    /// </summary>
    public class CommonDINConfirmPresenter
    {
        Context context;
        IView view;
        BlendingProcessingService blendingProcessingService;
        List<BlendingDINDTO> blendingDINDTOList;
        /// <summary>
        /// The processing stage id is given once at construction and written into every DTO this
        /// presenter builds.
        /// </summary>
        int processingStageId;

        public CommonDINConfirmPresenter(Context context, IView view, int processingStageId)
        {
            this.context = context;
            this.view = view;
            this.processingStageId = processingStageId;
            blendingProcessingService = new BlendingProcessingService();
        }

        /// <summary>
        /// Each request starts as a copy of the lot's latest status and is then changed for partial
        /// lots. The progress dialog opened here is closed in BlendingSaved.
        /// </summary>
        internal void SaveBlendingDIN(List<ActiveLotDTO> activeLotDTOs)
        {
            view.showProgress(true);
            blendingDINDTOList = new List<BlendingDINDTO>();
            for(int i = 0; i<activeLotDTOs.Count; i++)
            {
                BlendingDINDTO blendingDIN = new BlendingDINDTO();
                blendingDIN.cropProduceStageId = activeLotDTOs[i].cropProduceStageId;
                // Every record is sent with the inward data direction and the logged-in user's
                // warehouse.
                blendingDIN.dataDirection = HttpUtils.Constants.DATA_DIRECTION_IN;
                blendingDIN.warehouseId = UserUtils.UserDetails().warehouseId;
                blendingDIN.warehouseLotDisplayId = activeLotDTOs[i].warehouseLotDisplayId;
                blendingDIN.qualityId = activeLotDTOs[i].qualityId;
                blendingDIN.processingStageId = processingStageId;
                blendingDIN.grossWeight = activeLotDTOs[i].latestLotStatus.grossWeight; //Lot wise gross weight
                blendingDIN.lastProcessingDate = activeLotDTOs[i].latestLotStatus.lastProcessingDate;
                blendingDIN.netWeight = activeLotDTOs[i].latestLotStatus.netWeight;
                blendingDIN.numberOfBags = activeLotDTOs[i].numberOfBags; //Lot wise number of bags
                blendingDIN.numberOfSelectedBags = 0;
                blendingDIN.tareWeight = activeLotDTOs[i].latestLotStatus.tareWeight;
                blendingDIN.warehouseAreaId = activeLotDTOs[i].latestLotStatus.warehouseAreaId;
                blendingDIN.warehouseSubAreaId = activeLotDTOs[i].latestLotStatus.warehouseSubAreaId;
                blendingDIN.whLotProcessingBagTypeSummaryDTOs = activeLotDTOs[i].latestLotStatus.whLotProcessingBagTypeSummaryDTOs;
                blendingDIN.whQualityParameters = activeLotDTOs[i].latestLotStatus.wHQualityParameterDTO;
                blendingDIN.assigneeLotDisplayId = activeLotDTOs[i].latestLotStatus.assignedToLotDisplayId;
                blendingDIN.certificationTypeId = activeLotDTOs[i].latestLotStatus.certificationTypeId;
                blendingDIN.cropProduceStageId = activeLotDTOs[i].cropProduceStageId;
                blendingDIN.standardWeight = activeLotDTOs[i].standardWeight;

                // A blend-all lot sends all of its bags with its latest gross, net and tare
                // weights unchanged.
                if (activeLotDTOs[i].isBlendAll)
                {
                    blendingDIN.numberOfSelectedBags = activeLotDTOs[i].numberOfBags;
                }
                else
                {
                    // A partial lot sends the selected bags and weight, with tare 0 and net equal
                    // to gross. For example, a selection of 120.5 kg is sent as gross 120.5 and
                    // net 120.5. The first bag-type summary, if there is one, gets the same three
                    // totals.
                    blendingDIN.numberOfSelectedBags = activeLotDTOs[i].numberOfBagsSelected;
                    blendingDIN.grossWeight = activeLotDTOs[i].selectedWeight;
                    double tareWeight = 0;
                    double netWeight = blendingDIN.grossWeight.Value - tareWeight;
                    blendingDIN.netWeight = netWeight;
                    blendingDIN.tareWeight = tareWeight;
                    if (blendingDIN.whLotProcessingBagTypeSummaryDTOs != null && blendingDIN.whLotProcessingBagTypeSummaryDTOs.Count > 0)
                    {
                        blendingDIN.whLotProcessingBagTypeSummaryDTOs[0].totalGrossWeight = blendingDIN.grossWeight;
                        blendingDIN.whLotProcessingBagTypeSummaryDTOs[0].totalNetWeight = netWeight;
                        blendingDIN.whLotProcessingBagTypeSummaryDTOs[0].totalTareWeight = tareWeight;
                    }
                }
                blendingDINDTOList.Add(blendingDIN); 
            }
            // BlendingSaved is passed as the completion callback.
            blendingProcessingService.SaveBlendingDINLot(blendingDINDTOList, BlendingSaved);
        }

        void BlendingSaved(List<BlendingDINResponseDTO> lotProcessingResponseDTO, GarmeRo.Models.Error error, System.Exception exception)
        {
            // If both error and exception are null, the save succeeded. If both are set, the error
            // is shown and the exception is ignored. Progress is hidden after any of the three
            // outcomes.
            if (error == null && exception == null)  
            {
                view.ShowSuccess(true, lotProcessingResponseDTO);
            }
            else if (error != null)
            {
                view.ShowWHLotError(error);
            }
            else if (exception != null)
            {
                view.ShowWHLotException(exception);
            }
            view.showProgress(false);
        }
    }

    /// <summary>
    /// Screen that shows the pending blend and starts the save. It implements IView so the
    /// presenter can call back into it.
    /// </summary>
    public class CommonDINConfirmFragment : global::Android.Support.V4.App.Fragment, IView
    {
        Context context;
        global::Android.App.Activity containerActivity;
        CommonDINConfirmPresenter presenter;
        TextView lot_number;
        TextView confirmProcessText, dateText, weightToProcess, numOfBags, netWeight, grossWeight, txtTareWeight;
        ImageView imgEdit;
        Button btnConfirm;
        ProgressDialog mDialogLoading;
        int processingStageId;
        RecyclerView lotList;
        CommonDINConfirmAdapter adapter;
        RecyclerView.LayoutManager mLayoutManager;
        LinearLayout ltRetained;
        /// <summary>
        /// The constructor assigns the caller's list itself, so later changes to that list show
        /// here too.
        /// </summary>
        List<ActiveLotDTO> selectedLots = new List<ActiveLotDTO>();
        /// <summary>
        /// Lots only part of which are being blended. PopulateData fills this list and the adapter
        /// displays it.
        /// </summary>
        List<ActiveLotDTO> partialLots = new List<ActiveLotDTO>();
        public CommonDINConfirmFragment(List<ActiveLotDTO> lotsForProcess, int processingStageId)
        {
            selectedLots = lotsForProcess;
            this.processingStageId = processingStageId;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = this.Activity;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.CommonDINProcessingConfirmLayout, container, false);
            // The presenter gets the context set in OnCreate, and that context is later used for
            // its dialogs.
            presenter = new CommonDINConfirmPresenter(context, this, processingStageId);
            FindViews(v);
            PopulateData();
            HandleEvents();
            return v;
        }

        private void HandleEvents()
        {
            // Every tap starts a new save of the same selection.
            btnConfirm.Click += delegate
            {
                presenter.SaveBlendingDIN(selectedLots);
            };
        }

        private void FindViews(View view)
        {
            confirmProcessText = view.FindViewById<TextView>(Resource.Id.confirmProcessText);
            dateText = view.FindViewById<TextView>(Resource.Id.dateText);
            weightToProcess = view.FindViewById<TextView>(Resource.Id.weightToProcess);
            numOfBags = view.FindViewById<TextView>(Resource.Id.numOfBags);
            imgEdit = view.FindViewById<ImageView>(Resource.Id.editInfo);
            btnConfirm = view.FindViewById<Button>(Resource.Id.btnConfirm);
            netWeight = view.FindViewById<TextView>(Resource.Id.netWeight);
            grossWeight = view.FindViewById<TextView>(Resource.Id.grossWeight);
            txtTareWeight = view.FindViewById<TextView>(Resource.Id.txtTareWeight);
            lotList = view.FindViewById<RecyclerView>(Resource.Id.lotList);
            lot_number = view.FindViewById<TextView>(Resource.Id.lot_number);
            ltRetained = view.FindViewById<LinearLayout>(Resource.Id.ltRetained);
            // The retained section starts hidden, and PopulateData shows it only when there are
            // partial lots.
            ltRetained.Visibility = ViewStates.Gone;
        }

        private void PopulateData()
        {
            // The title uses the first cached processing stage whose id matches. If none matches,
            // the title keeps its layout text.
            foreach (ProcessingStageDTO processingStage in UserUtils.CacheData()[0].processingStageDTO)
            {
                if (processingStage.processingStageId == processingStageId)
                {
                    confirmProcessText.Text = "CONFIRM " + processingStage.processingStageName;
                    break;
                }
            }

            // A single lot id is shown only for exactly one lot blended in full. Any other
            // selection shows the multiple-lots text.
            if (selectedLots.Count == 1)
            {
                if (selectedLots[0].isBlendAll)
                {
                    lot_number.Text = selectedLots[0].warehouseLotDisplayId;
                }
                else
                {
                    lot_number.Text = context.Resources.GetString(Resource.String.multiple_lots);
                }
            }
            else
            {
                lot_number.Text = context.Resources.GetString(Resource.String.multiple_lots);
            }

            int noOfBags = 0;
            double totalWieght = 0;
            // The list is cleared first because PopulateData runs again each time the view is
            // recreated.
            partialLots.Clear();
            for(int i = 0; i < selectedLots.Count; i++)
            {
                // A lot counts as full when it is blend-all or its selected weight equals its
                // latest gross weight. For example, a 500 kg lot with 500 selected adds all its
                // bags and 500 kg. With 200 selected it adds its selected bags and 200 kg and is
                // listed as partial.
                if (selectedLots[i].isBlendAll || selectedLots[i].latestLotStatus.grossWeight.Value == selectedLots[i].selectedWeight)
                {
                    noOfBags += selectedLots[i].numberOfBags.Value;
                    totalWieght += selectedLots[i].latestLotStatus.grossWeight.Value;
                }
                else
                {
                    partialLots.Add(selectedLots[i]);
                    noOfBags += selectedLots[i].numberOfBagsSelected.Value;
                    totalWieght += selectedLots[i].selectedWeight;
                }
            }
            // The bag type comes from the first lot's first bag-type summary, so the selection
            // must be non-empty and that summary must exist.
            int bagTypeId = selectedLots[0].latestLotStatus.whLotProcessingBagTypeSummaryDTOs[0].bagTypeId.Value;
            double adjustWeight = 0;
            // There is no break here, so the last cached bag type with a matching id sets the
            // weight. If none matches, the adjustment stays 0 and net equals gross.
            foreach (BagTypeDTO bagType in UserUtils.CacheData()[0].bagTypeDTOs)
            {
                if (bagType.bagTypeId == bagTypeId)
                {
                    adjustWeight = bagType.adjustWeight.Value;
                }
            }
            weightToProcess.Text = totalWieght + "Kg";
            numOfBags.Text = noOfBags.ToString();
            dateText.Text = DateTime.Now.ToString();
            // Tare is bags times the per-bag adjustment, and net is the total minus tare. For
            // example, 10 bags at 0.5 with 500 kg gives a tare of 5 Kg and a net of 495 Kg.
            netWeight.Text = ((totalWieght - noOfBags * adjustWeight) + " Kg");
            txtTareWeight.Text = ((noOfBags * adjustWeight) + " Kg");
            grossWeight.Text = (totalWieght + " Kg");
            if (partialLots.Count > 0)
                ltRetained.Visibility = ViewStates.Visible;
            else
                ltRetained.Visibility = ViewStates.Gone;

            // Only partial lots are listed, each with what will remain after the blend.
            adapter = new CommonDINConfirmAdapter(partialLots, context);
            mLayoutManager = new LinearLayoutManager(context);
            lotList.AddItemDecoration((new Landing.Utilities.CustomViews.DividerItemDecoration(context)));
            lotList.SetLayoutManager(mLayoutManager);
            lotList.SetAdapter(adapter);
        }

        /// <summary>
        /// The presenter calls this only with v true. Confirming stores the first response on
        /// LandingPageActivity for CommonDINSuccessFragment, so the list must have at least one
        /// entry.
        /// </summary>
        public void ShowSuccess(bool v, List<BlendingDINResponseDTO> blendingDINResponseDTO)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            AlertDialog dialog = alert.Create();

            dialog.SetTitle(context.Resources.GetString(Resource.String.confirm_success_title));
            // On success, the message reuses the success title text.
            dialog.SetMessage(v ? context.Resources.GetString(Resource.String.confirm_success_title) : context.Resources.GetString(Resource.String.confirm_failed_title));
            dialog.SetButton(context.Resources.GetString(Resource.String.alert_ok), (s, ev) =>
            {
                if(v)
                {
                    dialog.Cancel();
                    ((LandingPageActivity)containerActivity).SetBlendingDINResponseDTO(blendingDINResponseDTO[0]);
                    var fragment = new CommonDINSuccessFragment();
                    var ft = FragmentManager.BeginTransaction();
                    ft.Replace(Resource.Id.fragment_place, fragment);
                    ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                    ft.AddToBackStack(null);
                    ft.Commit();
                }
            });
            dialog.Show();
        }

        public void ShowWHLotError(GarmeRo.Models.Error error)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            AlertDialog dialog = alert.Create();

            dialog.SetTitle(context.Resources.GetString(Resource.String.confirm_failed_title));
            // Shows the message text carried by the error model.
            dialog.SetMessage(error.message);
            dialog.SetButton(context.Resources.GetString(Resource.String.alert_ok), (s, ev) =>
            {
                dialog.Cancel();
            });
            dialog.Show();
        }

        public void ShowWHLotException(System.Exception exception)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            AlertDialog dialog = alert.Create();

            dialog.SetTitle(context.Resources.GetString(Resource.String.confirm_failed_title));
            // Shows the exception's full ToString text, including its type and stack trace.
            dialog.SetMessage(exception.ToString());
            dialog.SetButton(context.Resources.GetString(Resource.String.alert_ok), (s, ev) =>
            {
                dialog.Cancel();
            });
            dialog.Show();
        }

        /// <summary>
        /// A dialog is created only when show is true and none is open. Every other call dismisses
        /// and clears the open dialog, so the next show creates a fresh one.
        /// </summary>
        public void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.saving_details), true);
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

    /// <summary>
    /// Binds each partial lot to a row showing its id, grade and remaining bags and weight.
    /// </summary>
    public class CommonDINConfirmAdapter : RecyclerView.Adapter
    {
        Context context;
        List<ActiveLotDTO> lotsForProcess = new List<ActiveLotDTO>();
        public CommonDINConfirmAdapter(List<ActiveLotDTO> lotsForProcess, Context context)
        {
            this.lotsForProcess = lotsForProcess;
            this.context = context;
        }

        public override int ItemCount
        {
            get
            {
                return lotsForProcess.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            MyView view = holder as MyView;
            view.lotNumber.Text = lotsForProcess[position].warehouseLotDisplayId;
            view.gradeTxt.Text = lotsForProcess[position].cropProduceStageName;
            // The remaining weight is the latest gross weight minus the weight selected for
            // blending.
            double remainedKgs = lotsForProcess[position].latestLotStatus.grossWeight.Value - lotsForProcess[position].selectedWeight;
            // Remaining bags are rounded up to whole standard-weight bags. For example, 500 − 320
            // leaves 180 kg, and at 50 kg per bag 3.6 becomes 4.
            int remainedBags = (int)Math.Ceiling(remainedKgs / lotsForProcess[position].standardWeight.Value);
            view.bagsInfo.Text = remainedBags.ToString();
            // The remaining weight is shown rounded to two decimal places.
            view.weightInfo.Text = Math.Round(remainedKgs,2).ToString();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                   Inflate(Resource.Layout.cardlayout_lot_selectsku, parent, false);

            return new MyView(itemView, this);
        }
    }

    /// <summary>
    /// Row holder that caches the four text views OnBindViewHolder fills.
    /// </summary>
    public class MyView : RecyclerView.ViewHolder
    {
        public TextView lotNumber;
        public TextView bagsInfo, weightInfo, gradeTxt;
        public MyView(View view, CommonDINConfirmAdapter adapter) : base(view)
        {
            lotNumber = view.FindViewById<TextView>(Resource.Id.lot_no_val);
            bagsInfo = view.FindViewById<TextView>(Resource.Id.noOfBags);
            weightInfo = view.FindViewById<TextView>(Resource.Id.weightInfo);
            gradeTxt = view.FindViewById<TextView>(Resource.Id.gradeTxt);
        }
    }

}
