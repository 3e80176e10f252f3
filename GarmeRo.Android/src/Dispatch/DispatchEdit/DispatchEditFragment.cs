/*
 * Edit screen for a dispatch lot taken from LandingPageActivity. It shows the lot's bags and
 * weight and lets the user pick a shipment order. The user then fills either sale details
 * (container and invoice numbers) or MTN details (truck number and destination warehouse).
 * OnCreate builds a DispatchLotEditPresenter, and OnCreateView asks it to fetch order numbers; the
 * presenter calls back showProgress and populateOrderList, which keeps the list and the index that
 * matches the lot's ico number. A valid save writes the fields into the shared dispatch object,
 * stores it on the activity and replaces the centre frame with ConfirmDispatch.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.Disptach;
using Android.Graphics;
using GarmeRo.Models.Master;
using GarmeRo.Utils;
using Android.Text;
using Android.Content;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.Android.Views.Dispatch.DispatchConfirm;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Android.Views.Adapters;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.Dispatch.DispatchEdit
{
    public class DispatchEditFragment : Fragment, IView
    {

        private Spinner orderNumber;
        private EditText containerNumber, invoiceNumber;
        private Button saveButton;
        private TextView numberOfBags;
        private TextView dispatchWeight;
        private TextView errorText;
        private TextView icoNumber;
        private ImageView icoEdit;
        private WarehouseListAdapter warehouseListAdapter;
        private ToggleButton lotSource;
        private LinearLayout saleLayout, mtnLayout;
        private EditText truckNumber;
        private Activity containerActivity;
        private Context context;
        private IUserActions userActions;
        /// <summary>
        /// Lot object shared with LandingPageActivity. The warehouse spinner writes its destination
        /// fields as soon as an item is selected; every other field is written only by a successful
        /// save.
        /// </summary>
        private DispatchLotDTO dispatch;
        private Typeface typeface;
        private ActiveShipmentOrder activeShipmentOrder;
        private List<ShipmentOrder> shipmentOrderList;
        private Spinner warehouses;
        /// <summary>
        /// Mirrors the lotSource toggle. It decides which fields SaveButton_Click validates and is
        /// copied onto the lot.
        /// </summary>
        private bool isMTN = false;
        /// <summary>
        /// Non-null only while the loading dialog is up, so repeated showProgress(true) calls open
        /// just one dialog.
        /// </summary>
        private ProgressDialog mDialogLoading;
        private bool isEditing = false;
        /// <summary>
        /// -1 means no shipment order is chosen, and saving is refused while it stays -1.
        /// populateOrderList sets it to the matching index, filling the spinner sets it to 0, and
        /// after that it follows the user's selection.
        /// </summary>
        private int spinnerPosition = -1;

        public DispatchEditFragment()
        {

        }


        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            // Kept so the save and navigation code can cast it to LandingPageActivity.
            containerActivity = activity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your fragment here
            context = Activity;
            // The presenter shares this service instance. It is built here so it exists before
            // OnCreateView calls FetchOrderNumbers.
            activeShipmentOrder = new ActiveShipmentOrder();
            userActions = new DispatchLotEditPresenter(context, this, activeShipmentOrder);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dispatch_lot_edit_fragment, container, false);
            typeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
            // Loaded before the fetch below because populateOrderList compares each order with
            // dispatch.icoNumber.
            dispatch = ((LandingPageActivity)containerActivity).getDispatchLot();
            userActions.FetchOrderNumbers();

            // Shipment-order spinner, hidden until the edit icon is tapped.
            orderNumber = view.FindViewById<Spinner>(Resource.Id.numberOfBags);
            containerNumber = view.FindViewById<EditText>(Resource.Id.containerNumberText);
            invoiceNumber = view.FindViewById<EditText>(Resource.Id.invoiceNumberText);
            saveButton = view.FindViewById<Button>(Resource.Id.saveButton);
            icoNumber = view.FindViewById<TextView>(Resource.Id.orderNumberText);
            icoEdit = view.FindViewById<ImageView>(Resource.Id.orderNumberTextEdit);
            lotSource = view.FindViewById<ToggleButton>(Resource.Id.lotSource);
            saleLayout = view.FindViewById<LinearLayout>(Resource.Id.saleLayout);
            mtnLayout = view.FindViewById<LinearLayout>(Resource.Id.mtnLayout);
            truckNumber = view.FindViewById<EditText>(Resource.Id.truckNumberText);
            warehouses = view.FindViewById<Spinner>(Resource.Id.warehouseListSpinner);

            lotSource.Checked = false;
            orderNumber.Visibility = ViewStates.Gone;
            // An ico number that is empty or the literal text "null" counts as missing, and the
            // warehouse lot display id is shown in its place.
            if (string.IsNullOrEmpty(dispatch.icoNumber) || dispatch.icoNumber == "null")
            {
                icoNumber.Text = dispatch.warehouseLotDisplayId;
            }
            else
            {
                icoNumber.Text = dispatch.icoNumber;
            }

            // Swaps the label for the spinner and fills the spinner from the fetched list. If no
            // orders have arrived, the spinner stays empty and spinnerPosition keeps its value.
            // The icon hides itself, so this runs once per view.
            icoEdit.Click += delegate
            {
                icoNumber.Visibility = ViewStates.Gone;
                icoEdit.Visibility = ViewStates.Gone;
                orderNumber.Visibility = ViewStates.Visible;
                initializeSpinnerValues();
            };

            containerNumber.SetTypeface(typeface, TypefaceStyle.Normal);
            invoiceNumber.SetTypeface(typeface, TypefaceStyle.Normal);
            saveButton.SetTypeface(typeface, TypefaceStyle.Normal);

            numberOfBags = view.FindViewById<TextView>(Resource.Id.numberOfBagsText);
            dispatchWeight = view.FindViewById<TextView>(Resource.Id.dispatchWeightText);
            errorText = view.FindViewById<TextView>(Resource.Id.errorText);

            // Warehouses come from the first entry of the cached data.
            List<WarehouseDTO> warehouseList = UserUtils.CacheData()[0].warehouseDTOs;
            PopulateWarehouseSpinner(warehouseList);

            // Concatenating with "" turns the numeric bag count and weight into text.
            numberOfBags.Text = "" + dispatch.bags;
            dispatchWeight.Text = "" + dispatch.weight;

            saveButton.Click += SaveButton_Click;
            // Any tap on the invoice field, or any change of its focus, hides the error banner.
            invoiceNumber.Click += CloseErrorText;
            invoiceNumber.FocusChange += CloseErrorText;
            lotSource.CheckedChange += RespondToLotSourceToggle;

            return view;
        }

        /// <summary>
        /// A null or empty list leaves the spinner without an adapter and the lot's destination
        /// untouched. Otherwise each selection copies that warehouse's id and name straight into
        /// dispatch, before any save.
        /// </summary>
        private void PopulateWarehouseSpinner(List<WarehouseDTO> warehouseList)
        {
            if (warehouseList != null && warehouseList.Count > 0)
            {
                warehouseListAdapter = new WarehouseListAdapter(context, warehouseList);
                warehouses.Adapter = warehouseListAdapter;

                warehouses.ItemSelected += (sender, args) =>
                {
                    dispatch.destinationWarehouseId = warehouseListAdapter.GetList()[args.Position].warehouseId;
                    dispatch.destination = warehouseListAdapter.GetList()[args.Position].warehouseName;
                };

            }
        }

        /// <summary>
        /// Checked means MTN: the MTN fields are shown, the sale fields are hidden, and the
        /// opposite holds when unchecked. The isMTN flag set here picks the validation path on
        /// save.
        /// </summary>
        private void RespondToLotSourceToggle(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (e.IsChecked == true)
                {
                    isMTN = true;
                    saleLayout.Visibility = ViewStates.Gone;
                    mtnLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    isMTN = false;
                    saleLayout.Visibility = ViewStates.Visible;
                    mtnLayout.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void CloseErrorText(object sender, EventArgs e)
        {
            errorText.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Setting the adapter puts the spinner on its first item, so spinnerPosition is set to 0
        /// to match. It then tracks every later selection.
        /// </summary>
        private void initializeSpinnerValues()
        {
            if (shipmentOrderList != null && shipmentOrderList.Count > 0)
            {
                var shipmentOrderAdapter = new ArrayAdapter<ShipmentOrder>(context, Resource.Layout.dispatch_lot_spinner, shipmentOrderList);
                shipmentOrderAdapter.SetDropDownViewResource(Resource.Layout.dispatch_lot_spinner);
                orderNumber.Adapter = shipmentOrderAdapter;
                spinnerPosition = 0;

                orderNumber.ItemSelected += (sender, args) =>
                {
                    spinnerPosition = orderNumber.SelectedItemPosition;
                };
            }
        }

        /// <summary>
        /// Linear search for the first order whose icoNumber equals the lot's. For example, with
        /// orders A, B, C and a lot holding B, spinnerPosition becomes 1. With no match,
        /// spinnerPosition is left as it was, which starts as -1.
        /// </summary>
        public void populateOrderList(List<ShipmentOrder> shipmentOrderList)
        {
            this.shipmentOrderList = shipmentOrderList;

            for (int i = 0; i < shipmentOrderList.Count; i++)
            {
                if (shipmentOrderList[i].icoNumber == dispatch.icoNumber)
                {
                    spinnerPosition = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Only a change of state acts. Showing while already shown, or hiding while hidden, does
        /// nothing.
        /// </summary>
        public void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.activity_gov_issue_loading_string), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();

            }
            else if (!show && mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }

        /// <summary>
        /// isValidationFailed is true when a check has failed; the dispatch is
        /// saved only while it stays false.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            bool isValidationFailed = false;
            // A message of an earlier save (e.g. the order once missing) does not stay on.
            errorText.Text = "";
            // A shipment order is required in both modes.
            if (spinnerPosition == -1)
            {
                errorText.Text = context.Resources.GetString(Resource.String.activity_disptach_edit_ioc_required);
                isValidationFailed = true;
            }
            // MTN mode checks the truck number and destination; sale mode checks the container and
            // invoice numbers. Each failed field gets its own inline error.
            if (isMTN)
            {
                if (TextUtils.IsEmpty(truckNumber.Text.ToString()))
                {
                    truckNumber.SetError(context.Resources.GetString(Resource.String.activity_warehouse_fetch_blending_don_lot_number_field_error_message), null);
                    isValidationFailed = true;
                }
                if (dispatch.destination == "")
                {
                    isValidationFailed = true;
                    errorText.Text = context.Resources.GetString(Resource.String.activity_disptach_edit_warehouse_required);
                }
            }
            else
            {
                if (TextUtils.IsEmpty(containerNumber.Text.ToString()))
                {
                    containerNumber.SetError(context.Resources.GetString(Resource.String.activity_failed_process_successful), null);
                    isValidationFailed = true;
                }

                if (TextUtils.IsEmpty(invoiceNumber.Text.ToString()))
                {
                    invoiceNumber.SetError(context.Resources.GetString(Resource.String.activity_item_received_fragment_invoice_number_text), null);
                    isValidationFailed = true;
                }


            }

            // All fields are copied whatever the mode, so an MTN save still stores whatever
            // container and invoice text is present.
            if (!isValidationFailed)
            {

                errorText.Visibility = ViewStates.Gone;
                dispatch.containerNumber = containerNumber.Text.ToString();
                // Safe to index here because spinnerPosition only leaves -1 once shipmentOrderList
                // has been set.
                dispatch.activeShipmentOrder = shipmentOrderList[spinnerPosition];
                dispatch.icoNumber = shipmentOrderList[spinnerPosition].icoNumber;
                dispatch.invoiceNumber = invoiceNumber.Text;
                dispatch.truckNumber = truckNumber.Text.ToString();
                dispatch.isMTN = isMTN;
                ((LandingPageActivity)containerActivity).SetDispatchLot(dispatch);
                CompleteSave();
            }
            else
            {
                errorText.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Replaces the centre frame with ConfirmDispatch and records it in the activity's
        /// activeCenterFragments. Adding the transaction to the back stack lets Back return to this
        /// edit screen.
        /// </summary>
        public void CompleteSave()
        {
            Fragment newFrag = new ConfirmDispatch();
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.centerFrame, newFrag);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(newFrag);
            transaction.AddToBackStack(null);
            transaction.Commit();
        }
    }
}
