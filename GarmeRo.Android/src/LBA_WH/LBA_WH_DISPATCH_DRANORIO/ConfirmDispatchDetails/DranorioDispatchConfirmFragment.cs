/*
 * Shows the LbaDispatchLot kept on the LBA warehouse activity and sends it through the presenter
 * when the user confirms. The dispatch is read from the activity once, in OnCreate; date, time and
 * grade come from fields of the activity itself. The presenter shows progress and calls the
 * service. It then calls dispatchedSuccessfully with the returned lot, or dispactchUnsucessful
 * when no lot came back. On success the lot is put on the activity and the printing screen
 * replaces this one.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.DispatchPrinting;
using GarmeRo.Models.LbaWH;
using Fragment = Android.Support.V4.App.Fragment;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.ConfirmDispatchDetails
{
    /// <summary>
    /// Shows the dispatch entered on the previous screen and sends it; once the server has taken
    /// it, the dispatch note is printed.
    /// </summary>
    public class DranorioDispatchConfirmFragment : Fragment, IView
    {
        private Context context;
        private Activity containerActivity;
        private IUserActionsListener presenter;
        private ProgressDialog mDialogLoading;
        private LbaDispatchLot lbaDispatchDto;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
            // containerActivity is already set here, since OnAttach runs before OnCreate. The
            // previous screen must have stored the dispatch on the activity.
            lbaDispatchDto = ((Lba_wh_activity)containerActivity).GetLbaDispatchLot();
            presenter = new DranorioDispatchConfirmPresenter(this);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.LBA_WH_DISPATCH_DRANORIO_CONFIRM_DISPATCH_DETAILS_FRAGMENT, container, false);
            Lba_wh_activity activity = (Lba_wh_activity)containerActivity;

            view.FindViewById<TextView>(Resource.Id.tv_lot_id_number).Text = lbaDispatchDto.warehouseLotDisplayId;
            view.FindViewById<TextView>(Resource.Id.tv_name_and_initial).Text = lbaDispatchDto.destination;
            view.FindViewById<TextView>(Resource.Id.tv_dispatch_date).Text = activity.currentDate;
            view.FindViewById<TextView>(Resource.Id.tv_dispatch_time).Text = activity.currentTime;
            view.FindViewById<TextView>(Resource.Id.tv_grade).Text = activity.gradeValue;
            // The weight is joined to " Kg" as text, so a grossWeight of 250 shows as "250 Kg".
            view.FindViewById<TextView>(Resource.Id.tv_dispatch_weight).Text = lbaDispatchDto.grossWeight + " Kg";
            view.FindViewById<TextView>(Resource.Id.tv_is_closed).Text = lbaDispatchDto.isClosedLot ? "YES" : "NO";
            view.FindViewById<TextView>(Resource.Id.tv_truck_number).Text = lbaDispatchDto.truckNumber;

            // Each tap sends the dispatch again. The non-cancelable progress dialog is shown while
            // the request runs.
            view.FindViewById<Button>(Resource.Id.btn_confirm_dispatch).Click += (s, e) => presenter.dispatchTheLot(lbaDispatchDto);

            return view;
        }

        public void dispatchedSuccessfully(ActiveReceiveLots activeReceiveLot)
        {
            ((Lba_wh_activity)containerActivity).SetActiveReceiveLots(activeReceiveLot);

            // The returned lot was stored on the activity just above, so it is there when the
            // printing screen opens. Back returns to this confirmation.
            var ft = FragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.content_frame_lba_wh, new DranorioDispatchPrintingFragment());
            ft.AddToBackStack(null);
            ft.Commit();
        }

        public void dispactchUnsucessful()
        {
            // The screen stays as it was, so the user can confirm again.
            Toast.MakeText(context, context.Resources.GetString(Resource.String.LbaDispatchFailed), ToastLength.Long).Show();
        }

        public void ShowProgress(bool v)
        {
            // Shows a dialog only when none is shown; any other call dismisses the shown dialog
            // and clears the field.
            if (v && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.loading), true);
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
