/*
 * Lets the user choose the grades to sort the scanned lot into. OnCreateView starts two requests
 * at once through the presenter: the lot's latest status, looked up by the display id the landing
 * activity holds, and the grades of the user's warehouse. Their callbacks fill the lot labels and
 * the grade list, or go back when the lot cannot be found. Ticks are kept on the GradeDTO objects
 * themselves. Confirm keeps the ticked ones on the activity and opens SortDonInfoFragment with the
 * DON all choice and the lot's stage. Confirm reads the lot from the activity, where PopulateData
 * stores it.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Sorting.SortDon.SortDonInfo;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.Utils;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.Sorting.SortDon.SortDonGrade
{
    /// <summary>
    /// First screen of the sort DON: the lot in sorting whose display id the landing activity
    /// holds, and the warehouse's grades to tick. The ticked grades go to SortDonInfoFragment, one
    /// after the other. DON all ends the lot when its sorted lots are saved; otherwise what they do
    /// not take stays in sorting.
    /// </summary>
    public class SortDonGradeFragment : Fragment, IView, IGradeSelected, View.IOnKeyListener
    {
        private Context context;
        private Activity containerActivity;
        private IUserActionsListener presenter;
        /// <summary>
        /// Filled from the fetched lot by PopulateData.
        /// </summary>
        private TextView lotDisplayId, numberOfLotBags, totalWeightOfBags;
        private RecyclerView gradeList;
        private CheckBox donAll;
        /// <summary>
        /// Starts empty, so Confirm before the grades arrive finds nothing ticked and shows the
        /// select_grade message.
        /// </summary>
        private List<GradeDTO> grades = new List<GradeDTO>();
        /// <summary>
        /// Non-null only while the loading dialog is shown.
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

        /// <summary>
        /// The screen takes the focus from the home under it, so Back comes here (see OnKey).
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Key events go to the focused view, so the root view must be focusable in touch mode
            // to take the focus and receive Back.
            View.FocusableInTouchMode = true;
            View.RequestFocus();
            View.SetOnKeyListener(this);
        }

        /// <summary>
        /// Back returns to the home, where the lot was scanned, as it does from the DON screen.
        /// </summary>
        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            // Only the key-down of Back is taken; returning true keeps the activity from also
            // handling it, while every other key goes on as usual.
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Back)
            {
                ((LandingPageActivity)containerActivity).ListItemClicked(0);
                return true;
            }
            return false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SortDonGradeLayout, container, false);
            presenter = new SortDonGradePresenter(this);
            lotDisplayId = view.FindViewById<TextView>(Resource.Id.textview_lot_dis_id);
            numberOfLotBags = view.FindViewById<TextView>(Resource.Id.textview_number_of_lot_bag);
            totalWeightOfBags = view.FindViewById<TextView>(Resource.Id.textview_totalWeight_of_bag);
            gradeList = view.FindViewById<RecyclerView>(Resource.Id.gradeList);
            gradeList.SetLayoutManager(new LinearLayoutManager(context));
            donAll = view.FindViewById<CheckBox>(Resource.Id.checkboxDonAll);
            view.FindViewById<Button>(Resource.Id.button_confirm).Click += delegate { ProceedToSortDonInfo(); };
            // Only the lot request shows the loading dialog; the grades can arrive before or after
            // the lot.
            presenter.FetchLotDetails(((LandingPageActivity)containerActivity).GetWHLOTDisplayId());
            presenter.GetAllGrades();
            return view;
        }

        /// <summary>
        /// The grade screens that follow read the lot from the landing activity.
        /// </summary>
        public void PopulateData(WHLotLatestStatusDTO wHLotLatestStatusDTO)
        {
            ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO = wHLotLatestStatusDTO;
            lotDisplayId.Text = wHLotLatestStatusDTO.warehouseLotDisplayId;
            numberOfLotBags.Text = wHLotLatestStatusDTO.noOfBags.ToString();
            totalWeightOfBags.Text = wHLotLatestStatusDTO.grossWeight.ToString();
        }

        public void PopulateGradeListView(List<GradeDTO> gradeDTO)
        {
            // The list from the service is kept as it is, so the isSelected flags set in
            // GradeSelected sit on these same objects.
            grades = gradeDTO;
            gradeList.SetAdapter(new SortingGradeAdapter(this, grades, this));
        }

        public void GradeSelected(bool isSelected, int position)
        {
            // position is the adapter row, which matches the index in grades because the adapter
            // is built on this list.
            grades[position].isSelected = isSelected;
        }

        private void ProceedToSortDonInfo()
        {
            // FindAll keeps the order of the list, so the grades go on in the order the service
            // returned them.
            List<GradeDTO> selected = grades.FindAll(x => x.isSelected);
            if (selected.Count == 0)
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.select_grade), ToastLength.Short).Show();
                return;
            }
            LandingPageActivity activity = (LandingPageActivity)containerActivity;
            activity.gradeDTOList = selected;
            // The lot must have been fetched with a processing stage id; Value throws
            // InvalidOperationException when it is missing.
            Fragment fragment = new SortDonInfoFragment(donAll.Checked, activity.wHLotLatestStatusDTO.processingStageId.Value);
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.flContent, fragment);
            transaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
            // Recorded as an active fragment of the activity, and the transaction goes on the back
            // stack so Back returns to this screen.
            activity.activeCenterFragments.Add(fragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        /// <summary>
        /// The lot could not be fetched: back to where it was scanned.
        /// </summary>
        public void NavigateToHome()
        {
            Toast.MakeText(context, context.Resources.GetString(Resource.String.EitherLotNotFoundOrNotSortDonThisLot), ToastLength.Short).Show();
            // Popping the back stack undoes the transaction that opened this screen.
            FragmentManager.PopBackStack();
        }

        /// <summary>
        /// Same pattern as the save dialog: a second show is ignored, and a hide with nothing shown
        /// does nothing.
        /// </summary>
        public void ShowProgess(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.Loading), true);
                mDialogLoading.SetCancelable(false);
            }
            else if (!show && mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }
    }

    /// <summary>
    /// Fetches the lot being sorted and the grades of the user's warehouse.
    /// </summary>
    class SortDonGradePresenter : IUserActionsListener
    {
        /// <summary>
        /// The fragment, which receives the fetched data and the progress calls.
        /// </summary>
        private IView view;

        public SortDonGradePresenter(IView view)
        {
            this.view = view;
        }

        public void GetAllGrades()
        {
            // The signed-in user must have a warehouse id, or Value throws.
            new GradeService().GetGradeData(UserUtils.UserDetails().warehouseId.Value, GradesFetched);
        }

        private void GradesFetched(List<GradeDTO> grades, GarmeRo.Models.Error error)
        {
            // On failure the error is not shown and the list stays empty, so nothing can be
            // ticked.
            if (grades != null)
            {
                view.PopulateGradeListView(grades);
            }
        }

        public void FetchLotDetails(string whLotID)
        {
            view.ShowProgess(true);
            new WHLotLatestStatus().GetWHLotLatestStatus(UserUtils.UserDetails().warehouseId.Value, whLotID, WhLotLatestStatusFetched);
        }

        private void WhLotLatestStatusFetched(WHLotLatestStatusDTO wHLotLatestStatusDTO, object error)
        {
            // The dialog is hidden on both outcomes; any missing lot, whatever the error, leads
            // back home.
            view.ShowProgess(false);
            if (wHLotLatestStatusDTO != null)
            {
                view.PopulateData(wHLotLatestStatusDTO);
            }
            else
            {
                view.NavigateToHome();
            }
        }
    }
}
