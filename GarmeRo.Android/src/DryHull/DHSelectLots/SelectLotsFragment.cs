/*
 * Lists the lots ready for processing at a chosen stage and passes the checked ones on to
 * DoAnythingFragment. On creation the presenter fills the stage spinner at once from cached data.
 * Picking a stage asks the presenter for that stage's lots, which come back through
 * getRecyclerView. That list becomes both the adapter's data and the list Proceed reads. Checkbox
 * changes return through onBagSelected and set isSelected on the lot, and the search box filters
 * the adapter by its text. A single progress dialog is shown while lots load and is dismissed by
 * the matching false call.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.DoSomethingElse;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.DryHull.LotsInProcessing;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using ListSelectbagListener = GarmeRo.Android.Views.DryHull.LotsInProcessing.SelectbagListener;

namespace GarmeRo.Android.Views.DryHull.DHSelectLots
{
    /// <summary>
    /// The lots ready for processing at the stage chosen, searchable by lot id: the lots checked
    /// go on to the choice of their next process; a row's icon opens the lot's info.
    /// </summary>
    public class SelectLotsFragment : Fragment, IView, ListSelectbagListener, GotoInfoListener
    {
        /// <summary>
        /// Set to the host activity in OnCreate; toasts, dialogs and adapters are built with it.
        /// </summary>
        private Context context;
        private SelectLotsPresenter presenter;
        private ActiveLotAdapter adapter;
        /// <summary>
        /// The whole list last fetched, so Proceed counts checked lots even when the search filter
        /// hides them; it is null until the first fetch, and Proceed then finds nothing selected.
        /// </summary>
        private List<ActiveLotDTO> activeLots;
        private Spinner stageSpinner;
        private SearchView searchLot;
        private RecyclerView lotList;
        private Button proceed;
        private ProgressDialog mDialogLoading;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SelectLotsLayout, container, false);
            stageSpinner = view.FindViewById<Spinner>(Resource.Id.stageSpinner);
            searchLot = view.FindViewById<SearchView>(Resource.Id.searchLot);
            lotList = view.FindViewById<RecyclerView>(Resource.Id.lotList);
            proceed = view.FindViewById<Button>(Resource.Id.proceedLots);
            lotList.SetLayoutManager(new LinearLayoutManager(context));
            // The adapter is null until the first lot list arrives, so typing before then filters
            // nothing instead of throwing.
            searchLot.QueryTextChange += (sender, e) =>
            {
                if (adapter != null)
                {
                    adapter.Filter.InvokeFilter(e.NewText);
                }
            };
            proceed.Click += Proceed_Click;
            // getAllProcesses calls back into getDropDown synchronously, so the spinner has to be
            // found before this point or getDropDown would hit a null field.
            presenter = new SelectLotsPresenter(this);
            presenter.getAllProcesses();
            return view;
        }

        private void Proceed_Click(object sender, System.EventArgs e)
        {
            // Lots checked before a search narrowed the list stay selected.
            List<ActiveLotDTO> selectedLots = activeLots == null ? new List<ActiveLotDTO>() : activeLots.Where(lot => lot.isSelected).ToList();
            // With nothing checked, a toast is shown and the screen stays as it is.
            if (selectedLots.Count == 0)
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.process_at_least_one_lot), ToastLength.Short).Show();
                return;
            }
            // DoAnythingFragment replaces the dataContent area. It is recorded in the activity's
            // activeCenterFragments and put on the back stack, so Back returns to this list.
            Fragment fragment = new DoAnythingFragment(selectedLots);
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.dataContent, fragment);
            transaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
            ((LandingPageActivity)Activity).activeCenterFragments.Add(fragment);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        public void getDropDown(List<ProcessingStageDTO> menuProcessingStageDTOList)
        {
            stageSpinner.Adapter = new ProcessingStageAdapter(context, menuProcessingStageDTOList);
            // The spinner's position indexes the same list its adapter was built from. For
            // example, position 2 loads the lots of the third stage in menuProcessingStageDTOList.
            stageSpinner.ItemSelected += (sender, e) => presenter.getAllLots(menuProcessingStageDTOList[e.Position].processingStageId);
        }

        public void getRecyclerView(List<ActiveLotDTO> activeLots)
        {
            this.activeLots = activeLots;
            // The fourth argument fills the slot where LotsInProcessingFragment passes its
            // isListInteractive flag; here it is fixed to true.
            adapter = new ActiveLotAdapter(this, activeLots, this, true, this);
            lotList.SetAdapter(adapter);
        }

        public void onBagSelected(int position, bool isChecked)
        {
            // position indexes adapter.mActiveLots, the list the adapter holds, so the flag is set
            // on the lot of the row that was tapped.
            adapter.mActiveLots[position].isSelected = isChecked;
        }

        public void OnIconClicked(int position)
        {
            // Uses the same lot-info navigation as the in-processing list.
            LotsInProcessingFragment.GotoInfo(this, adapter.mActiveLots[position].warehouseLotDisplayId);
        }

        public void showNoLotsError()
        {
            Toast.MakeText(context, context.Resources.GetString(Resource.String.no_lots_to_display), ToastLength.Short).Show();
        }

        public void showProgress(bool show)
        {
            // The null check keeps repeated show calls from stacking dialogs, and a hide call with
            // no dialog open does nothing. The dialog cannot be cancelled, so only
            // showProgress(false) removes it.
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
