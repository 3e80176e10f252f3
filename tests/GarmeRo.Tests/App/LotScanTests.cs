/*
 * Checks the warehouse home's handling of lots. Camera and hardware-scanner input route a lot id
 * to the screen its state calls for, and the info screen reflects the server's lot. Labels are
 * reprinted to the spool or queued, and the two lot lists filter and open lot info with a location
 * editor. Route types an id into hardwareScanText, presses enter and returns Screen(). Print taps
 * the print icon and save, then waits for a new toast, which marks the end of background printing.
 */
using System;
using System.IO;
using System.Linq;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Models.Quality;
using GarmeRo.Server;
using GarmeRo.SQLite;
using GarmeRo.Utils;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// The lot processing home: a scanned lot goes where its state says, lot info and label
    /// reprint, the two lot lists.
    /// </summary>
    public class LotScanTests
    {
        [Fact]
        public void CameraScanOfAReceivedLot_ShowsItsInfoFromTheServer()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                app.Scan("WL1002");

                Lot lot = app.Lot("WL1002");
                Assert.Contains("InfoEditFragment", app.Host.Screen());
                Assert.Equal("WL1002", app.Text("report_details_TV_lot_id"));
                Assert.Equal(lot.Bags.ToString(), app.Text("report_details_TV_bag_count"));
                Assert.Equal(lot.Gross.ToString(), app.Text("report_details_TV_weight"));
                // WL1002 has only its procurement in its history, and the list shows one row for
                // each history entry.
                Assert.Equal(new[] { "Procured" }, app.Rows("rv_process_completed", Resource.Id.mname));
                Assert.Equal(lot.History.Count, app.Rows("rv_process_completed", Resource.Id.mname).Length);
                // Names and values are zipped row by row into single strings.
                Assert.Equal(new[] { "Moisture 12%", "Defects 3%" }, app.Rows("rv_wh_parameters", Resource.Id.mname)
                    .Zip(app.Rows("rv_wh_parameters", Resource.Id.mvalue), (name, value) => name + " " + value));
                Assert.Equal("Dry Parchment", app.Text("tv_produce_stage"));
                // A lot opened from a receiving scan cannot have its location edited.
                Assert.Throws<ArgumentException>(() => app.Host.Find<ImageView>("act_attribute_info_edit_IV_edit"));
            }
        }

        [Fact]
        public void Routing_SendsEachLotWhereItsStateSays()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                // The activity is kept to read its lot state and back stack after routing.
                LandingPageActivity activity = (LandingPageActivity)app.Host.Activity;
                // WL1005 is a lot in processing, so it opens CommonDONFragment.
                Assert.Contains("CommonDONFragment", Route(app, "WL1005"));
                Assert.Equal("WL1005", app.Text("textview_lot_dis_id"));
                app.Host.Back();
                // A processed lot: the next stage its rules give (sorted AA goes to dispatch) is
                // the one highlighted.
                Assert.Contains("DoAnythingFragment", Route(app, "WL1008"));
                Assert.Equal("WL1008", app.Text("lotNumber"));
                Assert.Equal("round_button_color", app.Host.Find<Button>("dispatchButton").Background.Name);
                Assert.Equal("round_button_disabled", app.Host.Find<Button>("dryingButton").Background.Name);
                app.Host.Back();
                // A lot with no row yet shows it empty.
                app.Lot("WL1004").Row = 0;
                Assert.Contains("InfoEditFragment", Route(app, "WL1004"));
                // Routing stores the lot's latest status on the activity.
                Assert.Equal("WL1004", activity.wHLotLatestStatusDTO.warehouseLotDisplayId);
                Assert.Equal("", app.Text("tv1_rowno"));
                app.Host.Back();
                Route(app, "WL9999");
                // An id the server does not know shows the no-active-lot toast and opens no
                // screen.
                Assert.Equal(activity.GetString(Resource.String.no_active_lot), app.Host.Toasts.Last());
                Environment.SetEnvironmentVariable("GARMERO_OFFLINE", "1");
                Route(app, "WL1005");
                // GARMERO_OFFLINE makes the request fail with this toast, and it is cleared before
                // the checks that follow.
                Assert.Equal("No Network Error", app.Host.Toasts.Last());
                Environment.SetEnvironmentVariable("GARMERO_OFFLINE", null);
                Assert.Contains("fragments: LotProcessesFragment" + Environment.NewLine, app.Host.Screen());
                // Each routed screen was closed with Back, so the home has an empty back stack.
                Assert.Equal(0, activity.SupportFragmentManager.BackStackEntryCount);
            }
        }

        [Fact]
        public void Reprint_SendsTheLabelToThePrinterOrQueuesIt()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                // The printer is saved after login, so this reprint can use it although the
                // session started without one.
                BluetoothUtils.PersistPrinterMACAddress(AppSession.Printer);
                // The trailing newline acts as enter for the hardware scanner field.
                app.Host.Type("hardwareScanText", "WL1002\n");
                Print(app);
                string label = File.ReadAllText(app.Spool);
                Assert.StartsWith("^XA", label);
                // The label starts with ^XA and carries the QR data as the lot id followed by an
                // escaped CR LF.
                Assert.Contains("^FH\\^FDLA,WL1002\\0D\\0A^FS", label);
                Assert.Contains("^FDNO. OF BAGS: 10 ^FS^FT500,350^A0I,25,25^FH\\^FDWEIGHT: 600 KG^FS", label);
                Assert.Contains("^FDCERTIFICATION: Organic ^FS^FT", label);
                // The label must not contain any NUL characters.
                Assert.DoesNotContain('\0', label);
                // A printed label is not also queued.
                Assert.Empty(app.Queue());

                // No printer chosen: the label waits in the print queue.
                BluetoothUtils.PersistPrinterMACAddress("");
                Print(app);
                // The queue is written in the background, so it is polled until one label is
                // there.
                Assert.True(app.Host.WaitUntil(() => app.Queue().Count == 1));
                QRPrintData queued = app.Queue().Single();
                Assert.Equal(new[] { "WL1002", "10", "600", "Organic", "Dry Parchment", "Procurement", "warehouse" },
                    new[] { queued.lotId, queued.numOfBags, queued.grossWeight, queued.certificationName, queued.gradeName, queued.lastProcess, queued.action });
                // The label is queued, yet the toast still reports a print failure.
                Assert.Equal(app.Str(Resource.String.printFailure), app.Host.Toasts.Last());
            }
        }

        [Fact]
        public void Reprint_OnAPrinterThatDroppedTheConnection_SaysSoAndClosesItsProgress()
        {
            using (AppSession app = AppSession.WithDroppedWifiPrinter())
            {
                app.Host.Type("hardwareScanText", "WL1002\n");
                Print(app);
                Assert.Equal(app.Str(Resource.String.printFailure), app.Host.Toasts.Last());
                // After the failure, the progress dialog must close; Dialog null means no dialog
                // is left open.
                Assert.True(app.Host.WaitUntil(() => app.Host.Dialog == null));
            }
        }

        [Fact]
        public void LotLists_ShowTheServersLotsAndOpenTheirInfo()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                app.Host.Click("lots_for_processing");
                // The lots-for-processing list shows these four lots until a stage is chosen in
                // stageSpinner.
                Assert.Equal(new[] { "WL1001", "WL1002", "WL1003", "WL1004" }, app.Rows("lotList", Resource.Id.lotname));
                app.Host.Select("stageSpinner", 3);
                Assert.Equal(new[] { "WL1008", "WL1009" }, app.Rows("lotList", Resource.Id.lotname));
                // The search matches part of the id, so "09" leaves only WL1009.
                app.Host.Type("searchLot", "09");
                Assert.Equal(new[] { "WL1009" }, app.Rows("lotList", Resource.Id.lotname));
                app.Host.Back();

                app.Host.Click("lots_in_processing");
                Assert.Equal(new[] { "WL1005" }, app.Rows("lotList", Resource.Id.lotname));
                app.Host.Select("stageSpinner", 2);
                Assert.Equal(new[] { "WL1006" }, app.Rows("lotList", Resource.Id.lotname));
                app.Host.Row("lotList", 0, "lotIcon");
                Assert.Equal("WL1006", app.Text("report_details_TV_lot_id"));
                // WL1006 has both procurement and the start of sorting in its history.
                Assert.Equal(new[] { "Procured", "Sorting started" }, app.Rows("rv_process_completed", Resource.Id.mname));

                // The location is edited with the lot's place preselected; save keeps zone and row.
                app.Host.Click("act_attribute_info_edit_IV_edit");
                // The editor opens with the lot's current area, zone and row already selected.
                Assert.Equal(new[] { 0, 1, 1 }, new[] { "sp_1", "sp_location_In", "sp_rowno" }.Select(id => app.Host.Find<Spinner>(id).SelectedItemPosition));
                // Another warehouse picked and closed is kept nowhere; picked and saved, it is the lot's.
                app.Host.Select("sp_1", 1);
                app.Host.Click("act_attribute_info_edit_IV_close");
                // Closing without save leaves the activity's lot with no area id.
                Assert.Null(((LandingPageActivity)app.Host.Activity).GetWhLotDTO().warehouseAreaId);
                app.Host.Select("stageSpinner", 2);
                app.Host.Row("lotList", 0, "lotIcon");
                app.Host.Click("act_attribute_info_edit_IV_edit");
                app.Host.Select("sp_1", 1);
                app.Host.Select("sp_location_In", 2);
                app.Host.Select("sp_rowno", 3);
                app.Host.Click("btn_save");
                WHLotLatestStatusDTO lot = ((LandingPageActivity)app.Host.Activity).wHLotLatestStatusDTO;
                // With these lists, indexes 1, 2 and 3 picked area 2, zone C and row 4, which save
                // writes to the lot.
                Assert.Equal(2, lot.warehouseAreaId);
                Assert.Equal("C", lot.warehouseLocationZone);
                Assert.Equal(4, lot.warehouseLocationRow);
                // Save goes back to the list of lots in processing.
                Assert.Contains("fragments: LotsInProcessingFragment" + Environment.NewLine, app.Host.Screen());
            }
        }

        /// <summary>The screen a line of the hardware scanner with this id leads to.</summary>
        private static string Route(AppSession app, string whLotDisplayId)
        {
            app.Host.Type("hardwareScanText", whLotDisplayId);
            app.Host.Key("enter");
            return app.Host.Screen();
        }

        private static void Print(AppSession app)
        {
            // The toast count is taken before printing, so that any new toast, success or failure,
            // ends the wait.
            int toasts = app.Host.Toasts.Count;
            app.Host.Click("iv_print");
            app.Host.Click("qr_save_button");
            // Printing runs in the background; its toast tells that it is over.
            Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Count > toasts));
        }
    }
}
