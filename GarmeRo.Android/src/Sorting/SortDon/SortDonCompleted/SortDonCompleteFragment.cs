/*
 * Shows the lots sorted out of the lot in sorting and saves them as one DON. OnCreateView reads
 * the source lot and the sorted-lot list from LandingPageActivity, gives any sorted lot without an
 * area the source lot's location, and binds the list to the adapter. Save marks each lot with the
 * DON all choice, works out the weight the source lot keeps, and hands both to the presenter. The
 * presenter stamps the shared lot details on every sorted lot, posts one SaveDONLOT through
 * SaveDONLotService, and its callback routes the reply to the success screen or to a failure
 * alert.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Recieving.LotLevel.SaveWHLotSuccess;
using GarmeRo.Android.Views.Sorting.SortDon.SortDonInfo;
using GarmeRo.Android.Views.Sorting.SortingEdit;
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.Models.Sorting;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;
using Newtonsoft.Json;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.Sorting.SortDon.SortDonCompleted
{
    /// <summary>
    /// Saves the lots sorted out of the lot in sorting as one DON: each comes out of that lot with
    /// its grade, stage and certification.
    /// </summary>
    class SortDonCompletePresenter : IUserActionsListener
    {
        /// <summary>
        /// The fragment, which receives the progress calls and the outcome of the save.
        /// </summary>
        private IView view;

        public SortDonCompletePresenter(IView view)
        {
            this.view = view;
        }

        public void SaveDONLot(List<SaveWHLotProcessingDTO> finalList, WHLotLatestStatusDTO wHLotLatestStatusDTO, double weightRetained)
        {
            // The dialog stays up until OnLotsSaved hides it, when the service reports back.
            view.ShowProgress(true);
            // The DTOs are changed in place, so the stamped values also stay on the list the
            // fragment and the landing activity hold.
            foreach (SaveWHLotProcessingDTO dto in finalList)
            {
                dto.warehouseId = UserUtils.UserDetails().warehouseId;
                dto.processingStageId = wHLotLatestStatusDTO.processingStageId;
                dto.cropProduceStageId = wHLotLatestStatusDTO.cropProduceStageId;
                dto.certificationTypeId = wHLotLatestStatusDTO.certificationTypeId;
                // OUT marks each sorted lot as coming out of the stage the source lot is in.
                dto.dataDirection = Constants.DATA_DIRECTION_OUT;
            }
            var saveDONLOT = new SaveDONLOT();
            saveDONLOT.dinLotDisplayId = wHLotLatestStatusDTO.warehouseLotDisplayId;
            saveDONLOT.warehouseId = UserUtils.UserDetails().warehouseId;
            // The source lot must carry a lastProcessingDate; Value throws
            // InvalidOperationException when it is null.
            saveDONLOT.lastProcessingDate = wHLotLatestStatusDTO.lastProcessingDate.Value;
            saveDONLOT.retainedWeight = weightRetained;
            // A DonLot has the members of SaveWHLotProcessingDTO that a sorted lot needs, under the
            // same names.
            saveDONLOT.donLots = JsonConvert.DeserializeObject<List<DonLot>>(JsonConvert.SerializeObject(finalList));
            // OnLotsSaved is passed as the callback, so this method returns before the save ends.
            new SaveDONLotService().SaveDONLot(saveDONLOT, OnLotsSaved);
        }

        /// <summary>
        /// The checks run in order: a non-null status list means success even if an error is also
        /// set, then an Error, and only otherwise the exception.
        /// </summary>
        void OnLotsSaved(List<LatestLotStatus> latestLotStatuses, Error error, Exception exception)
        {
            view.ShowProgress(false);
            if (latestLotStatuses != null)
            {
                view.ShowWHLotSuccess(latestLotStatuses);
            }
            else if (error != null)
            {
                view.ShowWHLotError(error);
            }
            else
            {
                view.ShowWHLotException(exception);
            }
        }
    }

    /// <summary>
    /// The lots sorted out of the lot in sorting (landing activity's lotProcessingDTOList), one row
    /// per grade; the pencil opens SortingEditFragment to move one, Save saves them all and opens
    /// the success screen, which prints their labels.
    /// </summary>
    public class SortDonCompleteFragment : Fragment, IView, IEditClickedListener
    {
        /// <summary>
        /// Static: SortingEditFragment comes back through a new instance made without it.
        /// </summary>
        private static bool isDonAll;
        /// <summary>
        /// Set in OnCreate and used to build both dialogs.
        /// </summary>
        private Context context;
        /// <summary>
        /// Set in OnAttach and always cast to LandingPageActivity, which holds the lot, the sorted
        /// lots and the fragment list.
        /// </summary>
        private Activity containerActivity;
        private IUserActionsListener presenter;
        /// <summary>
        /// Non-null only while the saving dialog is on screen.
        /// </summary>
        private ProgressDialog mDialogLoading;

        /// <summary>
        /// Leaves the static isDonAll at the value set by the last instance made with the flag.
        /// </summary>
        public SortDonCompleteFragment() { }

        public SortDonCompleteFragment(bool isDonAll)
        {
            SortDonCompleteFragment.isDonAll = isDonAll;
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
            View view = inflater.Inflate(Resource.Layout.SortDonCompleteLayout, container, false);
            // A new presenter is made each time the view is built.
            presenter = new SortDonCompletePresenter(this);
            LandingPageActivity activity = (LandingPageActivity)containerActivity;
            WHLotLatestStatusDTO lot = activity.wHLotLatestStatusDTO;
            // The adapter and the Save handler share this same list object, so any change to its
            // items shows in both.
            List<SaveWHLotProcessingDTO> lots = activity.lotProcessingDTOList;
            foreach (SaveWHLotProcessingDTO dto in lots)
            {
                // Until it is edited, a sorted lot stays where the lot it comes from is.
                if (dto.warehouseAreaId == null)
                {
                    // Only the area is tested: a lot that has an area but no sub-area keeps its
                    // null sub-area, zone and row.
                    dto.warehouseAreaId = lot.warehouseAreaId;
                    dto.warehouseSubAreaId = lot.warehouseSubAreaId;
                    dto.warehouseLocationZone = lot.warehouseLocationZone;
                    dto.warehouseLocationRow = lot.warehouseLocationRow;
                }
            }
            RecyclerView sortedLots = view.FindViewById<RecyclerView>(Resource.Id.sortedLots);
            sortedLots.SetLayoutManager(new LinearLayoutManager(context));
            // The fragment is passed twice, once as the fragment and once as the
            // IEditClickedListener whose editClicked handles the pencil.
            sortedLots.SetAdapter(new SortingCompletedAdapter(this, lots, lot.warehouseLotDisplayId, activity.gradeDTOList, this));
            view.FindViewById<Button>(Resource.Id.btnConfirm).Click += delegate
            {
                double sortedWeight = 0;
                foreach (SaveWHLotProcessingDTO dto in lots)
                {
                    dto.isClosed = isDonAll;
                    // Every sorted lot must have a gross weight. Example: source lot 100, sorted
                    // lots 30 and 45, so sortedWeight is 75 and the lot retains 25, or 0 with DON
                    // all.
                    sortedWeight += dto.grossWeight.Value;
                }
                // DON all ends the lot; otherwise it keeps what the sorted lots do not take.
                presenter.SaveDONLot(lots, lot, isDonAll ? 0 : lot.grossWeight.Value - sortedWeight);
            };
            return view;
        }

        public void editClicked(int position)
        {
            ((LandingPageActivity)containerActivity).sortingLotSelected = position;
            Show(Resource.Id.fragmentCenter, new SortingEditFragment());
        }

        public void ShowWHLotSuccess(List<LatestLotStatus> latestLotStatuses)
        {
            // The success screen takes the place of this whole screen in flContent, not only the
            // center pane.
            Show(Resource.Id.flContent, new SaveWHLotSuccessFragment(latestLotStatuses));
        }

        /// <summary>
        /// Replaces the fragment in the given container, records it among the activity's active
        /// fragments, and puts the transaction on the back stack so Back returns here.
        /// </summary>
        private void Show(int containerId, Fragment fragment)
        {
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(containerId, fragment);
            transaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        public void ShowWHLotError(Error error)
        {
            // Server errors and exceptions end in the same alert, showing only their message.
            ShowFailure(error.message);
        }

        public void ShowWHLotException(Exception exception)
        {
            ShowFailure(exception.Message);
        }

        private void ShowFailure(string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(context.Resources.GetString(Resource.String.confirm_failed_title));
            alert.SetMessage(message);
            // The OK button only closes the dialog.
            alert.SetPositiveButton(context.Resources.GetString(Resource.String.alert_ok), (sender, args) =>
            {
            });
            alert.Create().Show();
        }

        public void NavigateToHome()
        {
            ((LandingPageActivity)containerActivity).ListItemClicked(0);
        }

        public void ShowProgess(bool v)
        {
            // Forwards to ShowProgress, so either name drives the same dialog.
            ShowProgress(v);
        }

        public void ShowProgress(bool show)
        {
            // Showing twice makes only one dialog and hiding with none shown does nothing; the
            // dialog cannot be cancelled, so Back cannot close it while the save runs.
            if (show && mDialogLoading == null)
            {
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
