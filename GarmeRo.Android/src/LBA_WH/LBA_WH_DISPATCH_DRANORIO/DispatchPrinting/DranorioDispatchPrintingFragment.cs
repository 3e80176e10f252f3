/*
 * Prints a dispatch label for the active lot on a Bluetooth TSC printer as soon as this screen's
 * view is built. SetupBluetoothPrinter reads the saved printer address; if Bluetooth is off it
 * asks the user to turn it on and continues from OnActivityResult. GetPrinterMAC either prints
 * straight away to the saved address or, when none is saved, lists the bonded devices in a dialog;
 * the user's choice arrives in OnClick, is saved and then printed to. Start_Print runs on a worker
 * task, builds a QR code image and text lines from the lot data held by the container activity,
 * and reports back through RunOnUiThread. Both buttons restart Lba_wh_activity, and Back shows the
 * home fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Utilities;
using GarmeRo.Android.Views.LBA_WH.LBA_WH_HOME;
using GarmeRo.Models.LbaWH;
using GarmeRo.Utils;
using Android.Support.V4.App;
using Java.IO;
using Com.Example.Tscdll;
using Fragment = Android.Support.V4.App.Fragment;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.DispatchPrinting
{
    public class DranorioDispatchPrintingFragment : Fragment, View.IOnKeyListener, IDialogInterfaceOnClickListener
    {
        private Context context;
        private Activity containerActivity;
        private Typeface boldTypeface, normalTypeface, lightTypeFace;

        private BluetoothAdapter bluetoothAdapter;
        /// <summary>
        /// Request code that OnActivityResult checks to recognise the answer to the Bluetooth
        /// enable prompt.
        /// </summary>
        private static int REQUEST_ENABLE_BT = 1234;
        /// <summary>
        /// Bonded devices shown in the selection dialog. OnClick walks this same collection in the
        /// same order to turn the clicked index back into a device, so it must stay unchanged
        /// between showing the dialog and the click.
        /// </summary>
        private ICollection<BluetoothDevice> pairedDevices;

        /// <summary>
        /// Printer address read during setup. GetPrinterMAC compares it with the empty string to
        /// decide whether the selection dialog is needed.
        /// </summary>
        private string tscPrinterMacAddress;
        /// <summary>
        /// Address used for the current print: either the saved one or the one picked in the
        /// dialog.
        /// </summary>
        private string printerMacAddress;

        /// <summary>
        /// Only showProgress creates or dismisses this dialog, and it keeps it null whenever no
        /// dialog is open.
        /// </summary>
        private ProgressDialog mDialogLoading;

        TextView qr_text;

        /// <summary>
        /// Both lot objects come from the container activity in OnCreate and are read later by
        /// Start_Print on the worker thread.
        /// </summary>
        private ActiveReceiveLots activeReceiveLot;
        private LbaDispatchLot lbaDispatchLotDto;

        Button crossButton;
        Button okbutton;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            context = Activity;
            boldTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Bold.ttf");
            normalTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
            lightTypeFace = Typeface.CreateFromAsset(context.Assets, "Montserrat-Light.ttf");

            // OnAttach runs before OnCreate, so containerActivity is already set here. The cast
            // requires the host to be Lba_wh_activity.
            activeReceiveLot = ((Lba_wh_activity)containerActivity).GetActiveReceiveLots();
            lbaDispatchLotDto = ((Lba_wh_activity)containerActivity).GetLbaDispatchLot();
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);

            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.LBA_WH_DISPATCH_DRANORIO_ENTER_DISPATCH_PRINTING_FRAGMENT, container, false);

            FindViews(view);
            HandleEvents();


            // Printing starts while the view is still being created. The status text below is set
            // whether printing began or is waiting for the Bluetooth prompt.
            SetupBluetoothPrinter();

            qr_text.Text = "Dispatch note for \n " + activeReceiveLot.warehouseLotDisplayId + "\nis being printed.";
            
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Keeps the keyboard hidden and gives the root view focus, so its key listener
            // receives the Back key.
            Activity.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            View.FocusableInTouchMode = true;
            View.RequestFocus();
            View.SetOnKeyListener(this);
        }

        private void HandleEvents()
        {
            crossButton.Click += (s, e) =>
            {
                // Starts Lba_wh_activity afresh rather than popping back through the dispatch
                // screens.
                Intent i = new Intent(Activity, typeof(Lba_wh_activity));
                StartActivity(i);
            };

            okbutton.Click += (s, e) =>
            {
                Intent i = new Intent(Activity, typeof(Lba_wh_activity));
                StartActivity(i);
            };


        }

        private void SetupBluetoothPrinter()
        {
            tscPrinterMacAddress = TSCBluetoothUtils.TSCPrinterMacAddress();

            bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
            // With Bluetooth off, the user is asked to enable it and GetPrinterMAC waits for the
            // answer in OnActivityResult.
            if (!bluetoothAdapter.IsEnabled)
            {
                var enableBluetoothIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                StartActivityForResult(enableBluetoothIntent, REQUEST_ENABLE_BT);
                return;
            }


            GetPrinterMAC(tscPrinterMacAddress);

        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only an accepted enable request goes on to GetPrinterMAC; with any other result
            // nothing is printed.
            if (requestCode == REQUEST_ENABLE_BT && resultCode == (int)Result.Ok)
            {
                GetPrinterMAC(tscPrinterMacAddress);
            }
        }

        public void GetPrinterMAC(string printerMac)
        {

            // An empty address means no printer has been chosen yet, so the user must pick one
            // from the paired devices.
            if (("").Equals(printerMac))
            {

                #region ShowPrinterDialogSelection
                bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                pairedDevices = bluetoothAdapter.BondedDevices; //Bonded Devices
                List<string> s = new List<string>();
                // Names are added in the enumeration order of pairedDevices, and OnClick relies on
                // that order to map the clicked index to a device.
                foreach (BluetoothDevice bt in pairedDevices)
                    s.Add(bt.Name);


                string[] deviceList = s.ToArray();
                var builder = new AlertDialog.Builder(context);
                // Passing this fragment as the listener sends the click to OnClick.
                builder.SetTitle(context.Resources.GetString(Resource.String.SelectPrinter))
                        .SetItems(deviceList, this);


                var alert = builder.Create();
                alert.Show();
                #endregion
            }
            else
            {
                printerMacAddress = printerMac;
                // Prints on a separate task. Unlike OnClick, this path does not open the progress
                // dialog first.
                new Task(() => { Start_Print(printerMac); }).Start();
            }

        }

        /// <summary>
        /// Counts through pairedDevices until the counter equals the clicked index; for example,
        /// which = 2 picks the third bonded device. The device's address is saved through
        /// TSCBluetoothUtils before printing.
        /// </summary>
        public void OnClick(IDialogInterface dialog, int which)
        {
            var item = which; //which index clicked on
            var c = 0;
            foreach (BluetoothDevice bt in pairedDevices)
            {
                if (c == item)
                {
                    printerMacAddress = bt.Address;

                    TSCBluetoothUtils.PersistTSCPrinterMACAddress(printerMacAddress);

                    // The progress dialog is opened on the UI thread before the worker task
                    // starts, so it is already showing while the port opens.
                    containerActivity.RunOnUiThread(() =>
                    {
                        showProgress(true);
                    });
                    new Task(() => { Start_Print(printerMacAddress); }).Start();
                    break;
                }
                c++;
            }
        }

        private void Start_Print(string macAddress)
        {
            // Both call sites run it on a worker thread, so the screen and its progress dialog stay
            // live while the printer connects; what it shows goes through RunOnUiThread. An
            // Openport result of "-1" means the connection failed.
            TSCActivity TscDll = new TSCActivity();
            string status = TscDll.Openport(macAddress);
            if (status.Equals("-1"))
            {
                containerActivity.RunOnUiThread(() =>
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.PrinterUnavailable), ToastLength.Short).Show();
                    showProgress(false);
                });
                return;
            }
            else
            {
                // The printer is set up and its buffer cleared before any content is sent, so the
                // label starts empty.
                var height = 100;
                TscDll.Setup(76, height, 4, 4, 0, 0, 0);
                TscDll.Clearbuffer();
                TscDll.Sendcommand("SET TEAR ON\n");
                Bitmap qrCode = null;
                // Sendpicture takes a file path, so the QR bitmap is written as a JPEG into the
                // app's documents folder first.
                String qrCodeFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                qrCodeFilePath += "/test.jpg";

                try
                {
                    qrCode = new WarehouseQRCodeUtil(context).TextToImageEncode(activeReceiveLot.warehouseLotDisplayId);

                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    // Encodes the QR code as JPEG at quality 40 into memory before it is written
                    // to the file.
                    qrCode.Compress(Bitmap.CompressFormat.Jpeg, 40, ms);
                    var file = new File(qrCodeFilePath);
                    // CreateNewFile leaves a file from an earlier print where it is.
                    file.CreateNewFile();
                    var fos = new Java.IO.FileOutputStream(file);    //erase & writes over any existing file
                    fos.Write(ms.ToArray());
                    fos.Close();
                }
                catch (System.Exception e)
                {
                    // Any failure while building or saving the image closes the port opened above,
                    // abandons the print and shows the exception message.
                    TscDll.Closeport();
                    containerActivity.RunOnUiThread(() =>
                    {
                        Toast.MakeText(context, e.Message, ToastLength.Short).Show();
                        showProgress(false);
                    });
                    return;
                }

                TscDll.Sendpicture(153, 50, qrCodeFilePath);
                // Text rows are placed 50 units apart, from y 350 down to 750, below the picture
                // drawn at y 50. The time is written as day, full month name and year, followed by
                // the 24-hour time without a colon and then "HRS".
                TscDll.Printerfont(10, 350, "3", 0, 1, 1, "COMPLETED:" + System.DateTime.Now.ToString("dd MMMM yyyy, HHmm") + " HRS");
                TscDll.Printerfont(150, 400, "3", 0, 1, 1, "ACTION BY: " + UserUtils.UserDetails().username);
                TscDll.Printerfont(10, 450, "3", 0, 1, 1, "LOT DISPATCH ID: " + activeReceiveLot.warehouseLotDisplayId);
                // gradeValue is the grade name set by the grade spinner on the enter-details
                // screen.
                TscDll.Printerfont(10, 500, "3", 0, 1, 1, "GRADE : " + ((Lba_wh_activity)containerActivity).gradeValue);
                TscDll.Printerfont(10, 550, "3", 0, 1, 1, "LOT WEIGHT: " + lbaDispatchLotDto.grossWeight
                                        + " Kg");
                TscDll.Printerfont(10, 600, "3", 0, 1, 1, "IS CLOSED?: " + (lbaDispatchLotDto.isClosedLot ? "YES" : "NO"));
                TscDll.Printerfont(10, 650, "3", 0, 1, 1, "LOT DISPATCHED TO: " + lbaDispatchLotDto.destination);
                // The truck row is printed only for a non-null, non-empty number; otherwise row
                // 700 stays blank.
                if (null != lbaDispatchLotDto.truckNumber && lbaDispatchLotDto.truckNumber != "")
                {
                    TscDll.Printerfont(10, 700, "3", 0, 1, 1, "TRUCK NO: " + lbaDispatchLotDto.truckNumber);
                }
                TscDll.Printerfont(10, 750, "3", 0, 1, 1, "------------------------------------");
                TscDll.Printlabel(1, 1);

                TscDll.Closeport();

                // The success toast and hiding the progress dialog are posted separately; the UI
                // thread runs them in that order.
                containerActivity.RunOnUiThread(() =>
                {
                    ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.PrintSuccessful));
                });


                containerActivity.RunOnUiThread(() =>
                {
                    showProgress(false);
                });
            }
        }

        /// <summary>
        /// Creates a non-cancelable dialog only when show is true and none is open. Any other call
        /// while a dialog is open dismisses it and clears the field, so a later call with true can
        /// create a new one.
        /// </summary>
        private void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context,
                    "",
                    context.Resources.GetString(Resource.String.ProgressPrinting),
                    true);

                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }

        private void FindViews(View view)
        {
            crossButton = view.FindViewById<Button>(Resource.Id.cross_btn);
            okbutton = view.FindViewById<Button>(Resource.Id.okbutton);
            qr_text = view.FindViewById<TextView>(Resource.Id.qr_text);
        }

        /// <summary>
        /// Back goes to the home screen instead of returning to earlier dispatch screens, so the
        /// same lot cannot be dispatched twice: the back stack is emptied first, so Back on the home
        /// screen cannot bring this screen back and print again. Only the key-down event is
        /// handled, so key-up still reaches the default handling.
        /// </summary>
        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Back)
            {
                // PopBackStack is asynchronous, so BackStackEntryCount does not change during the
                // loop and one pop is queued for each entry.
                for (int i = 0; i < FragmentManager.BackStackEntryCount; i++)
                {
                    FragmentManager.PopBackStack();
                }
                global::Android.Support.V4.App.Fragment fragment = new LbaWhHomeFragment();
                var ft = FragmentManager.BeginTransaction();
                ft.Replace(Resource.Id.content_frame_lba_wh, fragment);
                ft.AddToBackStack(null);
                ft.Commit();
                return true;
            }

            else
            {
                return false;
            }
        }
    }
}
