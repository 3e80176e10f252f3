/*
 * Shows the warehouse lot ID or IDs after a lot is saved, prints a ZPL QR label for the lot, and
 * returns the user to the lot processes screen when OK is tapped. The constructor that was used,
 * together with the arguments bundle, picks one of three paths in PopulateData. A lot processing
 * response prints one label from its first entry. A list of latest lot statuses fetches warehouse
 * grades and prints one label per lot in PopulateGradeListView. When neither list is set, the
 * fragment prints a doubled label from the SaveWHLotDTO carried as JSON in the arguments. Each
 * path hands its ZPL to Print on a background Task, which stores the label data in SQLite when no
 * printer connection is made.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Helpers;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Android.Views.SQLite;
using GarmeRo.Helpers;
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.SQLite;
using GarmeRo.Utils;
using LinkOS.Plugin.Abstractions;

namespace GarmeRo.Android.Views.Recieving.LotLevel.SaveWHLotSuccess
{
    public class SaveWHLotSuccessFragment : global::Android.Support.V4.App.Fragment, IView, View.IOnClickListener
    {
        public Activity containerActivity { get; private set; }
        Context context;
        IUserActionListener presenter;
        private TextView LOTID_Text;
        /// <summary>
        /// Lot display ID read from the "LOTID" argument. Only the SaveWHLotDTO path prints it; the
        /// text view on that path shows lOTID instead.
        /// </summary>
        public string LOTIDText { get; private set; } = "";
        private Button okButton;
        private static int REQUEST_ENABLE_BT = 1234;
        private BluetoothAdapter bluetoothAdapter;
        private ICollection<BluetoothDevice> pairedDevices;
        private string printerMacAddress;
        private SaveWHLotDTO saveWHLotDTO;
        /// <summary>
        /// certificationName, gradeName and lastProcess are filled only by the SaveWHLotDTO path.
        /// The other two paths use the name fields below.
        /// </summary>
        private string certificationName;
        private string gradeName;
        private string lastProcess;
        private List<LatestLotStatus> newWHLotDisplayIDDTO;
        /// <summary>
        /// JSON of a SaveWHLotDTO read from the "LOT" argument. It is deserialized only when
        /// Arguments is not null.
        /// </summary>
        private string LOT = "";
        private string noOfBags;
        private string grossWeight;
        /// <summary>
        /// Label values shared by PopulateData and PopulateGradeListView. Because they are fields,
        /// a lookup that finds no match leaves the value set by an earlier lot or an earlier call.
        /// </summary>
        private string processingStageName;

        private string certificationTypeName;

        private string cropProduceStageName;
        private string warehouseLotDisplayId;

        private string userName;

        private string time;

        private ProgressDialog mDialogLoading;
        private List<LotProcessingResponseDTO> lotProcessingResponseDTO;
        private string lOTID;
        private GradeService gradeService;

        /// <summary>
        /// Each constructor sets only one of newWHLotDisplayIDDTO, lotProcessingResponseDTO and
        /// lOTID. Whichever one is non-null decides the path PopulateData takes.
        /// </summary>
        public SaveWHLotSuccessFragment(List<LatestLotStatus> newWHLotDisplayIDDTO)
        {
            this.newWHLotDisplayIDDTO = newWHLotDisplayIDDTO;
        }

        public SaveWHLotSuccessFragment(List<LotProcessingResponseDTO> lotProcessingResponseDTO)
        {
            this.lotProcessingResponseDTO = lotProcessingResponseDTO;
        }

		public SaveWHLotSuccessFragment(string lOTID)
		{
			this.lOTID = lOTID;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SaveWHLotSuccess, container, false);
            gradeService = new GradeService();
            presenter = new SaveWHLotSuccessPresenter(this);
            // Arguments may carry "LOT" and "LOTID". Each reads as an empty string when its key is
            // missing.
            var bundle = this.Arguments;
            if (bundle != null)
            {
                this.LOT = bundle.GetString("LOT", "");
                this.LOTIDText = bundle.GetString("LOTID", "");
			}
            // FindView must run before PopulateData, because every path writes to LOTID_Text.
            FindView(view);
            if (bundle == null)
            {
                PopulateData();
            }
            else
            {
                // The SaveWHLotDTO path in PopulateData reads saveWHLotDTO, which is set only
                // here. That path therefore needs Arguments with a LOT value.
                this.saveWHLotDTO = Newtonsoft.Json.JsonConvert.DeserializeObject<SaveWHLotDTO>(this.LOT);
                PopulateData();
                HandleEvents();
            }
            return view;
        }

        /// <summary>
        /// containerActivity is later cast with "as" to LandingPageActivity for names and the
        /// fragment list, so any other host gives null at those points.
        /// </summary>
        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

		/// <summary>
		/// Callback that PopulateData passes to GradeService.GetGradeData. When error is null, it
		/// builds one ZPL label per entry of newWHLotDisplayIDDTO, appends them into one string,
		/// and sends the whole batch in a single Print call with the list form of the label data.
		/// When error is set, nothing is printed and no message is shown.
		/// </summary>
		public void PopulateGradeListView(List<GradeDTO> gradeDTO, GarmeRo.Models.Error error)
		{

			if (error is null)
			{
				StringBuilder sbc = new StringBuilder();

			
				List<QRPrintData> qrPrintData = new List<QRPrintData>();
				foreach (var item in newWHLotDisplayIDDTO)
				{


					// Stage and certification names come from the first entry of the cached master
					// data, matched by id, and the first match wins.
					foreach (var processingStageDTO in UserUtils.CacheData()[0].processingStageDTO)
					{
						if (processingStageDTO.processingStageId == item.processingStageId)
						{
							processingStageName = processingStageDTO.processingStageName;
							break;
						}
					}

					
					foreach (var certificationTypeDTO in UserUtils.CacheData()[0].certificationTypes)
					{
						if (certificationTypeDTO.certificationTypeId == item.certificationTypeId)
						{
							certificationTypeName = certificationTypeDTO.certificationTypeName;
							break;
						}
					}


					// On this path the grade name comes from the fetched warehouse grades matched
					// by qualityId, not from the cached crop produce stages.
					foreach (var gradeDTO1 in gradeDTO)
					{
						if (gradeDTO1.qualityId == item.qualityId)
						{
							cropProduceStageName = gradeDTO1.qualityName;
							break;
						}
					}


					noOfBags = item.noOfBags.ToString();



					grossWeight = item.grossWeight.ToString();


					userName = UserUtils.UserDetails().username;
					// The format gives the day, full month name, year and a 24-hour time without a
					// colon. The label adds HRS after it.
					time = DateTime.Now.ToString("dd MMMM yyyy, HHmm");
					warehouseLotDisplayId = item.warehouseLotDisplayId;




					// In the ZPL, ^XA opens a label and ^XZ closes it, ^PW sets the print width,
					// each ^FT to ^FS places one field, and ^A0I prints text rotated 180 degrees.
					sbc.Append("^XA");

					sbc.Append("^PW550");



					sbc.Append("^FT500,450^A0I,30,30^FH\\^FD" + warehouseLotDisplayId + "^FS");

					// ^BQN draws a QR code whose data, after the "LA," prefix, is the warehouse
					// lot display ID.
					sbc.Append("^FT39,500^BQN,2,15");
					sbc.Append("^FH\\^FDLA," + warehouseLotDisplayId + "\r\n^FS");

					sbc.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + noOfBags + " ^FS");

					sbc.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + grossWeight + " KG^FS");


					sbc.Append("^FT500,300^A0I,25,25^FH\\^FDGRADE: " + cropProduceStageName + "^FS");

					sbc.Append("^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: " + certificationTypeName + "^FS");
					sbc.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + processingStageName + "^FS");

					sbc.Append("^FT500,150^A0I,25,25^FH\\^FDCOMPLETED: " + time + " HRS^FS");

					sbc.Append("^FT500,120^A0I,25,25^FH\\^FDACTION BY: " + userName + "^FS");


					// ^PQ1 requests one copy of this label before ^XZ ends it.
					sbc.Append("^PQ1,0,1,Y^XZ");


					QRPrintData qrPrinterLater = new QRPrintData
					{
						lotId = warehouseLotDisplayId,
						numOfBags = noOfBags,
						lastProcess = processingStageName,
						grossWeight = grossWeight,
						certificationName = certificationTypeName,
						gradeName = cropProduceStageName,
						completed = time,
						action = userName
					};
					qrPrintData.Add(qrPrinterLater);
				}





				var zpl = sbc.ToString();
				// Print does the printer I/O, so it runs on a new Task off the UI thread, with zpl
				// and the label data list captured for it.
				new System.Threading.Tasks.Task(() =>
				{
					Print(zpl, null, qrPrintData);

				})
				.Start();



			}
		}


		/// <summary>
		/// Picks one of three paths from the constructor-set fields: lotProcessingResponseDTO
		/// alone, newWHLotDisplayIDDTO, or neither. A non-null but empty lotProcessingResponseDTO
		/// with no lot status list matches none of them, so nothing is shown or printed.
		/// </summary>
		private void PopulateData()
        {
            int i = 0;

            if (lotProcessingResponseDTO != null && lotProcessingResponseDTO.Count > 0
                && newWHLotDisplayIDDTO == null
                )
            {
                // Only the first response entry feeds the label. This local hides the field of the
                // same name.
                var lotProcessingResponseDTO = this.lotProcessingResponseDTO[0];
                 foreach (var processingStageDTO in UserUtils.CacheData()[0].processingStageDTO)
                 {
                     if (processingStageDTO.processingStageId == lotProcessingResponseDTO.processingStageId)
                     {
                         processingStageName = processingStageDTO.processingStageName;
                         break;
                     }
                 }

                 foreach (var certificationTypeDTO in UserUtils.CacheData()[0].certificationTypes)
                 {
                     if (certificationTypeDTO.certificationTypeId == lotProcessingResponseDTO.certificationTypeId)
                     {
                         certificationTypeName = certificationTypeDTO.certificationTypeName;
                         break;
                     }
                 }




                 // On this path the grade name comes from the cached crop produce stages, not from
                 // GradeService.
                 foreach (var cropProduceStageDTO in UserUtils.CacheData()[0].cropProduceStageDTO)
                 {
                     if (cropProduceStageDTO.cropProduceStageId == lotProcessingResponseDTO.cropProduceStageId)
                     {
                         cropProduceStageName = cropProduceStageDTO.cropProduceStageName;
                         break;
                     }
                 }
                 noOfBags = lotProcessingResponseDTO.noOfBags.ToString();
                 grossWeight = lotProcessingResponseDTO.grossWeight.ToString();
                 userName = UserUtils.UserDetails().username;
                 time = DateTime.Now.ToString("dd MMMM yyyy, HHmm");
                 warehouseLotDisplayId = lotProcessingResponseDTO.warehouseLotDisplayId;
                i = 1;
                // Each pass overwrites the text, so the last entry's ID stays shown. With three
                // entries the view shows entry three while the label carries entry one.
                for (; i <= this.lotProcessingResponseDTO.Count; i++)
                {
                    LOTID_Text.Text = this.lotProcessingResponseDTO[i - 1].warehouseLotDisplayId;
                }

                StringBuilder sbc = new StringBuilder();
                sbc.Append("^XA");

                sbc.Append("^PW550");



                sbc.Append("^FT500,450^A0I,30,30^FH\\^FD" + warehouseLotDisplayId + "^FS");

                sbc.Append("^FT39,500^BQN,2,15");
				sbc.Append("^FH\\^FDLA," + warehouseLotDisplayId + "\r\n^FS");

				sbc.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + noOfBags + " ^FS");

				sbc.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + grossWeight + " KG^FS");


				sbc.Append("^FT500,300^A0I,25,25^FH\\^FDGRADE: " + cropProduceStageName + "^FS");

				sbc.Append("^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: " + certificationTypeName + "^FS");
				sbc.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + processingStageName + "^FS");

				sbc.Append("^FT500,150^A0I,25,25^FH\\^FDCOMPLETED: " + time + " HRS^FS");

				sbc.Append("^FT500,120^A0I,25,25^FH\\^FDACTION BY: " + userName + "^FS");


				sbc.Append("^PQ1,0,1,Y^XZ");

				var zpl = sbc.ToString();
				var qrPrinterLater = new QRPrintData
				{
					lotId = warehouseLotDisplayId,
					numOfBags = noOfBags,
					lastProcess = processingStageName,
					grossWeight = grossWeight,
					certificationName = certificationTypeName,
					gradeName = cropProduceStageName,
					completed = time,
					action = userName
				};
				new System.Threading.Tasks.Task(() =>
				{
					Print(zpl, qrPrinterLater, null);

				})
				.Start();
			}
            else
            {
                if (newWHLotDisplayIDDTO != null)
                {
                    // i is still 0 here, so only the first lot's stage is checked. For SORTING or
                    // PFW every lot ID is appended one per line, with no newline after the last;
                    // lots A and B give A, a newline, then B.
                    if (newWHLotDisplayIDDTO[i].processingStageId == ProcessingStageIdMapping.SORTING
                     || newWHLotDisplayIDDTO[i].processingStageId == ProcessingStageIdMapping.PFW)
                    {
                        i = 1;
                        for (; i <= newWHLotDisplayIDDTO.Count; i++)
                        {
                            if (i == newWHLotDisplayIDDTO.Count)
                                LOTID_Text.Append(this.newWHLotDisplayIDDTO[i - 1].warehouseLotDisplayId ?? "");
                            else
                                LOTID_Text.Append(this.newWHLotDisplayIDDTO[i - 1].warehouseLotDisplayId + "\n");
                        }
                    }
                    // One label per lot, with the grade names of the warehouse.
                    gradeService.GetGradeData(UserUtils.UserDetails().warehouseId.Value, PopulateGradeListView);
                }
            }

            // Runs when the fragment was built with a lot ID string. Grade and certification names
            // come from LandingPageActivity and the stage name from saveWHLotDTO.
            if (newWHLotDisplayIDDTO == null && lotProcessingResponseDTO == null)
            {
                LOTID_Text.Text = lOTID;
                certificationName = (containerActivity as LandingPageActivity).GetCertificationTypeName();
                gradeName = (containerActivity as LandingPageActivity).GetGradeName();

                foreach (var processingStageDTO in UserUtils.CacheData()[0].processingStageDTO)
                {
                    if (saveWHLotDTO.processingStageId == processingStageDTO.processingStageId)
                    {
                        lastProcess = processingStageDTO.processingStageName;
                        break;
                    }
                }
                noOfBags = this.saveWHLotDTO.numberOfBags.ToString();
                grossWeight = this.saveWHLotDTO.grossWeight.ToString();
                userName = UserUtils.UserDetails().username;
                time = DateTime.Now.ToString("dd MMMM yyyy, HHmm");
                // The printed ID comes from the LOTID argument, while the view above shows the
                // constructor's lOTID.
                warehouseLotDisplayId = LOTIDText;




                StringBuilder sbc = new StringBuilder();
                sbc.Append("^XA");

                sbc.Append("^PW550"); 
                


                // This label holds the same fields twice, the upper copy 450 dots above the lower.
                // The first ^PQ has no ^XZ, so both copies fall inside one ^XA to ^XZ format.
                sbc.Append("^FT500,900^A0I,30,30^FH\\^FD" + warehouseLotDisplayId + "^FS");

                sbc.Append("^FT39,950^BQN,2,15");
				sbc.Append("^FH\\^FDLA," + warehouseLotDisplayId + "\r\n^FS");

				sbc.Append("^FT500,850^A0I,25,25^FH\\^FDNO. OF BAGS: " + noOfBags + " ^FS");

				sbc.Append("^FT500,800^A0I,25,25^FH\\^FDWEIGHT: " + grossWeight + " KG^FS");


				sbc.Append("^FT500,750^A0I,25,25^FH\\^FDGRADE: " + gradeName + "^FS");

				sbc.Append("^FT500,700^A0I,25,25^FH\\^FDCERTIFICATION: " + this.certificationName + "^FS");
				sbc.Append("^FT500,650^A0I,25,25^FH\\^FDLAST PROCESSING: " + lastProcess + "^FS");

				sbc.Append("^FT500,600^A0I,25,25^FH\\^FDCOMPLETED: " + time + " HRS^FS");

				sbc.Append("^FT500,570^A0I,25,25^FH\\^FDACTION BY: " + userName + "^FS");


				sbc.Append("^PQ1,0,1,Y");



				sbc.Append("^FT500,450^A0I,30,30^FH\\^FD" + warehouseLotDisplayId + "^FS");

				sbc.Append("^FT39,500^BQN,2,15");
				sbc.Append("^FH\\^FDLA," + warehouseLotDisplayId + "\r\n^FS");

				sbc.Append("^FT500,400^A0I,25,25^FH\\^FDNO. OF BAGS: " + noOfBags + " ^FS");

				sbc.Append("^FT500,350^A0I,25,25^FH\\^FDWEIGHT: " + grossWeight + " KG^FS");


				sbc.Append("^FT500,300^A0I,25,25^FH\\^FDGRADE: " + gradeName + "^FS");

				sbc.Append("^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: " + this.certificationName + "^FS");
				sbc.Append("^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: " + lastProcess + "^FS");

				sbc.Append("^FT500,150^A0I,25,25^FH\\^FDCOMPLETED: " + time + " HRS^FS");

				sbc.Append("^FT500,120^A0I,25,25^FH\\^FDACTION BY: " + userName + "^FS");


				sbc.Append("^PQ1,0,1,Y^XZ");

				var zpl = sbc.ToString();
				var qrPrinterLater = new QRPrintData
				{
					lotId = warehouseLotDisplayId,
					numOfBags = noOfBags,
					lastProcess = lastProcess,
					grossWeight = grossWeight,
					certificationName = certificationName,
					gradeName = gradeName,
					completed = time,
					action = userName
				};
				new System.Threading.Tasks.Task(() =>
				{
					Print(zpl, qrPrinterLater, null);

				})
				.Start();

			}
        }

        /// <summary>
        /// Runs on a background Task. When PrintingConfigUtils.PrinterConfiguration is true it uses
        /// the Bluetooth MAC address, otherwise the IP address, and ipaddress holds either one. The
        /// callers here pass only one of qrPrintData and qrPrintdataList, and that data is used
        /// only when no connection could be made.
        /// </summary>
        private void Print(string zpl, QRPrintData qrPrintData, List<QRPrintData> qrPrintdataList)
        {
            string ipaddress;


            if (PrintingConfigUtils.PrinterConfiguration)
            {
                ipaddress = BluetoothUtils.PrinterMacAddress();
            }
            else
            {
                ipaddress = IPAddressUtils.PrinterIpAddress();
            }


            // UI work goes through RunOnUiThread because this method runs off the UI thread. The
            // dialog opens before the connect, which may be slow.
            base.Activity.RunOnUiThread(() =>
            {
                showProgress(true);
            });
            var connection = QRPrinterHelper.ConnectQRPrinter(ipaddress);
            if (connection != null)
            {
                // ZPL is written as ASCII, so any character outside ASCII in names or grades will
                // not print as typed. A printer that drops the connection fails the write: the
                // connection and the progress dialog close, and the failure is shown.
                try
                {
                    connection.Write(Encoding.ASCII.GetBytes(zpl));
                }
                catch (Exception)
                {
                    QRPrinterHelper.DisconnectQRPrinter();
                    base.Activity.RunOnUiThread(() =>
                    {
                        ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.QRReprintFailed));
                        showProgress(false);
                    });
                    return;
                }
                QRPrinterHelper.DisconnectQRPrinter();
                base.Activity.RunOnUiThread(() =>
                {
                    ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.QRReprintSuccess));
                });
                base.Activity.RunOnUiThread(() =>
                {
                    showProgress(false);
                });
            }
            else
            {
                // With no connection, the failure toast shows and the label data goes into the
                // local SQLite database. A single record is stored in preference to the list.
                base.Activity.RunOnUiThread(() =>
                {
                    ErrorHelper.ShowShortToast(context, context.Resources.GetString(Resource.String.QRReprintFailed));
                });

                if (qrPrintData != null)
				{
					QRPrintDataRepository.AddQRPrintDataAsync(qrPrintData, SQLitePathHelper.GetDatabasePath());
				}
				else if (qrPrintdataList != null)
				{
					foreach (var item in qrPrintdataList)
					{
						QRPrintDataRepository.AddQRPrintDataAsync(item, SQLitePathHelper.GetDatabasePath());
					}
				}
				base.Activity.RunOnUiThread(() =>
                {
                    showProgress(false);
                });
            }
        }

        /// <summary>
        /// Must run on the UI thread. With show true and no dialog open, it opens a non-cancelable
        /// dialog. Any call while a dialog is open dismisses it, even with show true. A call with
        /// show false and no dialog does nothing.
        /// </summary>
        void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.progress_message), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }


        void HandleEvents()
        {

        }

        /// <summary>
        /// Binds the views and registers this fragment as the OK button's click listener, which
        /// routes taps to OnClick.
        /// </summary>
        void FindView(View view)
        {
            LOTID_Text = view.FindViewById<TextView>(Resource.Id.LOTID_Text);
            okButton = view.FindViewById<Button>(Resource.Id.okButton);
            okButton.SetOnClickListener(this);
        }



        public void OnClick(View v)
        {
            if (v == okButton)
            {
                // PopBackStack only enqueues a pop, so BackStackEntryCount stays the same during
                // the loop and one pop is queued for each entry present at the start.
                for (int i = 0; i < FragmentManager.BackStackEntryCount; i++)
                {
                    FragmentManager.PopBackStack();
                }
                // The new fragment is added to the activity's activeCenterFragments before the
                // transaction commits.
                var nextFragment = new LotProcessesFragment(0L);
                var fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.containerCenterFrameLayout, nextFragment);
                fragmentTransaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentFade);
                (containerActivity as LandingPageActivity).activeCenterFragments.Add(nextFragment);
                fragmentTransaction.AddToBackStack(null);
                fragmentTransaction.Commit();
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // context is the host activity, used for toasts and the progress dialog. It is null
            // until OnCreate runs.
            context = this.Activity;
        }

        public class PrintDetails : AsyncTask<string, int, long>
        {
            protected override void OnPreExecute()
            {

            }

            protected override long RunInBackground(params string[] @params)
            {
                return 0;
            }
        }

		public void ShowPrintProgress(bool show)
		{
			
		}
	}
}
