/*
 * Shows the stored QR label records in a list and prints them all on a Zebra printer. A print
 * click reloads the records, concatenates one ZPL label per record into the zpl field, and then
 * resolves the printer address. That address is a Bluetooth MAC or an IP from settings, or a
 * paired device picked in a dialog whose OnClick continues the flow. A background task connects,
 * checks printer status, writes the labels, deletes every stored record and refreshes the list. UI
 * work from background threads goes through RunOnUiThread, and a single progress dialog is tracked
 * in mDialogLoading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Android.Views.SQLite;
using GarmeRo.SQLite;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Settings.LandingPage
{
    public class QRCodePrintFragment : global::Android.Support.V4.App.Fragment, IDialogInterfaceOnClickListener
    {
        private RecyclerView mRecyclerView;
        private RecyclerView.Adapter mAdapter;
        private Context context;
        private RecyclerView.LayoutManager mLayoutManager;
        private Button qrCodePrint, qrCodeClear;
        private BluetoothAdapter bluetoothAdapter;
        private ICollection<BluetoothDevice> pairedDevices;
        private static int REQUEST_ENABLE_BT = 1234;
        private string printerMacAddress;
        /// <summary>
        /// Holds the last loaded records and is replaced on every load and on every print click.
        /// </summary>
        private List<QRPrintData> qrCodePrintData;
        private IConnection connection;
        private ProgressDialog mDialogLoading;
        /// <summary>
        /// The print click builds this label script, and PrintAsync later reads it on another
        /// thread, so a click must come before printing.
        /// </summary>
        private string zpl;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your fragment here
            context = this.Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                              Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.qr_code_print, container, false);

            //Find views
            FindViews(view);

            //Attach button handlers
            ActionListener();

            //Data in Async
            Task.Run(async () =>
            {
                getDataAsync();
            });

            return view;
        }

        private void getDataAsync()
        {
            // The query runs on the calling thread: a pool thread at view creation or after
            // printing, and the UI thread after a clear.
            qrCodePrintData = QRPrintDataRepository.GetAllQRPrintDataAsync(SQLitePathHelper.GetDatabasePath());

            this.Activity.RunOnUiThread(() =>
            {
                getRecyclerView(qrCodePrintData);
            });
        }

        private void ActionListener()
        {
            this.qrCodePrint.Click += QrCodePrint_Click;
            this.qrCodeClear.Click += QrCodeClear_Click;
        }

        private void QrCodeClear_Click(object sender, EventArgs e)
        {
            // Deletes every record and then reloads, so the list shows empty.
            QRPrintDataRepository.DeleteAllQRPrintData(SQLitePathHelper.GetDatabasePath());
            getDataAsync();
        }

        private void QrCodePrint_Click(object sender, EventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Reloads from the database instead of using the shown list, so records added since
            // the last refresh are included.
            qrCodePrintData = QRPrintDataRepository.GetAllQRPrintDataAsync(SQLitePathHelper.GetDatabasePath());

            // With no records the loop adds nothing and zpl ends up empty, yet the printer flow
            // still runs.
            foreach (var data in qrCodePrintData)
            {
                StringBuilder zplBuilderPrinting = new StringBuilder();

                // Receiving records get a taller label with two identical blocks, one for the lot
                // and one for the bag. Every other process, including a null lastProcess, gets
                // only the bag block.
                if (data.lastProcess != null && data.lastProcess.Equals("Receiving"))
                {
                    //ZPL script to create a label
                    zplBuilderPrinting.Append("^XA");
                    // ^XA opens a label and ^PW sets the print width in dots. ^A0I prints text
                    // rotated 180 degrees, and ^FS closes each field.
                    zplBuilderPrinting.Append("^PW550");
                    //QR Code for lot
                    zplBuilderPrinting.Append("^FT500,900^A0I,30,30^FH\\^FD" + data.lotId + "^FS");
                    // ^BQN draws a QR code at this ^FT position. Its data is lotId after the LA,
                    // prefix, followed by CR LF written as hex escapes under ^FH.
                    zplBuilderPrinting.Append("^FT39,950^BQN,2,15");
                    zplBuilderPrinting.Append("^FH\\^FDLA," + data.lotId + "\\0D\\0A^FS");
                    zplBuilderPrinting.Append("^FT500,850^A0I,25,25^FH\\^FDNO. OF BAGS: " + data.numOfBags + " ^FS");
                    zplBuilderPrinting.Append("^FT500,800^A0I,25,25^FH\\^FDWEIGHT: " + data.grossWeight + " KG^FS");
                    zplBuilderPrinting.Append("^FT500,750^A0I,25,25^FH\\^FDGRADE: " + data.gradeName + "^FS");
                    zplBuilderPrinting.Append("^FT500,700^A0I,25,25^FH\\^FDCERTIFICATION: " + data.certificationName + " ^FS");
                    zplBuilderPrinting.Append("^FT500,650^A0I,25,25^FH\\^FDLAST PROCESSING: " + data.lastProcess + "^FS");
                    zplBuilderPrinting.Append("^FT500,600^A0I,25,25^FH\\^FDCOMPLETED: " + data.completed + " HRS^FS");
                    zplBuilderPrinting.Append("^FT500,570^A0I,25,25^FH\\^FDACTION BY: " + data.action + "^FS");
                    // This ^PQ sits mid-label; the label only closes with ^XZ after the second
                    // block.
                    zplBuilderPrinting.Append("^PQ1,0,1,Y");

                    //QR Code for bag
                    zplBuilderPrinting.Append("^FT500,450^A0I,30,30^FH\\^FD" + data.lotId + "^FS");
                    zplBuilderPrinting.Append("^FT39,500^BQN,2,15");
                    zplBuilderPrinting.Append("^FH\\^FDLA," + data.lotId + "\\0D\\0A^FS");
                    zplBuilderPrinting.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + data.numOfBags + " ^FS");
                    zplBuilderPrinting.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + data.grossWeight + " KG^FS");
                    zplBuilderPrinting.Append("^FT500,300^A0I,25,25^FH\\^FDGRADE: " + data.gradeName + "^FS");
                    zplBuilderPrinting.Append("^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: " + data.certificationName + " ^FS");
                    zplBuilderPrinting.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + data.lastProcess + "^FS");
                    zplBuilderPrinting.Append("^FT500,150^A0I,25,25^FH\\^FDCOMPLETED: " + data.completed + " HRS^FS");
                    zplBuilderPrinting.Append("^FT500,120^A0I,25,25^FH\\^FDACTION BY: " + data.action + "^FS");
                    zplBuilderPrinting.Append("^PQ1,0,1,Y^XZ");
                }
                else
                {
                    //ZPL script to create a label
                    zplBuilderPrinting.Append("^XA");
                    zplBuilderPrinting.Append("^PW550");

                    //QR Code for bag
                    zplBuilderPrinting.Append("^FT500,450^A0I,30,30^FH\\^FD" + data.lotId + "^FS");
                    zplBuilderPrinting.Append("^FT39,500^BQN,2,15");
                    zplBuilderPrinting.Append("^FH\\^FDLA," + data.lotId + "\\0D\\0A^FS");
                    zplBuilderPrinting.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + data.numOfBags + " ^FS");
                    zplBuilderPrinting.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + data.grossWeight + " KG^FS");
                    zplBuilderPrinting.Append("^FT500,300^A0I,25,25^FH\\^FDGRADE: " + data.gradeName + "^FS");
                    zplBuilderPrinting.Append("^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: " + data.certificationName + " ^FS");
                    zplBuilderPrinting.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + data.lastProcess + "^FS");
                    zplBuilderPrinting.Append("^FT500,150^A0I,25,25^FH\\^FDCOMPLETED: " + data.completed + " HRS^FS");
                    zplBuilderPrinting.Append("^FT500,120^A0I,25,25^FH\\^FDACTION BY: " + data.action + "^FS");
                    zplBuilderPrinting.Append("^PQ1,0,1,Y^XZ");
                }

                // Labels are simply concatenated, and each ^XA to ^XZ pair is a separate label.
                stringBuilder.Append(zplBuilderPrinting.ToString());
            }

            zpl = stringBuilder.ToString();

            // Address lookup and printing continue from here; nothing is printed inside this
            // handler.
            SetupBluetoothPrinter();

        }

        //Find all view from layout
        private void FindViews(View view)
        {
            this.mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.list_table_view);
            this.qrCodePrint = view.FindViewById<Button>(Resource.Id.btn_print);
            this.qrCodeClear = view.FindViewById<Button>(Resource.Id.btn_clear);
        }

        /// <summary>
        /// Get recycler view for show data
        /// </summary>
        /// <param name="qrPrintData"></param>
        public void getRecyclerView(List<QRPrintData> qrPrintData)
        {
            // Every refresh creates a new layout manager and a new adapter, replacing the previous
            // ones.
            mLayoutManager = new LinearLayoutManager(context);
            this.mRecyclerView.SetLayoutManager(mLayoutManager);

            mAdapter = new QRCodePrintListAdapter(qrPrintData);
            this.mRecyclerView.SetAdapter(mAdapter);
        }


        #region Bluetooth Printing
        private void SetupBluetoothPrinter()
        {
            string printerMac = String.Empty;
            // A true value means Bluetooth and uses the stored MAC; false uses the stored IP
            // address as the connection address.
            if (PrintingConfigUtils.PrinterConfiguration == true)
            {
                printerMac = BluetoothUtils.PrinterMacAddress();
            }
            else
            {
                printerMac = IPAddressUtils.PrinterIpAddress();
            }

            bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
            // The enable request opens another activity, but GetPrinterMAC is called straight away
            // without waiting for its result.
            if (!(bluetoothAdapter.IsEnabled))
            {
                Intent enableBluetooth = new Intent(BluetoothAdapter.ActionRequestEnable);
                StartActivityForResult(enableBluetooth, REQUEST_ENABLE_BT);
            }
            GetPrinterMAC(printerMac);
        }

        public void GetPrinterMAC(string printerMac)
        {
            // In Bluetooth mode an empty string opens the paired-device picker; otherwise the value
            // is used directly as the printer address.
            if (printerMac == "" && PrintingConfigUtils.PrinterConfiguration)
            {
                //SELECT PRINTER
                bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                //Get paired devices 
                pairedDevices = bluetoothAdapter.BondedDevices;

                // Names are added in BondedDevices order. OnClick walks the same saved collection,
                // so a dialog index maps back to the device shown at that position.
                List<string> s = new List<string>();

                //list of paired devices
                foreach (BluetoothDevice bt in pairedDevices)
                    s.Add(bt.Name);

                //array of paired printers
                string[] printers = s.ToArray();

                //Setting up a dialog within the fragment
                global::Android.App.AlertDialog.Builder builder = new global::Android.App.AlertDialog.Builder(context);
                builder.SetTitle("Please Select The Printer")
                       .SetItems(printers, this);

                global::Android.App.AlertDialog alert = builder.Create();
                alert.Show();
            }
            else
            {
                // The value is stored in printerMacAddress even when it is an IP address.
                printerMacAddress = printerMac;
                Start_Print(printerMac);
            }
        }

        private void Start_Print(string printerMac)
        {
            //Do Print Bluetooth
            string address = printerMac;
            // A new task runs the print, so connecting and writing stay off the UI thread.
            new Task(new Action(() =>
            {
                PrintAsync(address);
            })).Start();
        }

        private void PrintAsync(string address)
        {
            try
            {
                this.Activity.RunOnUiThread(() =>
                {
                    showProgress(true, context.Resources.GetString(Resource.String.bluetooth_connect_loading));
                });

                // The helper's connection is reused when it is open; otherwise a new one is built
                // from the address and opened. Any exception lands in the catch below, which shows
                // a toast and closes the dialog.
                connection = QRPrinterHelper.ConnectQRPrinter(address);
                if (connection == null || !connection.IsConnected)
                {
                    connection = ConnectionBuilder.Current.Build(address);
                    connection.Open();
                }

                if (CheckPrinterStatus(connection) == true)
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        // The first call dismisses the connecting dialog. Without it the show call
                        // would dismiss instead, because showProgress closes any dialog that is
                        // already open.
                        showProgress(false, null);
                        showProgress(true, context.Resources.GetString(Resource.String.bluetooth_print_loading));
                    });

                    //Write data
                    connection.Write(Encoding.ASCII.GetBytes(zpl));

                    // Records are deleted only after the write returns, so an earlier failure
                    // keeps them for the next attempt.
                    QRPrintDataRepository.DeleteAllQRPrintData(SQLitePathHelper.GetDatabasePath());

                    // Close the connection to release resources.
                    QRPrinterHelper.DisconnectQRPrinter();

                    // Refreshes the list from this background thread; the rebuild itself is posted
                    // to the UI thread.
                    getDataAsync();
                }
                // Closing goes through the UI thread too, so it runs after the posted show.
                this.Activity.RunOnUiThread(() => showProgress(false, null));
            }
            catch (Exception e)
            {
                this.Activity.RunOnUiThread(() =>
                {
                    ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.bluetooth_error_print) + e.Message);
                });
                this.Activity.RunOnUiThread(() => showProgress(false, null));
            }
        }

        private bool CheckPrinterStatus(IConnection connection)
        {
            // Status is read over the same connection that will carry the labels.
            IZebraPrinter printer = ZebraPrinterFactory.Current.GetInstance(PrinterLanguage.ZPL, connection);
            IPrinterStatus printerStatus = printer.CurrentStatus;

            if (printerStatus.IsReadyToPrint == false)
            {
                this.Activity.RunOnUiThread(() =>
                {
                    ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.bluetooth_error_status_print));
                });
            }

            // A printer that is not ready (out of paper, paused, head open) gets nothing: the
            // labels stay stored for the next print.
            return printerStatus.IsReadyToPrint;
        }

        public void OnClick(IDialogInterface dialog, int which)
        {
            // which is the position of the tapped name in the dialog's array, matched by counting
            // through the saved devices.
            int index = 0;
            //find selected device
            foreach (BluetoothDevice bt in pairedDevices)
            {
                if (index == which)
                {
                    //set printer server 
                    printerMacAddress = bt.Address;
                    // The chosen MAC is saved through BluetoothUtils before the print starts.
                    BluetoothUtils.PersistPrinterMACAddress(printerMacAddress);
                    Start_Print(printerMacAddress);
                    break;
                }
                index++;
            }
        }

        private void showProgress(bool show, string message)
        {
            // A show call with no open dialog creates one. Any other call, including a show while
            // a dialog is open, dismisses the dialog and clears the field.
            if (show && mDialogLoading == null)
            {
                this.mDialogLoading = ProgressDialog.Show(context, "", message, true);
                this.mDialogLoading.SetCancelable(false);
                this.mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                this.mDialogLoading.Dismiss();
                this.mDialogLoading = null;
            }
        }
        #endregion
    }
}
