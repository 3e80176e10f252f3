/*
 * Prints a label for the warehouse lot held by the host activity, or saves its data when printing
 * fails. HandleEvents reads the lot from the activity stored in OnAttach, so OnAttach must run
 * before OnCreateView. The print click looks up names in cached master data, stores them in fields
 * that PrintAsync reads, and runs PrintAsync on a background task. PrintAsync builds a ZPL label
 * and sends it to a Bluetooth or network printer. If there is no printer address or no connection
 * opens, the QRPrintData is saved through QRPrintDataRepository and the screen closes.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using LinkOS.Plugin.Abstractions;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Android.Views.SQLite;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.SQLite;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Recieving.LotLevel.RecievePrinting
{
    public class RecievePrintingFragment : global::Android.Support.V4.App.Fragment, IView
    {
        Context context;
        IUserActionsListener presenter;

        private ImageView qrCode, tallySheets;
        private Button print_button;
        private ImageView closeButton;
        private WHLotLatestStatusDTO whLotLatestDTO;
        private Activity containerActivity;
        /// <summary>
        /// Set by the print click handler and read by PrintAsync. If a name has no match in the
        /// cache, the field keeps the value from an earlier click, or stays null.
        /// </summary>
        private string processingStageName, certificationTypeName, cropProduceStageName, warehouseLotDisplayId, noOfBags, grossWeight;
        /// <summary>
        /// Non-null only while a progress dialog is showing; showProgress uses it to decide whether
        /// to show or dismiss.
        /// </summary>
        private ProgressDialog mDialogLoading;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Toasts and dialog resources use this context, including from the background print
            // task.
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the view to the container
            // itself.
            View view = inflater.Inflate(Resource.Layout.ReceivePrintingLayout, container, false);
            presenter = new RecievePrintingPresenter(this);
            FindViews(view);
            HandleEvents();
            return view;
        }

        private void FindViews(View view)
        {
            qrCode = view.FindViewById<ImageView>(Resource.Id.qrCode);
            print_button = view.FindViewById<Button>(Resource.Id.qr_save_button);
            closeButton = view.FindViewById<ImageView>(Resource.Id.closeButton);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        private void HandleEvents()
        {
            // The lot is read once, when the view is created. A later change to the activity's lot
            // status is not seen by the button. The cast requires the host to be a
            // LandingPageActivity.
            whLotLatestDTO = ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO;
            print_button.Click += (b, c) =>
            {
                // Each loop scans the first cached master-data entry and keeps the last item whose
                // id matches the lot's.
                foreach (var item in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (item.processingStageId == whLotLatestDTO.processingStageId)
                    {
                        processingStageName = item.processingStageName;
                    }
                }
                foreach (var item in UserUtils.CacheData()[0].certificationTypes)
                {
                    if (item.certificationTypeId == whLotLatestDTO.certificationTypeId)
                    {
                        certificationTypeName = item.certificationTypeName;
                    }
                }
                foreach (var item in UserUtils.CacheData()[0].cropProduceStageDTO)
                {
                    if (item.cropProduceStageId == whLotLatestDTO.cropProduceStageId)
                    {
                        cropProduceStageName = item.cropProduceStageName;
                    }
                }
                warehouseLotDisplayId = whLotLatestDTO.warehouseLotDisplayId;
                noOfBags = whLotLatestDTO.noOfBags.ToString();
                grossWeight = whLotLatestDTO.grossWeight.ToString();

                var qrPrinterLater = new QRPrintData();
                qrPrinterLater.lotId = warehouseLotDisplayId;
                qrPrinterLater.numOfBags = noOfBags;
                qrPrinterLater.lastProcess = processingStageName;
                qrPrinterLater.grossWeight = grossWeight;
                qrPrinterLater.certificationName = certificationTypeName;
                qrPrinterLater.gradeName = cropProduceStageName;
                // Gives the day, the full month name, the year and a 24-hour time without a colon.
                // PrintAsync formats the time again, so the printed time can differ from the saved
                // one.
                qrPrinterLater.completed = DateTime.Now.ToString("dd MMMM yyyy, HHmm");
                qrPrinterLater.action = UserUtils.UserDetails().username;

                // Printing runs off the UI thread because connecting and writing block; every UI
                // change inside PrintAsync goes through RunOnUiThread. A failure in it, such as a
                // printer that drops the connection during the write, closes the connection and
                // the progress dialog and is shown; the screen stays for another try.
                Task task = new Task(() =>
                {
                    try
                    {
                        PrintAsync(qrPrinterLater);
                    }
                    catch (Exception)
                    {
                        QRPrinterHelper.DisconnectQRPrinter();
                        Activity.RunOnUiThread(() => { ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printFailure)); showProgress(false); });
                    }
                });
                // Starting the task runs it on the thread pool. Its exceptions are caught inside,
                // so none reach the click handler.
                task.Start();
            };

            closeButton.Click += CloseButton_Click;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closes the screen the same way a back press would.
            Activity.OnBackPressed();
        }

        /// <summary>
        /// Runs synchronously on the background task. The label text comes from the fields set by
        /// the click handler, and qrPrinterData is used only on the paths that save it.
        /// </summary>
        private void PrintAsync(QRPrintData qrPrinterData)
        {
            var sb = new StringBuilder();
            // In ZPL, ^XA opens the label and ^PW sets its width to 550 dots. Each ^FT positions a
            // field. ^A0I uses font 0 rotated 180 degrees, and ^FH makes backslash a hex escape
            // inside ^FD data.
            sb.Append("^XA");
            sb.Append("^PW550");
            sb.Append("^FT500,450^A0I,30,30^FH\\^FD" + warehouseLotDisplayId + "^FS");
            // ^BQN,2,15 draws a model 2 QR code at magnification 15.
            sb.Append("^FT39,500^BQN,2,15");
            // In "LA," L sets the error-correction level and A selects automatic input. The \0D\0A
            // escapes append CR LF to the encoded lot id.
            sb.Append("^FH\\^FDLA," + warehouseLotDisplayId + "\\0D\\0A^FS");
            sb.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + noOfBags + " ^FS");
            sb.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + grossWeight + " KG^FS");
            sb.Append("^FT500,300^A0I,25,25^FH\\^FDGRADE: " + cropProduceStageName + "^FS");
            sb.Append("^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: " + certificationTypeName + " ^FS");
            sb.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + processingStageName + "^FS");
            sb.Append("^FT500,150^A0I,25,25^FH\\^FDCOMPLETED: " + DateTime.Now.ToString("dd MMMM yyyy, HHmm") + " HRS^FS");
            sb.Append("^FT500,120^A0I,25,25^FH\\^FDACTION BY: " + UserUtils.UserDetails().username + "^FS");
            // ^PQ1,0,1,Y prints a single label, and ^XZ ends the format.
            sb.Append("^PQ1,0,1,Y^XZ");
            string BarCodePrintMessage = sb.ToString();
            string printerAddress;
            // True selects the paired Bluetooth printer's MAC address; false selects the network
            // printer's IP address.
            if (PrintingConfigUtils.PrinterConfiguration)
            {
                printerAddress = BluetoothUtils.PrinterMacAddress();
            }
            else
            {
                printerAddress = IPAddressUtils.PrinterIpAddress();
            }
            // An empty address means no printer is set, so the data is saved instead.
            if (printerAddress != "")
            {
                Activity.RunOnUiThread(() => { showProgress(true); });
                IConnection connection =
                       QRPrinterHelper.ConnectQRPrinter(printerAddress);

                if (connection != null)
                {
                    // Encoding.ASCII replaces any non-ASCII character in the label with '?'.
                    connection.Write(System.Text.Encoding.ASCII.GetBytes(BarCodePrintMessage));
                    QRPrinterHelper.DisconnectQRPrinter();
                    Activity.RunOnUiThread(() => { ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printsuccess)); });

                    // After a print, or when no printer answers (below), the screen closes; the
                    // toast is posted before the close.
                    Activity.RunOnUiThread(() => { showProgress(false); Activity.OnBackPressed(); });
                }
                else
                {
                    // A printer that does not answer is handled like a missing address: the
                    // failure is shown, the data is saved, and the screen closes.
                    Activity.RunOnUiThread(() => { ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printFailure)); });
                    if (qrPrinterData != null)
                    {
                        // The call is not awaited; the screen closes right after it.
                        QRPrintDataRepository.AddQRPrintDataAsync(qrPrinterData, SQLitePathHelper.GetDatabasePath());
                    }
                    Activity.RunOnUiThread(() => { showProgress(false); Activity.OnBackPressed(); });
                }
            }
            else
            {
                Activity.RunOnUiThread(() => { ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printFailure)); });
                if (qrPrinterData != null)
                {
                    QRPrintDataRepository.AddQRPrintDataAsync(qrPrinterData, SQLitePathHelper.GetDatabasePath());
                }
                Activity.RunOnUiThread(() => { showProgress(false); Activity.OnBackPressed(); });
            }
        }

        /// <summary>
        /// A false call with no dialog does nothing. A true call while a dialog is up falls to the
        /// else branch and dismisses it.
        /// </summary>
        private void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.loadProgressBar),
                    true);
                // Not cancelable, so the user cannot dismiss the dialog while the print is in
                // progress.
                mDialogLoading.SetCancelable(false);

                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }
    }
}
