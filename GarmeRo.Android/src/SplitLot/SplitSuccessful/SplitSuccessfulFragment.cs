/*
 * Runs after a split and handles a label for each lot returned by the activity's
 * getWarehouseDisplayDTO. For each lot, it looks up the stage, certification and grade names in
 * the first cached master-data entry. If a printer is selected, it builds a ZPL label and sends it
 * on a background task. Otherwise it saves the same details to SQLite, shows a toast and starts a
 * printer connection in the background. OnAttach must run before OnCreateView, because
 * PopulateData casts containerActivity. The OK button empties the back stack and opens
 * LotProcessesFragment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Android.Views.SplitLot.SplitMethod;
using GarmeRo.Android.Views.SQLite;
using GarmeRo.Models.Blending;
using GarmeRo.Models.Master;
using GarmeRo.SQLite;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.SplitLot.SplitSuccessful
{
    public class SplitSuccessfulFragment : global::Android.Support.V4.App.Fragment, global::Android.Views.View.IOnClickListener
    {
        Button okButton;
        Activity containerActivity;

        /// <summary>
        /// These are fields rather than locals, so a lot whose id has no match in the cached lists
        /// keeps the name found for the previous lot, or null if there was none.
        /// </summary>
        String processingStageName;
        String certificationTypeName;
        String cropProduceStageName;
        Context context;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.successfull_split, container, false);
            FindView(view);
            PopulateData();
            return view;
        }

        void PopulateData()
        {

            // A null list means nothing is printed or stored.
            List<BlendingDINResponseDTO> displayData = ((LandingPageActivity)containerActivity).getWarehouseDisplayDTO();

            if (displayData != null)
            {
                foreach (BlendingDINResponseDTO blendingDIN in displayData)
                {
                    StringBuilder data = new StringBuilder();

                    // The printer flag is read once per lot, so the label printed below is the
                    // one built in this branch.
                    bool printerSelected = QRPrinterHelper.isPrinterSelected;
                    if (printerSelected)
                    {

                        // Each lookup scans a list from the first cached entry and stops at the
                        // first id that matches.
                        foreach (ProcessingStageDTO processingStageElement in UserUtils.CacheData()[0].processingStageDTO)
                        {
                            if (processingStageElement.processingStageId == blendingDIN.processingStageId)
                            {
                                processingStageName = processingStageElement.processingStageName;
                                break;
                            }
                        }

                        foreach (CertificationTypes certificationTypeElement in UserUtils.CacheData()[0].certificationTypes)
                        {
                            if (certificationTypeElement.certificationTypeId == blendingDIN.certificationTypeId)
                            {
                                certificationTypeName = certificationTypeElement.certificationTypeName;
                                break;
                            }
                        }

                        foreach (var element in UserUtils.CacheData()[0].cropProduceStageDTO)
                        {
                            if (element.cropProduceStageId == blendingDIN.cropProduceStageId)
                            {
                                cropProduceStageName = element.cropProduceStageName;
                                break;
                            }
                        }
                        //   ^PW(width)
                        data.Append("^XA");
                        // Sets the print width to 550 dots.
                        data.Append("^PW550");
                        // A text field at x 500, y 450 in font 0, rotated 180 degrees by I. ^FH
                        // turns on '\' hex escapes inside the ^FD data.
                        data.Append(

                        //open QR - either Hex, or RTL then the Height width (in that order)
                        "^FT500,450^A0I,30,30^FH\\^FD" + blendingDIN.warehouseLotDisplayId + "^FS");
                        // The QR code is placed at x 39, y 500, in normal orientation, model 2, at
                        // magnification 15.
                        data.Append("^FT39,500^BQN,2,15");
                        // "LA," selects error-correction level L with automatic input mode, and
                        // the escaped \0D\0A adds a carriage return and line feed after the lot
                        // id.
                        data.Append(
                        //end QR command + data
                        "^FH\\^FDLA," + blendingDIN.warehouseLotDisplayId + "\\0D\\0A^FS");

                        // The following text lines step down by 50 dots each, from y 400 to 150,
                        // then 120 for the timestamp, all in the same rotated font.
                        data.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + blendingDIN.noOfBags + " ^FS");
                        data.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + blendingDIN.grossWeight + " KG^FS");
                        data.Append("^FT500,300^A0I,25,25^FH\\^FDGRADE: " + cropProduceStageName + "^FS");

                        data.Append("^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: " + certificationTypeName + "^FS");
                        data.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + processingStageName + "^FS");

                        data.Append("^FT500,150^A0I,25,25^FH\\^FDACTION BY: " + UserUtils.UserDetails().username + "^FS");
                        // The format gives a two-digit day, the full month name, the year and a
                        // 24-hour time with no colon, followed by " HRS".
                        data.Append("^FT500,120^A0I,25,25^FH\\^FDCOMPLETED: " + DateTime.Now.ToString("dd MMMM yyyy, HHmm") + " HRS^FS");
                        // ^PQ1,0,1,Y prints one label without pausing, and ^XZ ends the label.
                        data.Append("^PQ1,0,1,Y^XZ");
                    }
                    else
                    {

                        foreach (ProcessingStageDTO processingStageElement in UserUtils.CacheData()[0].processingStageDTO)
                        {
                            if (processingStageElement.processingStageId == blendingDIN.processingStageId)
                            {
                                processingStageName = processingStageElement.processingStageName;
                                break;
                            }
                        }

                        foreach (CertificationTypes certificationTypeElement in UserUtils.CacheData()[0].certificationTypes)
                        {
                            if (certificationTypeElement.certificationTypeId == blendingDIN.certificationTypeId)
                            {
                                certificationTypeName = certificationTypeElement.certificationTypeName;
                                break;
                            }
                        }

                        foreach (var element in UserUtils.CacheData()[0].cropProduceStageDTO)
                        {
                            if (element.cropProduceStageId == blendingDIN.cropProduceStageId)
                            {
                                cropProduceStageName = element.cropProduceStageName;
                                break;
                            }
                        }

                        // Without a printer, the same fields are stored as a record to be printed
                        // later, and the timestamp uses the same format as the label.
                        var qr = new QRPrintData();
                        qr.lotId = blendingDIN.warehouseLotDisplayId;
                        qr.numOfBags = blendingDIN.noOfBags.ToString();
                        qr.lastProcess = processingStageName;
                        qr.grossWeight = blendingDIN.grossWeight.ToString();
                        qr.certificationName = certificationTypeName;
                        qr.gradeName = cropProduceStageName;
                        qr.completed = DateTime.Now.ToString("dd MMMM yyyy, HHmm");
                        qr.action = UserUtils.UserDetails().username;
                        // Not awaited, so the toast and connection below do not wait for the save.
                        QRPrintDataRepository.AddQRPrintDataAsync(qr, SQLitePathHelper.GetDatabasePath());
                    }
                    if (printerSelected)
                    {
                        // Taken as a string in each pass, so every background task prints its own
                        // lot's label.
                        string zpl = data.ToString();
                        // Started and not awaited, so Print runs off the UI thread; that is why it
                        // posts its toast back with RunOnUiThread.
                        Task printQRCode = new Task(() => Print(zpl));
                        printQRCode.Start();
                    }
                    else
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.csv_printing_success));
                        });

                        string printerMac;
                        // When PrinterConfiguration is true the Bluetooth MAC address is used,
                        // otherwise the printer's IP address; printerMac holds either one.
                        if (PrintingConfigUtils.PrinterConfiguration)
                        {
                            printerMac = BluetoothUtils.PrinterMacAddress();
                        }
                        else
                        {
                            printerMac = IPAddressUtils.PrinterIpAddress();
                        }

                        // With an empty address, no connection is attempted.
                        if (printerMac != "")
                        {
                            // The connection this returns is not used here.
                            Task printQRInBackground = new Task(() => QRPrinterHelper.ConnectQRPrinter(printerMac));
                            printQRInBackground.Start();
                        }
                    }

                }
            }
        }

        void FindView(View view)
        {
            okButton = view.FindViewById<Button>(Resource.Id.successful_ok_button);
            okButton.SetOnClickListener(this);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        /// <summary>
        /// Chooses the address the same way as PopulateData, connects, and writes the label as
        /// ASCII bytes, so characters outside ASCII are sent as '?'.
        /// </summary>
        private void Print(string zpl)
        {
            string address;

            if (PrintingConfigUtils.PrinterConfiguration)
            {
                address = BluetoothUtils.PrinterMacAddress();
            }
            else
            {
                address = IPAddressUtils.PrinterIpAddress();
            }

            IConnection connection = QRPrinterHelper.ConnectQRPrinter(address);
            connection.Write(Encoding.ASCII.GetBytes(zpl));
            // The toast is posted to the UI thread because this method runs inside a background
            // Task.
            Activity.RunOnUiThread(() =>
            {
                ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.qr_printing_success));
            });
        }

        public void OnClick(View v)
        {
            if (v == okButton)
            {
                // PopBackStack only queues each pop, so BackStackEntryCount stays the same during
                // the loop, and all queued pops run before the commit below.
                for (int i = 0; i < FragmentManager.BackStackEntryCount; ++i)
                {
                    FragmentManager.PopBackStack();
                }

                // Opens LotProcessesFragment with argument 0 as the only entry left on the back
                // stack.
                global::Android.Support.V4.App.Fragment fragment = new LotProcessesFragment(0);
                global::Android.Support.V4.App.FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.content_frame, fragment);
                fragmentTransaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                fragmentTransaction.AddToBackStack(null);
                fragmentTransaction.Commit();
            }
        }
    }
}
