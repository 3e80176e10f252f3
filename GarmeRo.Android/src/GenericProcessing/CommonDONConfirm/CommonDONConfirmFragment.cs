/*
 * Confirms a DON of the lot the landing activity holds. The fragment displays the lot's grade,
 * bags, weights and assignee. Confirm sends a whole-lot DON at the PFW stage to
 * PFWDonConfirmPresenter and every other case to CommonDONConfirmPresenter. Both presenters report
 * back to this fragment through its two IView interfaces. Success opens the success screen with
 * the saved lots, and an error or exception opens an alert showing its message.
 * CommonDONConfirmPresenter copies the lot's fields into a save record and marks it closed only
 * for a DON all.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Cherry.CherryDon.CherryDonConformation;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Recieving.LotLevel.SaveWHLotSuccess;
using GarmeRo.Helpers;
using GarmeRo.HttpUtils;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDONConfirm
{
    /// <summary>
    /// Saves the DON of the lot in processing that the landing activity holds, with the grade,
    /// bags and weights CommonDONFragment set on it: a DON all ends the processing lot, a partial
    /// DON leaves the rest in it.
    /// </summary>
    class CommonDONConfirmPresenter
    {
        private IView view;

        public CommonDONConfirmPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// numberOfBags carries the lot's total and numberOfSelectedBags the bags being taken out.
        /// For example, with 10 bags in the lot and 4 chosen for a partial DON, 10 and 4 are sent.
        /// </summary>
        internal void SaveDonLot(WHLotLatestStatusDTO wHLotLatestStatusDTO, bool isDonAll)
        {
            // Shown before the record is built and hidden in OnLotSaved once the server answers.
            view.showProgress(true);
            var donLot = new SaveWHLotProcessingDTO();
            donLot.warehouseLotDisplayId = wHLotLatestStatusDTO.warehouseLotDisplayId;
            donLot.warehouseId = UserUtils.UserDetails().warehouseId;
            donLot.processingStageId = wHLotLatestStatusDTO.processingStageId;
            // The grade is sent exactly as the lot holds it. PFWDonConfirmPresenter instead looks
            // it up from the stage and grade pair.
            donLot.cropProduceStageId = wHLotLatestStatusDTO.cropProduceStageId;
            donLot.qualityId = wHLotLatestStatusDTO.qualityId;
            donLot.certificationTypeId = wHLotLatestStatusDTO.certificationTypeId;
            donLot.dataDirection = Constants.DATA_DIRECTION_OUT;
            donLot.numberOfBags = wHLotLatestStatusDTO.noOfBags;
            donLot.numberOfSelectedBags = wHLotLatestStatusDTO.selectedNoOfBags;
            donLot.grossWeight = wHLotLatestStatusDTO.grossWeight;
            donLot.netWeight = wHLotLatestStatusDTO.netWeight;
            donLot.tareWeight = wHLotLatestStatusDTO.tareWeight;
            donLot.standardWeight = wHLotLatestStatusDTO.standardWeight;
            donLot.whLotProcessingBagTypeSummaryDTOs = wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs;
            donLot.warehouseAreaId = wHLotLatestStatusDTO.warehouseAreaId;
            donLot.warehouseSubAreaId = wHLotLatestStatusDTO.warehouseSubAreaId;
            donLot.warehouseLocationZone = wHLotLatestStatusDTO.warehouseLocationZone;
            donLot.warehouseLocationRow = wHLotLatestStatusDTO.warehouseLocationRow;
            donLot.lastProcessingDate = wHLotLatestStatusDTO.lastProcessingDate;
            // Only a DON all closes the processing lot; a partial DON sends false, so the
            // remaining bags stay in the lot.
            donLot.isClosed = isDonAll;
            // CommonDONFragment clears the assignment to "" when the box is unchecked.
            donLot.assigneeLotDisplayId = string.IsNullOrEmpty(wHLotLatestStatusDTO.assignedToLotDisplayId) ? null : wHLotLatestStatusDTO.assignedToLotDisplayId;
            // The call returns at once, and the outcome arrives later in OnLotSaved.
            new SaveWHLotProcessingService().SaveWhLot(donLot, OnLotSaved);
        }

        /// <summary>
        /// A server error takes precedence over an exception, and success is reported only when
        /// both are null.
        /// </summary>
        void OnLotSaved(List<LotProcessingResponseDTO> lotProcessingResponseDTO, GarmeRo.Models.Error error, Exception exception)
        {
            if (error == null && exception == null)
            {
                view.ShowWHLotSuccess(lotProcessingResponseDTO);
            }
            else if (error != null)
            {
                view.ShowWHLotError(error);
            }
            else
            {
                view.ShowWHLotException(exception);
            }
            // Runs after every outcome, so the dialog shown in SaveDonLot always closes.
            view.showProgress(false);
        }
    }

    /// <summary>
    /// Shows the DON that CommonDONFragment prepared (the lot, its grade, bags and weights, the lot
    /// it is assigned to) and saves it. A PFW lot taken out whole is the cherry DON, which
    /// PFWDonConfirmPresenter saves. The saved lots go on to the success screen, which prints
    /// their label.
    /// </summary>
    public class CommonDONConfirmFragment : Fragment, IView, Cherry.CherryDon.CherryDonConformation.IView
    {
        Context context;
        Activity containerActivity;
        ProgressDialog mDialogLoading;
        /// <summary>
        /// Used only in the header text.
        /// </summary>
        string processName;
        /// <summary>
        /// Chooses both the DON type label and, together with the lot's stage, which presenter
        /// saves the lot.
        /// </summary>
        bool isDonAll;

        public CommonDONConfirmFragment(string processName, bool isDonAll)
        {
            this.processName = processName;
            this.isDonAll = isDonAll;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.CommonDONConfirmLayout, container, false);
            // Read once when the view is built. The click handler saves this same object, so a
            // later change of the activity's lot does not reach the save.
            WHLotLatestStatusDTO lot = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO;
            // For example, a processName of Drying gives the header CONFIRM Drying DON.
            view.FindViewById<TextView>(Resource.Id.confirmProcessText).Text = "CONFIRM " + processName + " DON";
            view.FindViewById<TextView>(Resource.Id.donType).Text = context.Resources.GetString(isDonAll ? Resource.String.don_all : Resource.String.don_partial);
            view.FindViewById<TextView>(Resource.Id.lot_number).Text = lot.warehouseLotDisplayId;
            // The grade's name comes from the cached produce stages; with no matching id the ?.
            // operator leaves the text null, so the field shows nothing.
            view.FindViewById<TextView>(Resource.Id.gradeText).Text = UserUtils.CacheData()[0].cropProduceStageDTO.Find(x => x.cropProduceStageId == lot.cropProduceStageId)?.cropProduceStageName;
            view.FindViewById<TextView>(Resource.Id.numOfBags).Text = lot.selectedNoOfBags.ToString();
            // A null weight concatenates as an empty string, so the field then reads just " Kg".
            view.FindViewById<TextView>(Resource.Id.grossWeight).Text = lot.grossWeight + " Kg";
            view.FindViewById<TextView>(Resource.Id.txtTareWeight).Text = lot.tareWeight + " Kg";
            view.FindViewById<TextView>(Resource.Id.netWeight).Text = lot.netWeight + " Kg";
            view.FindViewById<TextView>(Resource.Id.assignedLot).Text = lot.assignedToLotDisplayId;
            view.FindViewById<Button>(Resource.Id.btnConfirm).Click += delegate
            {
                // A null processingStageId fails this comparison, so such a lot goes to the common
                // presenter.
                if (isDonAll && lot.processingStageId == ProcessingStageIdMapping.PFW)
                {
                    // isBagLevel is the inverse of the activity's isLotLevel. The lot's own stage
                    // is passed as the current stage, and reading Value cannot throw here because
                    // the check above matched PFW. The same lot object fills both the source and
                    // the copy parameters.
                    new PFWDonConfirmPresenter(this, !((LandingPageActivity)containerActivity).isLotLevel, context).SaveDonLot(lot, lot.processingStageId.Value, lot.assignedToLotDisplayId, lot);
                }
                else
                {
                    new CommonDONConfirmPresenter(this).SaveDonLot(lot, isDonAll);
                }
            };
            return view;
        }

        public void ShowWHLotSuccess(List<LotProcessingResponseDTO> lotProcessingResponseDTO)
        {
            // The success screen replaces frame_layout_page_content and is recorded in
            // activeCenterFragments and on the back stack.
            Fragment fragment = new SaveWHLotSuccessFragment(lotProcessingResponseDTO);
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.frame_layout_page_content, fragment);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        public void ShowWHLotError(GarmeRo.Models.Error error)
        {
            // Server errors and exceptions share one alert and differ only in the message shown.
            ShowFailure(error.message);
        }

        public void ShowWHLotException(Exception e)
        {
            ShowFailure(e.Message);
        }

        private void ShowFailure(string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(context.Resources.GetString(Resource.String.confirm_failed_title));
            alert.SetMessage(message);
            // The OK handler is empty; the button only closes the alert and leaves this screen
            // open so the user can try Confirm again.
            alert.SetPositiveButton(context.Resources.GetString(Resource.String.alert_ok), (sender, args) =>
            {
            });
            alert.Create().Show();
        }

        public void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                // Uses the saving_details message, and the dialog cannot be cancelled, so it stays
                // until OnLotSaved hides it.
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.saving_details), true);
                mDialogLoading.SetCancelable(false);
            }
            else if (!show && mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }
    }
}
