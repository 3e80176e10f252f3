/*
 * Lists the lots in processing at a chosen stage, filtered by lot id as the user types. The
 * presenter fills the stage spinner synchronously during view creation. Each spinner selection
 * fetches that stage's lots, which arrive through getRecyclerView as a fresh adapter. Rows can
 * only be checked if SetListInteractive(true) was called before that list was built. The static
 * GotoInfo loads a lot's latest status and opens InfoEditFragment; SelectLotsFragment uses it too.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.InfoEdit;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.DryHull.LotsInProcessing
{
    /// <summary>
    /// The lots in processing at the stage chosen, searchable by lot id; a row's icon opens the
    /// lot's info.
    /// </summary>
    public class LotsInProcessingFragment : Fragment, IView, SelectbagListener, GotoInfoListener
    {
        private Context context;
        private LotsInProcessingPresenter presenter;
        private ActiveLotAdapter adapter;
        private Spinner stageSpinner;
        private SearchView searchLot;
        private RecyclerView lotList;
        private ProgressDialog mDialogLoading;
        /// <summary>
        /// Read only when getRecyclerView builds an adapter, so a change takes effect with the next
        /// fetched list, not the one already shown.
        /// </summary>
        private bool isListInteractive = false;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.LotsInProcessingLayout, container, false);
            stageSpinner = view.FindViewById<Spinner>(Resource.Id.stageSpinner);
            searchLot = view.FindViewById<SearchView>(Resource.Id.searchLot);
            lotList = view.FindViewById<RecyclerView>(Resource.Id.lotList);
            lotList.SetLayoutManager(new LinearLayoutManager(context));
            // The null check covers text typed before the first lot list arrives.
            searchLot.QueryTextChange += (sender, e) =>
            {
                if (adapter != null)
                {
                    adapter.Filter.InvokeFilter(e.NewText);
                }
            };
            presenter = new LotsInProcessingPresenter(this);
            // Must run after the spinner is found, because getAllProcesses calls getDropDown
            // straight away with cached stages.
            presenter.getAllProcesses();
            return view;
        }

        public void getDropDown(List<ProcessingStageDTO> menuProcessingStageDTOList)
        {
            stageSpinner.Adapter = new ProcessingStageAdapter(context, menuProcessingStageDTOList);
            // e.Position indexes menuProcessingStageDTOList. For example, the first entry fetches
            // the lots of that list's first stage.
            stageSpinner.ItemSelected += (sender, e) => presenter.getLotsInProcessing(menuProcessingStageDTOList[e.Position].processingStageId);
        }

        public void getRecyclerView(List<ActiveLotDTO> activeLots)
        {
            // A new adapter replaces the old one on every fetch, so the search filter starts again
            // from the new stage's full list.
            adapter = new ActiveLotAdapter(this, activeLots, this, isListInteractive, this);
            lotList.SetAdapter(adapter);
        }

        public void SetListInteractive(bool v)
        {
            isListInteractive = v;
        }

        public void onBagSelected(int position, bool isChecked)
        {
            // position indexes the adapter's list, so the flag is set on the lot shown in that
            // row.
            adapter.mActiveLots[position].isSelected = isChecked;
        }

        public void OnIconClicked(int position)
        {
            GotoInfo(this, adapter.mActiveLots[position].warehouseLotDisplayId);
        }

        /// <summary>
        /// Opens the info of a listed lot: its latest status becomes the lot the landing activity
        /// holds. The lot lists share it.
        /// </summary>
        internal static void GotoInfo(Fragment list, string warehouseLotDisplayId)
        {
            // The lot is looked up at the logged-in user's warehouse. Reading warehouseId.Value
            // throws if the user details carry no warehouse.
            new WHLotLatestStatus().GetWHLotLatestStatus(UserUtils.UserDetails().warehouseId.Value, warehouseLotDisplayId, (wHLotLatestStatusDTO, error) =>
            {
                // A null status shows a generic error toast and leaves the list on screen; the
                // error argument is not shown to the user.
                if (wHLotLatestStatusDTO == null)
                {
                    Toast.MakeText(list.Activity, list.Resources.GetString(Resource.String.errorEncountered), ToastLength.Short).Show();
                    return;
                }
                // The fetched status becomes the activity's current lot, and isRecievingScan is
                // cleared before InfoEditFragment opens, which reads both from the activity.
                LandingPageActivity activity = (LandingPageActivity)list.Activity;
                activity.wHLotLatestStatusDTO = wHLotLatestStatusDTO;
                activity.isRecievingScan = false;
                Fragment fragment = new InfoEditFragment();
                FragmentTransaction transaction = list.FragmentManager.BeginTransaction();
                // This replaces the act_recycle_card_layout_RL_layout container, not dataContent,
                // which SelectLotsFragment uses for its own next screen. It is put on the back
                // stack so Back returns to the list.
                transaction.Replace(Resource.Id.act_recycle_card_layout_RL_layout, fragment);
                transaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
                activity.activeCenterFragments.Add(fragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            });
        }

        public void showNoLotsError()
        {
            Toast.MakeText(context, context.Resources.GetString(Resource.String.no_lots_to_display), ToastLength.Short).Show();
        }

        /// <summary>
        /// Writes a debug log entry under the LotsInProcessing tag.
        /// </summary>
        public void LogMessage(string message)
        {
            Log.Debug("LotsInProcessing", message);
        }

        public void showProgress(bool show)
        {
            // Creates at most one non-cancellable dialog and clears the field on dismissal, so the
            // next show call builds a new one.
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
