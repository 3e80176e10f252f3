/*
 * Shows the result screen after a blending lot is confirmed. It also either prints a ZPL label
 * with a QR code for the new lot or saves the label data locally for later printing. It reads the
 * response the confirm screen stored on LandingPageActivity and turns its ids into display names
 * using the cached master data. OnCreateView runs PopulateData, which fills the shared name fields
 * and then takes the print path or the offline path. The OK button clears the back stack and opens
 * the lot processes list.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Models.Blending;
using GarmeRo.Models.Master;
using GarmeRo.SQLite;
using GarmeRo.Utils;
using LinkOS.Plugin.Abstractions;
using GarmeRo.Android.Views.SQLite;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDIN
{
    public class CommonDINSuccessFragment : global::Android.Support.V4.App.Fragment
    {
        Button okButton;
        TextView lotNumber;
        Context context;
        /// <summary>
        /// Set in OnAttach and cast to LandingPageActivity for the stored response, the back-stack
        /// bookkeeping and the print toasts.
        /// </summary>
        global::Android.App.Activity containerActivity;
        /// <summary>
        /// Filled by PopulateData from the response and the cache, then read by both the label and
        /// the offline record. A name stays null when no cached entry has a matching id.
        /// </summary>
        string noOfBags, grossWeight, certificationTypeName, cropProduceStageName, processingStageName;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = this.Activity;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // PopulateData writes lotNumber, so it must run after the view lookups below.
            var v = inflater.Inflate(Resource.Layout.CommonDINSuccessLayout, container, false);
            okButton = v.FindViewById<Button>(Resource.Id.okButton);
            lotNumber = v.FindViewById<TextView>(Resource.Id.Lot_no);
            PopulateData();
            okButton.Click += OkButton_Click;
            return v;
        }

        void PopulateData()
        {
            // Returns the response that CommonDINConfirmFragment.ShowSuccess stored just before it
            // navigated here.
            BlendingDINResponseDTO blendingDINResponseDTO = ((LandingPageActivity)containerActivity).getBlendingDINResponseDTO();
            lotNumber.Text = blendingDINResponseDTO.warehouseLotDisplayId;
            if (blendingDINResponseDTO != null)
            {
                // Each lookup scans element 0 of the cached master data and keeps the first entry
                // whose id matches the response.
                foreach (ProcessingStageDTO processingStageDTO in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (processingStageDTO.processingStageId == blendingDINResponseDTO.processingStageId)
                    {
                        processingStageName = processingStageDTO.processingStageName;
                        break;
                    }
                }
                foreach (CertificationTypes certificationTypes in UserUtils.CacheData()[0].certificationTypes)
                {
                    if (certificationTypes.certificationTypeId == blendingDINResponseDTO.certificationTypeId)
                    {
                        certificationTypeName = certificationTypes.certificationTypeName;
                        break;
                    }
                }
                foreach (CropProduceStage cropProduceStage in UserUtils.CacheData()[0].cropProduceStageDTO)
                {
                    if (cropProduceStage.cropProduceStageId == blendingDINResponseDTO.cropProduceStageId)
                    {
                        cropProduceStageName = cropProduceStage.cropProduceStageName;
                        break;
                    }
                }
                noOfBags = blendingDINResponseDTO.noOfBags.ToString();
                grossWeight = blendingDINResponseDTO.grossWeight.ToString();
            }
            // Prints directly only when a printer is already selected. Otherwise the else branch
            // saves the label data and tries to connect for a later print.
            if (QRPrinterHelper.isPrinterSelected && blendingDINResponseDTO != null)
            {
                System.Text.StringBuilder data = new System.Text.StringBuilder();

                // ZPL label from ^XA to ^XZ: the lot id as rotated text and as a QR code, then one
                // rotated line per detail, each placed by its ^FT x,y position.
                data.Append("^XA");
                data.Append("^PW550");
                data.Append("^FT500,450^A0I,30,30^FH\\^FD" + blendingDINResponseDTO.warehouseLotDisplayId + "^FS");
                data.Append("^FT39,500^BQN,2,15");
                data.Append("^FH\\^FDLA," + blendingDINResponseDTO.warehouseLotDisplayId + "\\0D\\0A^FS");

                data.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + blendingDINResponseDTO.noOfBags + "^FS");
                data.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + blendingDINResponseDTO.grossWeight + " KG^FS");
                data.Append("^FT500,300^A0I,25,25^FH\\^FDCERTIFICATION: " + certificationTypeName + "^FS");
                data.Append("^FT500,250^A0I,25,25^FH\\^FDGRADE: " + cropProduceStageName + "^FS");
                data.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + processingStageName + "^FS");
                // The format gives day, full month name, year, then 24-hour hours and minutes with
                // no separator, followed by " HRS".
                data.Append("^FT500,150^A0I,25,25^FH\\^FDCOMPLETED: " + DateTime.Now.ToString("dd MMMM yyyy, HHmm") + " HRS^FS");
                data.Append("^FT500,120^A0I,25,25^FH\\^FDACTION BY: " + UserUtils.UserDetails().username + "^FS");


                data.Append("^PQ1,0,1,Y^XZ");
                string zpl = data.ToString();

                // Runs Print on a worker task so the printer connection does not block the UI
                // thread. The task is not awaited, and the outcome comes back only as a toast.
                Task task1 = new Task(() => Print(zpl));
                task1.Start();
            }
            else
            {

                // Offline path: the toast tells the user the label was not printed now, and the
                // same fields as the label are stored in SQLite as a QRPrintData row.
                this.Activity.RunOnUiThread(() => ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.offline_print_message)));
                var qrData = new QRPrintData();
                qrData.lotId = blendingDINResponseDTO.warehouseLotDisplayId;
                // noOfBags and grossWeight are this fragment's fields, filled from the response DTO
                // above as the names are.
                qrData.numOfBags = noOfBags;
                qrData.lastProcess = processingStageName;
                qrData.grossWeight = grossWeight;
                qrData.certificationName = certificationTypeName;
                qrData.gradeName = cropProduceStageName;
                // This uses the same date format as the printed label but with no " HRS" suffix.
                qrData.completed = DateTime.Now.ToString("dd MMMM yyyy, HHmm");
                qrData.action = UserUtils.UserDetails().username;
                QRPrintDataRepository.AddQRPrintDataAsync(qrData, SQLitePathHelper.GetDatabasePath());
                string printerMAC;
                // The comments below show that true selects the Bluetooth address and false
                // selects the IP address.
                if (PrintingConfigUtils.PrinterConfiguration)
                {
                    //if Bluetooth
                    printerMAC = BluetoothUtils.PrinterMacAddress();
                }
                else
                {
                    //if IP
                    printerMAC = IPAddressUtils.PrinterIpAddress();
                }

                // An empty string means no printer address is configured, so no connection is
                // tried.
                if (printerMAC != "")
                {
                    Task task1 = new Task(() => QRPrinterHelper.ConnectQRPrinter(printerMAC));
                    task1.Start();
                }
            }

        }

        /// <summary>
        /// Runs on a worker task; the success or failure toast is posted back to the UI thread
        /// through the activity kept at attach, which stays set if the fragment is detached.
        /// </summary>
        void Print(string zpl)
        {
            string printerMAC;
            // The printer address is chosen the same way as in the offline branch of PopulateData.
            if (PrintingConfigUtils.PrinterConfiguration)
            {
                //if Bluetooth
                printerMAC = BluetoothUtils.PrinterMacAddress();
            }
            else
            {
                //if IP
                printerMAC = IPAddressUtils.PrinterIpAddress();
            }
            try
            {
                // Null when the printer cannot be reached, which the catch reports.
                var printer = QRPrinterHelper.ConnectQRPrinter(printerMAC);
                // The ZPL text is sent as ASCII bytes.
                printer.Write(System.Text.Encoding.ASCII.GetBytes(zpl));
                containerActivity.RunOnUiThread(() => ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.print_success)));
            }
            catch (Exception)
            {
                // Any failure, including a null printer, ends up here as a failure toast.
                containerActivity.RunOnUiThread(() => ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.printFailure)));
            }
        }

        void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                ((LandingPageActivity)containerActivity).wHLotLatestStatusDTO = null;
            }
            catch (Java.Lang.ClassCastException)
            {
                //Discard it
            }
            // The loop asks for one pop per entry on the back stack, so the new lot list opens
            // with nothing to return to.
            for (var i = 0; i < FragmentManager.BackStackEntryCount; i++)
            {
                FragmentManager.PopBackStack();
            }

            // The new list fragment is recorded in activeCenterFragments and added to the back
            // stack, the same way ShowSuccess adds this fragment.
            var fragment = new LotProcessesFragment(0);
            var ft = FragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.fragment_place, fragment);
            ft.SetTransition(FragmentTransaction.TransitFragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            ft.AddToBackStack(null);
            ft.Commit();
        }
    }

}
