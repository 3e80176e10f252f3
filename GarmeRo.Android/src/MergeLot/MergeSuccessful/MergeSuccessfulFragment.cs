/*
 * Confirms a finished merge and, as its view is built, prepares a label for the latest lot status
 * kept by the host LandingPageActivity. When a printer is selected, it resolves stage,
 * certification and grade names from the first cache entry, composes a ZPL label and prints it on
 * a worker thread. Otherwise it shows a printing toast, saves the same fields as a QRPrintData row
 * in SQLite and starts a background connection to the configured printer. OnAttach must store the
 * host before OnCreateView calls PopulateData, and the OK button clears the back stack and opens
 * LotProcessesFragment.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Models;
using LinkOS.Plugin;
using GarmeRo.Android.Views.QRPrinter;
using LinkOS.Plugin.Abstractions;
using System.Text;
using GarmeRo.Utils;
using System.Threading.Tasks;
using GarmeRo.Android.Helpers;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.MergeLot.MergeSuccessful
{
    public class MergeSuccessfulFragment : global::Android.Support.V4.App.Fragment, View.IOnClickListener
    {
        Button okButton;
        Activity containerActivity;
        /// <summary>
        /// Filled by ID lookups in PopulateData; each stays null when no cache entry matches, and a
        /// null joins the label text as nothing, e.g. "CERTIFICATION: ".
        /// </summary>
        string processingStageName;
        string certificationTypeName;
        string cropProduceStageName;
        Context context;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MergeSuccessfulLayout, container, false);
            FindView(view);
            PopulateData();
            return view;
        }
        private void PopulateData()
        {
            // A null status skips both branches, so nothing is printed or saved.
            var latestLotStatus = ((LandingPageActivity)containerActivity).getLatestLotStatus();
            if (QRPrinterHelper.isPrinterSelected && latestLotStatus != null)
            {
                StringBuilder printingStrinbBuilder = new StringBuilder();
                // Linear scans of the first cached entry; each stops at the first ID match.
                foreach (var item in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (item.processingStageId == latestLotStatus.processingStageId)
                    {
                        processingStageName = item.processingStageName;
                        break;
                    }
                }
                foreach (var item in UserUtils.CacheData()[0].certificationTypes)
                {
                    if (item.certificationTypeId == latestLotStatus.certificationTypeId)
                    {
                        certificationTypeName = item.certificationTypeName;
                        break;
                    }
                }
                foreach (var item in UserUtils.CacheData()[0].cropProduceStageDTO)
                {
                    if (item.cropProduceStageId == latestLotStatus.cropProduceStageId)
                    {
                        cropProduceStageName = item.cropProduceStageName;
                        break;
                    }
                }
                // ZPL label: ^XA and ^XZ open and close the format, ^PW sets the width in dots,
                // and each ^FT places a field. ^A0I prints text rotated 180 degrees, ^FH\ lets
                // backslash-prefixed hex appear in ^FD data, and ^FS ends each field.
                printingStrinbBuilder.Append("^XA");
                printingStrinbBuilder.Append("^PW550");
                printingStrinbBuilder.Append("^FT500,450^A0I,30,30^FH\\^FD" + latestLotStatus.warehouseLotDisplayId + "^FS");
                // QR code in normal orientation, model 2, magnification 15. In the next field,
                // "LA," selects error correction L with automatic input mode, and \0D\0A decode
                // through ^FH to a carriage return and line feed.
                printingStrinbBuilder.Append("^FT39,500^BQN,2,15");
                printingStrinbBuilder.Append("^FH\\^FDLA," + latestLotStatus.warehouseLotDisplayId + "\\0D\\0A^FS");
                printingStrinbBuilder.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + latestLotStatus.noOfBags + "^FS");
                printingStrinbBuilder.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + latestLotStatus.grossWeight + " KG^FS");
                printingStrinbBuilder.Append("^FT500,300^A0I,25,25^FDCERTIFICATION: " + certificationTypeName + "^FS");
                printingStrinbBuilder.Append("^FT500,250^A0I,25,25^FH\\^FDGRADE: " + cropProduceStageName + "^FS");
                printingStrinbBuilder.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + processingStageName + "^FS");
                printingStrinbBuilder.Append("^FT500,150^A0I,25,25^FH\\^FDACTION BY: " + UserUtils.UserDetails().username + "^FS");
                // Local time as day, full month name in the current culture, four-digit year and
                // 24-hour time without a colon, followed by HRS.
                printingStrinbBuilder.Append("^FT500,120^A0I,25,25^FH\\^FDCOMPLETED: " + DateTime.Now.ToString("dd MMMM yyyy, HHmm") + " HRS^FS");
                // ^PQ1,0,1,Y prints a single label.
                printingStrinbBuilder.Append("^PQ1,0,1,Y^XZ");
                string zpl = printingStrinbBuilder.ToString();
                // Printing opens a printer connection and blocks, so it runs on a worker thread
                // and posts its toast back to the UI thread, also when the print fails.
                Task task = new Task(() =>
                {
                    // Any exception from connecting or writing in Print lands here; the helper
                    // disconnects before the failure toast is posted.
                    try
                    {
                        Print(zpl);
                    }
                    catch (Exception)
                    {
                        QRPrinterHelper.DisconnectQRPrinter();
                        Activity.RunOnUiThread(() =>
                        {
                            ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printFailure));
                        });
                    }
                });
                task.Start();
            }
            else if (latestLotStatus != null)
            {
                // PopulateData runs from OnCreateView on the UI thread, where RunOnUiThread
                // executes the toast at once.
                Activity.RunOnUiThread(() =>
                {
                    ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printing));
                });
                foreach (var item in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (item.processingStageId == latestLotStatus.processingStageId)
                    {
                        processingStageName = item.processingStageName;
                        break;
                    }
                }
                foreach (var item in UserUtils.CacheData()[0].certificationTypes)
                {
                    if (item.certificationTypeId == latestLotStatus.certificationTypeId)
                    {
                        certificationTypeName = item.certificationTypeName;
                        break;
                    }
                }
                foreach (var item in UserUtils.CacheData()[0].cropProduceStageDTO)
                {
                    if (item.cropProduceStageId == latestLotStatus.cropProduceStageId)
                    {
                        cropProduceStageName = item.cropProduceStageName;
                        break;
                    }
                }
                // Stores the same fields as the printed label, with numbers turned into text and
                // the same completion-time format.
                GarmeRo.SQLite.QRPrintData qRPrintData = new GarmeRo.SQLite.QRPrintData();
                qRPrintData.lotId = latestLotStatus.warehouseLotDisplayId;
                qRPrintData.numOfBags = latestLotStatus.noOfBags.ToString();
                qRPrintData.lastProcess = processingStageName;
                qRPrintData.grossWeight = latestLotStatus.grossWeight.ToString();
                qRPrintData.certificationName = certificationTypeName;
                qRPrintData.gradeName = cropProduceStageName;
                qRPrintData.completed = DateTime.Now.ToString("dd MMMM yyyy, HHmm");
                qRPrintData.action = UserUtils.UserDetails().username;
                // The call is not awaited, so the method goes on before the row is written and
                // does not see whether the insert failed.
                GarmeRo.SQLite.QRPrintDataRepository.AddQRPrintDataAsync(qRPrintData, SQLite.SQLitePathHelper.GetDatabasePath());

                string printerMac;
                // PrinterConfiguration true selects a Bluetooth MAC address and false an IP
                // address; printerMac holds either kind.
                if (PrintingConfigUtils.PrinterConfiguration)
                {
                    printerMac = BluetoothUtils.PrinterMacAddress();
                }
                else
                {
                    printerMac = IPAddressUtils.PrinterIpAddress();
                }
                if (printerMac != "")
                {
                    // Connecting runs on a worker thread so the view is not blocked; the
                    // connection it returns is not kept here.
                    Task task = new Task(() => { QRPrinterHelper.ConnectQRPrinter(printerMac); });
                    task.Start();
                }
            }
        }

        private void FindView(View view)
        {
            okButton = view.FindViewById<Button>(Resource.Id.okButton);
            // The fragment is its own click listener, and OnClick tells buttons apart by
            // reference.
            okButton.SetOnClickListener(this);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }
        /// <summary>
        /// Called only from the worker task in PopulateData, so the success toast must be posted to
        /// the UI thread.
        /// </summary>
        private void Print(string zpl)
        {
            string macAddress;
            if (PrintingConfigUtils.PrinterConfiguration)
            {
                macAddress = BluetoothUtils.PrinterMacAddress();
            }
            else
            {
                macAddress = IPAddressUtils.PrinterIpAddress();
            }
            IConnection connection = QRPrinterHelper.ConnectQRPrinter(macAddress);
            // Uses the connection returned by ConnectQRPrinter directly: a printer that cannot be
            // reached (null) or that drops the connection makes the write throw, and the task that
            // runs Print shows the failure.
            connection.Write(System.Text.Encoding.ASCII.GetBytes(zpl));
            Activity.RunOnUiThread(() =>
            {
                ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printed));
            });
        }

        public void OnClick(View v)
        {
            if (v == okButton)
            {
                // PopBackStack only queues a pop, so BackStackEntryCount stays the same during the
                // loop and one pop is queued per entry; three entries give three pops. They run
                // before the transaction committed below.
                for (int i =0; i< FragmentManager.BackStackEntryCount; i++)
                {
                    FragmentManager.PopBackStack();
                }
                // The fresh LotProcessesFragment is also appended to the host's
                // activeCenterFragments and pushed as the only back-stack entry.
                Fragment lotProcesses = new LotProcessesFragment(0);
                FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.landingCenterFragmentContainer, lotProcesses);
                fragmentTransaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(lotProcesses);
                fragmentTransaction.AddToBackStack(null);
                fragmentTransaction.Commit();
            }
        }

    }
}
