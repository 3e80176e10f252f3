/*
 * Shows the scanned lot id, starts the presenter's lookup behind a loading dialog, and waits for
 * the presenter to call back one of the navigation methods or navigateToHome. Every navigation
 * goes through Show, which closes the dialog, pops this screen and puts the target fragment into a
 * container of the landing activity. The host must be a LandingPageActivity, because several
 * members cast containerActivity to it. OnAttach runs before OnCreate, so containerActivity and
 * context are both set before OnCreateView uses them.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.DoSomethingElse;
using GarmeRo.Android.Views.GenericProcessing.CommonDON;
using GarmeRo.Android.Views.InfoEdit;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Sorting.SortDon.SortDonGrade;
using GarmeRo.Helpers;
using GarmeRo.Models.Quality;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.ProcessRouting
{
    /// <summary>
    /// Looks up the lot whose display id the landing activity holds (scanned on the home screen)
    /// and opens the screen its state calls for, in its own place: Back from that screen returns
    /// to where the lot was scanned.
    /// </summary>
    public class ProcessRoutingFragment : Fragment, IView
    {
        /// <summary>
        /// The hosting activity, captured in OnCreate; toasts, the progress dialog and string
        /// lookups use it.
        /// </summary>
        private Context context;
        /// <summary>
        /// Cast to LandingPageActivity wherever it is used, so any other host throws
        /// InvalidCastException.
        /// </summary>
        private Activity containerActivity;
        private IUserActionListener presenter;
        /// <summary>
        /// Null whenever no dialog is showing; ShowProgress relies on this so it never opens a
        /// second dialog or dismisses one twice.
        /// </summary>
        private ProgressDialog mDialogLoading;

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
            View view = inflater.Inflate(Resource.Layout.ProcessRoutingLayout, container, false);
            // The id is read once from the activity; the label and the lookup both use this same
            // value.
            string whLotDisplayId = ((LandingPageActivity)containerActivity).GetWHLOTDisplayId();
            view.FindViewById<TextView>(Resource.Id.scannedLotId).Text = whLotDisplayId;
            presenter = new ProcessRoutingPresenter(this, (LandingPageActivity)containerActivity);
            // Shown before the request because every outcome closes it, through navigateToHome or
            // Show.
            ShowProgress(true);
            // The presenter answers later through this fragment's IView methods, so OnCreateView
            // returns before any navigation happens.
            presenter.FetchActiveLotForDIN(whLotDisplayId);
            return view;
        }

        public void navigateToHome(string message)
        {
            ShowProgress(false);
            Toast.MakeText(context, message, ToastLength.Long).Show();
            // Popping removes this routing screen, so the user lands back where the lot was
            // scanned; the pop is queued and runs after this call returns.
            FragmentManager.PopBackStack();
        }

        public void ShowError()
        {
            navigateToHome(context.Resources.GetString(Resource.String.no_active_lot));
        }

        public void setScanType(bool isRecievingScan)
        {
            ((LandingPageActivity)containerActivity).isRecievingScan = isRecievingScan;
        }

        public void NavigateToLotInfo()
        {
            Show(Resource.Id.dataContent, new InfoEditFragment());
        }

        public void NavigateToDoAnything(List<ActiveLotDTO> selectedActiveLots)
        {
            Show(Resource.Id.dataContent, new DoAnythingFragment(selectedActiveLots));
        }

        /// <summary>
        /// The DON screen reads the lot's display id from the landing activity; a lot in sorting
        /// comes out in grades.
        /// </summary>
        public void NavigateToCommonDON(ActiveLotDTO selectedActiveLot)
        {
            // Only the sorting stage is singled out; every other stage, including an unmapped one,
            // gets the common DON screen.
            if (selectedActiveLot.processingStageId == ProcessingStageIdMapping.SORTING)
            {
                // The two targets go into different containers, so the sorting screen replaces
                // content in another part of the layout.
                Show(Resource.Id.flContent, new SortDonGradeFragment());
            }
            else
            {
                Show(Resource.Id.frame_layout_page_content, new CommonDONFragment());
            }
        }

        /// <summary>
        /// This screen leaves the back stack first, so the next screen takes its place.
        /// </summary>
        private void Show(int containerId, Fragment fragment)
        {
            ShowProgress(false);
            var fragmentManager = FragmentManager;
            fragmentManager.PopBackStack();
            FragmentTransaction transaction = fragmentManager.BeginTransaction();
            transaction.Replace(containerId, fragment);
            transaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            // Back then pops the new screen and shows what lay under the routing screen.
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        private void ShowProgress(bool show)
        {
            // Guards on the field make repeated calls harmless: show twice keeps one dialog, hide
            // with none showing does nothing.
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.loading), true);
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
