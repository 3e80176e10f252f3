/*
 * Builds the settings list from four resource strings and handles row taps through OnClick, which
 * the list adapter calls with the tapped position. The printer address field is filled from the
 * stored address when the view is made. It is read again when its row is tapped.
 */
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Utils;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.Settings.LandingPage
{
    /// <summary>
    /// Settings entry of the side menu: opens the queue of QR labels to print, saves the Wi-Fi
    /// printer's address, and chooses Bluetooth (row 2) or Wi-Fi (row 3) printing.
    /// </summary>
    public class SettingsLandingFragment : global::Android.Support.V4.App.Fragment, ClickListener
    {
        private Context context;
        private EditText printerIpAddress;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = this.Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SettingsLandingLayout, container, false);
            printerIpAddress = view.FindViewById<EditText>(Resource.Id.et_printer_ip);
            // The field starts with the stored address, so saving unchanged text keeps that
            // address.
            printerIpAddress.Text = IPAddressUtils.PrinterIpAddress();

            // The order here sets the positions that OnClick checks: 0 opens the print queue and 1
            // saves the printer address.
            string[] rows =
            {
                context.Resources.GetString(Resource.String.settings_qr_print),
                context.Resources.GetString(Resource.String.settings_save_printer_ip),
                context.Resources.GetString(Resource.String.settings_bluetooth_printer),
                context.Resources.GetString(Resource.String.settings_wifi_printer)
            };
            RecyclerView settingsList = view.FindViewById<RecyclerView>(Resource.Id.settingsList);
            settingsList.SetLayoutManager(new LinearLayoutManager(context));
            // The fragment passes itself as the click listener, so row taps come back to OnClick.
            settingsList.SetAdapter(new SettingsLandingListAdapter(this, rows, context));
            return view;
        }

        public void OnClick(int position)
        {
            if (position == 0)
            {
                QRCodePrintFragment qrCodePrint = new QRCodePrintFragment();
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                // This screen replaces the dataContent container, not the content frame used by
                // the lot screens.
                transaction.Replace(Resource.Id.dataContent, qrCodePrint);
                ((LandingPageActivity)this.Activity).activeCenterFragments.Add(qrCodePrint);
                // Back returns to the settings list.
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
            else if (position == 1)
            {
                // Surrounding spaces are removed before the address is persisted, and then the
                // toast confirms the save.
                IPAddressUtils.PersistPrinterIPAddress(printerIpAddress.Text.Trim());
                ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.settings_printer_ip_saved));
            }
        }
    }
}
