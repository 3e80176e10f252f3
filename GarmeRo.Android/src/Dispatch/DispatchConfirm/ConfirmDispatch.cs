/*
 * Displays the dispatch lot that the edit step saved, as read-only values. It shows either the
 * transfer (MTN) fields or the sale fields, chosen by the lot's isMTN flag. Confirming checks the
 * lot's latest status for quality parameters, then opens a yes/no dialog whose positive button
 * builds a DispatchDTO and passes it to ConfirmDispatchPresenter. The presenter calls
 * DispatchService and answers through ShowSuccess, which opens the completed screen on success or
 * shows a toast on failure. Android runs OnAttach, then OnCreate, then OnCreateView, so
 * containerActivity, context and presenter are all set before the view code uses them.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LandingPage;
using Android.Graphics;
using GarmeRo.Android.Views.Dispatch.DispatchEdit;
using GarmeRo.ServiceImpl;
using GarmeRo.Android.Views.Dispatch.DispatchCompleted.BlendingDonCompleted;
using Android.Content;
using GarmeRo.Models.Disptach;
using GarmeRo.Utils;
using GarmeRo.Android.Helpers;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.Dispatch.DispatchConfirm
{
    /// <summary>
    /// Confirm step: shows the values collected in DispatchEditFragment and, after a second
    /// confirmation, sends the dispatch through the presenter.
    /// </summary>
    public class ConfirmDispatch : Fragment, IView, IDialogInterfaceOnClickListener
    {
        /// <summary>
        /// These copies are taken in OnCreateView only for display; WarningDialog reads dispatchLot
        /// again to build the request.
        /// </summary>
        private int bags;
        private double weight;
        private string containerNo, invoiceNo, orderNumber, truckNo, destinationWH;

        /// <summary>
        /// The TextView stored as order is the one with id numberOfBags and shows the order number;
        /// the bag count goes to NoOfbags.
        /// </summary>
        private TextView order, NoOfbags, DispatchWeight, containerNumber, invoiceNumber;
        private ImageView editImage;
        private Button confirmButton;

        private TextView truckNumber, warehouse;
        private LinearLayout saleLayout, MTNLayout;

        private DispatchLotDTO dispatchLot;
        private Typeface typeface;
        private Activity containerActivity;
        private Context context;
        private IUserActions presenter;
        private DispatchService dispatchService;
        /// <summary>
        /// Copied from the lot in OnCreateView. It picks the visible layout and also which fields
        /// WarningDialog puts in the request.
        /// </summary>
        private bool isMTN = false;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your fragment here
            context = Activity;
            // Each fragment instance gets its own service and presenter. The presenter keeps this
            // fragment as its view and calls ShowSuccess on it.
            dispatchService = new DispatchService();
            presenter = new ConfirmDispatchPresenter(this, dispatchService);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            // Kept so it can be cast to LandingPageActivity later, both for the lot and for the
            // activeCenterFragments list, so the fragment must be hosted by that activity.
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.confirm_dispatch__fragment, container, false);
            // The font is loaded from assets on every view creation and applied only to the
            // confirm button.
            typeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");

            order = view.FindViewById<TextView>(Resource.Id.numberOfBags);
            editImage = view.FindViewById<ImageView>(Resource.Id.editImage);
            NoOfbags = view.FindViewById<TextView>(Resource.Id.numberOfBagsText);
            DispatchWeight = view.FindViewById<TextView>(Resource.Id.dispatchWeightText);
            containerNumber = view.FindViewById<TextView>(Resource.Id.containerNumberText);
            invoiceNumber = view.FindViewById<TextView>(Resource.Id.invoiceNumberText);
            confirmButton = view.FindViewById<Button>(Resource.Id.confirmButton);
            saleLayout = view.FindViewById<LinearLayout>(Resource.Id.saleLayout);
            MTNLayout = view.FindViewById<LinearLayout>(Resource.Id.mtnLayout);
            confirmButton.SetTypeface(typeface, TypefaceStyle.Normal);

            truckNumber = view.FindViewById<TextView>(Resource.Id.truckNumberText);
            warehouse = view.FindViewById<TextView>(Resource.Id.warehouseNameText);

            // Reads the same lot object that DispatchEditFragment wrote back to the activity.
            dispatchLot = ((LandingPageActivity)containerActivity).getDispatchLot();

            bags = dispatchLot.bags;
            weight = dispatchLot.weight;
            containerNo = dispatchLot.containerNumber;
            invoiceNo = dispatchLot.invoiceNumber;
            // activeShipmentOrder is set only when the edit step saved, so this screen relies on
            // being opened from there.
            orderNumber = dispatchLot.activeShipmentOrder.icoNumber;
            truckNo = dispatchLot.truckNumber;
            destinationWH = dispatchLot.destination;
            isMTN = dispatchLot.isMTN;
            // True shows the truck and warehouse rows and hides container and invoice; false does
            // the reverse.
            if (isMTN)
            {
                MTNLayout.Visibility = ViewStates.Visible;
                saleLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                MTNLayout.Visibility = ViewStates.Gone;
                saleLayout.Visibility = ViewStates.Visible;
            }

            order.Text = orderNumber;
            // String concatenation formats the numbers. For example, 40 bags shows "40", and a
            // weight of 12.5 shows "12.5" in the current culture's number format.
            NoOfbags.Text = "" + bags;
            DispatchWeight.Text = "" + weight;
            containerNumber.Text = containerNo;
            invoiceNumber.Text = invoiceNo;
            truckNumber.Text = truckNo;
            warehouse.Text = destinationWH;

            editImage.Click += EditImage_Click;
            confirmButton.Click += ConfirmButton_Click;

            return view;
        }

        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            // The send dialog appears only when the lot's latest status carries at least one
            // quality parameter; otherwise a warning asks for parameters first.
            if (ValidateFields())
            {
                WarningDialog();
            }
            else
            {
                // The only button uses this fragment as its listener, and its OnClick is empty, so
                // tapping it just closes the warning.
                AlertDialog.Builder builder = new AlertDialog.Builder(context);
                builder.SetCancelable(true)
                .SetTitle(context.Resources.GetString(Resource.String.activity_login_warning))
                .SetMessage(context.Resources.GetString(Resource.String.activity_dispatch_confirm_enter_parameter))
                .SetInverseBackgroundForced(true)
                .SetPositiveButton(context.Resources.GetString(Resource.String.DialogPositiveButton), this);
                var dialog = builder.Create();
                dialog.Show();
            }
        }
        private bool ValidateFields()
        {
            bool isValidationPassed = false;
            // A null or empty list fails the check. The check expects latestLotSatus itself to be
            // non-null.
            if(dispatchLot.latestLotSatus.wHQualityParameterDTO == null || dispatchLot.latestLotSatus.wHQualityParameterDTO.Count==0){
                return false;
            }

            // Any non-null list that is not empty passes, whether or not its values are filled in.
            foreach (Models.WHLot.WhQualityParameter qualityParameter in dispatchLot.latestLotSatus.wHQualityParameterDTO)
            {
                if (qualityParameter.qualityParameterValue != null && !qualityParameter.qualityParameterValue.Equals(""))
                {

                    isValidationPassed = true;
                    return true;
                }

            }

            return true;
        }


        private void EditImage_Click(object sender, EventArgs e)
        {
            // Pops back to the edit step, where the values entered before are still on the lot.
            FragmentManager.PopBackStackImmediate();

        }

        /// <summary>
        /// On success the completed screen is keyed by dispatchLot.icoNumber, which the edit step
        /// set from the chosen order.
        /// </summary>
        public void ShowSuccess(bool v)
        {
            if (v)
            {
                // The completed view is built from dispatchLot.icoNumber rather than from the
                // response, which the presenter reduces to a flag.
                Fragment newFrag = new Dispatch.DispatchCompleted.BlendingDonCompleted.BlendingDONCompletedView(dispatchLot.icoNumber);
                FragmentTransaction transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.centerFrame, newFrag);
                transaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(newFrag);
                // Keeping the confirm screen on the back stack lets Back return here from the
                // completed view.
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
            else
            {

                // On failure the confirm screen stays in place, so the user can tap confirm and
                // send again.
                ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.activity_dispatch_confirm_error_last_transaction));
            }
        }

        /// <summary>
        /// Listener for the warning dialog's OK button; closing the dialog is all it needs.
        /// </summary>
        public void OnClick(IDialogInterface dialog, int which)
        {
        }

        public void WarningDialog()
        {

            AlertDialog.Builder alertDialog = new AlertDialog.Builder(context);
            // The dialog is created first, and its title, message and buttons are then set on the
            // AlertDialog itself rather than on the builder.
            AlertDialog alert = alertDialog.Create();
            alert.SetTitle(context.Resources.GetString(Resource.String.activity_disptach_confirm_dispatch));

            alert.SetMessage(context.Resources.GetString(Resource.String.activity_change_lot_status_to_dispatch_warning));
            alert.SetButton(context.Resources.GetString(Resource.String.DialogPositiveButton), (c, ev) =>
            {

                // Only the fields of the chosen mode are filled; the other mode's fields stay
                // unset in the request.
                DispatchDTO request = new DispatchDTO();
                // The ICO number is taken from activeShipmentOrder. The edit step sets this from
                // the same list entry as dispatchLot.icoNumber, so both hold the same value after
                // a save.
                request.icoNumber = dispatchLot.activeShipmentOrder.icoNumber;
                if (isMTN)
                {
                    request.truckNumber = dispatchLot.truckNumber;
                    request.destination = dispatchLot.destination;
                    request.destinationWarehouseId = dispatchLot.destinationWarehouseId;
                    request.isMTN = true;
                }
                else
                {
                    request.containerNumber = dispatchLot.containerNumber;
                    request.invoiceNumber = dispatchLot.invoiceNumber;
                    request.isMTN = false;
                }

                // Both .Value reads throw if the area id or the user's warehouse id is null.
                request.warehouseAreaId = dispatchLot.warehouseAreaId.Value;
                // The warehouse id comes from the logged-in user's details, not from the lot,
                // while the area id comes from the lot.
                request.warehouseId = UserUtils.UserDetails().warehouseId.Value;
                request.warehouseLotDisplayId = dispatchLot.warehouseLotDisplayId;

                // The dialog closes when the button is tapped. The outcome arrives later through
                // the presenter's callback into ShowSuccess.
                presenter.SaveDispatchLot(request);

            });
            alert.SetButton2(context.Resources.GetString(Resource.String.DialogNegativeButton), (c, ev) =>
            {
                // Closes the dialog without building or sending a request.
                alert.Cancel();
            });
            alert.Show();

        }
    }
}
