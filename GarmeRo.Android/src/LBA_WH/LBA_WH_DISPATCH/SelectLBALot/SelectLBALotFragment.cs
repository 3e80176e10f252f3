/*
 * Shows the active lots of the user's warehouse as a radio list and starts a dispatch to Dranorio
 * from the chosen lot. Each time the view is made, the activity's chosen lot is cleared and the
 * presenter is asked for lots. The presenter calls ShowProgress and then populateLotSpinner with
 * the result. The adapter reports radio taps to onRadioSelected, which marks one lot and stores it
 * on the activity. The proceed button needs that stored lot before it opens the details screen.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.EnterDispatchDetails;
using GarmeRo.Models.LbaWH;
using Fragment = Android.Support.V4.App.Fragment;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot
{
    /// <summary>
    /// Lists the active lots of the user's LBA warehouse; the lot whose radio button is chosen is
    /// set on the activity, with a new dispatch to Dranorio, for the enter-details screen.
    /// </summary>
    public class SelectLBALotFragment : Fragment, IView, DispatchListListener
    {
        private Context context;
        private Activity containerActivity;
        private IUserActionsListener presenter;
        private ProgressDialog mDialogLoading;

        private RecyclerView lotList;
        private LbaWarehouseDispatchAdapter adapter;
        private List<ActiveReceiveLots> lots;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Activity is already set here because OnAttach runs before OnCreate.
            context = Activity;
            presenter = new SelectLBALotPresenter(this);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.lba_wh_select_lot, container, false);
            lotList = view.FindViewById<RecyclerView>(Resource.Id.lbaLotList);
            lotList.SetLayoutManager(new LinearLayoutManager(context));
            ((Lba_wh_activity)containerActivity).SetActiveReceiveLots(null);

            // The activity's lot was cleared just above when this view was made, so a lot counts
            // only if a radio was tapped on this view.
            view.FindViewById<Button>(Resource.Id.btnProceedDispatch).Click += (s, e) =>
            {
                if (((Lba_wh_activity)containerActivity).GetActiveReceiveLots() == null)
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.SelectLbaLot), ToastLength.Short).Show();
                    return;
                }
                ((Lba_wh_activity)containerActivity).SetLbaDispatchLot(new LbaDispatchLot { destination = context.Resources.GetString(Resource.String.Dranorio) });

                // The back stack entry lets Back return here. The view is then made again, which
                // clears the chosen lot and loads the list afresh.
                var ft = FragmentManager.BeginTransaction();
                ft.Replace(Resource.Id.content_frame_lba_wh, new DranorioDispatchEnterDetailsFragment());
                ft.AddToBackStack(null);
                ft.Commit();
            };

            presenter.GetActiveReceiveLots();
            return view;
        }

        public void populateLotSpinner(List<ActiveReceiveLots> dtos)
        {
            // A null or empty result only shows a message. No adapter is set, so the list keeps
            // whatever it showed before.
            if (dtos == null || dtos.Count == 0)
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.no_lots_error), ToastLength.Short).Show();
                return;
            }
            lots = dtos;
            adapter = new LbaWarehouseDispatchAdapter(context, lots, this);
            lotList.SetAdapter(adapter);
        }

        public void onRadioSelected(int position)
        {
            // Keeps exactly one lot marked: with 3 lots and position 1, the flags become false,
            // true, false.
            for (int i = 0; i < lots.Count; i++)
            {
                lots[i].isSelected = i == position;
            }
            // Redraws every row so that the radio that was on before is turned off.
            adapter.NotifyDataSetChanged();
            ((Lba_wh_activity)containerActivity).SetActiveReceiveLots(lots[position]);
        }

        public void ShowProgress(bool v)
        {
            // A dialog is made only when none is shown. Any other call dismisses the shown dialog
            // and clears the field, so the next true call makes a new one.
            if (v && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.loading), true);
                // Not cancelable, so Back cannot close it while the lots load.
                mDialogLoading.SetCancelable(false);
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }
    }
}
