/*
 * Drives the app's processing screens through the session's host by tapping views by id, then
 * checks the lots in the server store, the toasts, and either the printed label text or the queued
 * print data. Each test opens its own AppSession in a using block, so the session is disposed when
 * the test ends. Sessions from WithPrinter send labels to the spool file, and LoggedIn sessions
 * leave them in the queue that Queue returns. Lots such as WL1002 exist before any step runs, and
 * both the DIN test and the DON test expect the first lot made in a session to be WL2001. WholeIn
 * repeats the DIN steps for one whole lot, so a test can quickly put a lot into a stage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Server;
using GarmeRo.SQLite;
using GarmeRo.Utils;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// Lots put into processing (DIN) from the lots for processing, and taken out of it (DON) from
    /// a scan, with their labels.
    /// </summary>
    public class ProcessingTests
    {
        [Fact]
        public void Din_PutsOneLotWholeAndOneInPartIntoDryingAndPrintsTheLabel()
        {
            // WithPrinter is needed here because the label is read back from app.Spool after the
            // success toast.
            using (AppSession app = AppSession.WithPrinter())
            {
                app.Host.Click("lots_for_processing");
                // Rows 1 and 2 of the list become the rows of the DIN screen. The checks below
                // show that WL1002 gets the typed bags and WL1003 gets the whole-lot tick.
                app.Host.Row("lotList", 1, "selectbag");
                app.Host.Row("lotList", 2, "selectbag");
                app.Host.Click("proceedLots");
                app.Host.Click("dryingButton");
                // Typing 4 bags gives 240 kg. This fits the 60 kg a bag that WL1002 still holds
                // after the DIN (6 bags, 360 kg).
                app.Host.Type("numberOfBags", "4");
                Assert.Equal("240", app.Host.Find<EditText>("weightToProcess").Text);
                app.Host.Row("dataIdsRV", 1, "blendAll");
                // On the confirm screen, the 4 bags of WL1002 plus all 8 bags of WL1003 make 12
                // bags. The gross is 240 + 480 = 720 kg, the tare is 12 kg for the 12 bags, and
                // the net is 720 − 12 = 708 kg.
                app.Host.Click("dinConfirm");
                Assert.Equal(new[] { "12", "720 Kg", "12 Kg", "708 Kg" }, new[] { "numOfBags", "grossWeight", "txtTareWeight", "netWeight" }.Select(id => app.Text(id)));
                app.Host.Click("btnConfirm");
                app.Host.DialogTap("OK");

                // Blending two lots makes a new lot instead of moving either one. Its history
                // keeps the stage 2 IN entry before the new stage 3 IN.
                Lot drying = app.Lot("WL2001");
                Assert.Equal((3, "IN", 12, 720.0), (drying.Stage, drying.Direction, drying.Bags, drying.Gross));
                Assert.Equal(new[] { "2 IN", "3 IN" }, drying.History.Select(h => h.processingStageId + " " + h.dataDirection));
                // WL1002 keeps the 6 bags and 360 kg left after 4 of its 10 bags were taken, so it
                // stays active. WL1003 went in whole, so it is no longer active.
                Assert.Equal((true, 6, 360.0), (app.Lot("WL1002").Active, app.Lot("WL1002").Bags, app.Lot("WL1002").Gross));
                Assert.False(app.Lot("WL1003").Active);
                Assert.Equal("WL2001", app.Text("Lot_no"));
                // The print finishes after the result screen is shown, so the toast is polled for
                // instead of being read at once.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.print_success))));
                // The spool file holds the label's printer command text. The checks look only for
                // the lot id, the bag count, the weight in capitals and the name of the last
                // stage.
                string label = File.ReadAllText(app.Spool);
                Assert.Contains("^FDLA,WL2001\\0D\\0A^FS", label);
                Assert.Contains("NO. OF BAGS: 12^FS", label);
                Assert.Contains("WEIGHT: 720 KG^FS", label);
                Assert.Contains("LAST PROCESSING: Drying^FS", label);

                // OK on the result screen returns to the lots-for-processing list, which the
                // screen dump names by its id.
                app.Host.Click("okButton");
                Assert.Contains("[lots_for_processing]", app.Host.Screen());

                // The printer now saved in Settings cannot be reached: the print says it failed.
                BluetoothUtils.PersistPrinterMACAddress("00:11:22:33:44:99");
                // A second whole-lot DIN into drying prints another label, this time to the
                // printer that cannot be reached.
                WholeIn(app, 1, "dryingButton");
                // printFailure is the failure toast of the DIN screen. The DON and new-lot screens
                // use QRReprintFailed instead.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.printFailure))));
            }
        }

        [Fact]
        public void DinList_TakesLotsByDropdownAndScan_RefusesWrongSelections_QueuesTheLabelWithoutPrinter()
        {
            // This session has no printer, so the label ends up in the print queue and the offline
            // message is shown.
            using (AppSession app = AppSession.LoggedIn())
            {
                app.Host.Click("lots_for_processing");
                app.Host.Click("proceedLots");
                // Proceeding with no lot ticked is refused, and the screen stays on the list.
                Assert.Equal(app.Str(Resource.String.process_at_least_one_lot), app.Host.Toasts.Last());
                app.Host.Row("lotList", 2, "selectbag");
                app.Host.Click("proceedLots");
                app.Host.Click("dryingButton");
                // Bags typed, whole lot ticked and unticked: the fields and the count are back at 0.
                app.Host.Type("numberOfBags", "4");
                app.Host.Row("dataIdsRV", 0, "blendAll");
                app.Host.Row("dataIdsRV", 0, "blendAll");
                // With no whole-lot tick and no bags, the confirm is refused as no bags selected.
                app.Host.Click("dinConfirm");
                Assert.Equal(app.Str(Resource.String.inv_bags_selected), app.Host.Toasts.Last());

                // A lot scanned with the camera, added on the return (one in processing, which the
                // server refuses), then the stage's lots at rest of the same produce.
                app.Host.Click("qrImage");
                app.Host.Scan("WL1005");
                // The stage spinner and then the lot spinner pick WL1002, and btnAdd adds it. Rows
                // keep the order they were added in: WL1003 from the list, then the scanned
                // WL1005, then WL1002.
                app.Host.Select("spinnerStage", 1);
                app.Host.Select("spinnerLot", 0);
                app.Host.Click("btnAdd");
                Assert.Equal(new[] { "WL1003", "WL1005", "WL1002" }, app.Rows("dataIdsRV", Resource.Id.lotName));
                app.Host.Type("numberOfBags", "9");
                app.Host.Click("dinConfirm");
                // Nine typed bags is more than the screen allows, so the confirm stops with a
                // toast before anything reaches the server.
                Assert.Equal(app.Str(Resource.String.inv_bags_greater), app.Host.Toasts.Last());
                // Removing WL1002 and ticking the other two rows whole asks the server to blend
                // WL1003 with WL1005.
                app.Host.Row("dataIdsRV", 2, "deleteLot");
                app.Host.Row("dataIdsRV", 0, "blendAll");
                app.Host.Row("dataIdsRV", 1, "blendAll");
                app.Host.Click("dinConfirm");
                app.Host.Click("btnConfirm");
                // The refusal comes from the server, with the lot id in its message, on the
                // confirm screen after btnConfirm.
                Assert.Equal("Lot WL1005 is in processing", app.Host.Dialog.Message);
                app.Host.DialogTap("OK");
                // Back returns from the confirm screen to the DIN list, which still holds both
                // lots.
                app.Host.Back();
                app.Host.Row("dataIdsRV", 1, "deleteLot");
                // Deleting the last row is refused with the same toast as an empty proceed, so
                // WL1003 stays listed.
                app.Host.Row("dataIdsRV", 0, "deleteLot");
                Assert.Equal(app.Str(Resource.String.process_at_least_one_lot), app.Host.Toasts.Last());
                Assert.Equal(new[] { "WL1003" }, app.Rows("dataIdsRV", Resource.Id.lotName));

                app.Host.Row("dataIdsRV", 0, "blendAll");
                app.Host.Click("dinConfirm");
                app.Host.Click("btnConfirm");
                app.Host.DialogTap("OK");
                // A single lot taken whole moves into stage 3 under its own id. This differs from
                // the two-lot blend in the first test, which made WL2001.
                Assert.Equal((3, "IN"), (app.Lot("WL1003").Stage, app.Lot("WL1003").Direction));
                Assert.Equal(app.Str(Resource.String.offline_print_message), app.Host.Toasts.Last());
                // Single fails unless exactly one label was queued in this session. Its bag count
                // and weight are strings: 8 and 480, which is all of WL1003.
                QRPrintData queued = app.Queue().Single();
                Assert.Equal(new[] { "WL1003", "8", "480", "Organic", "Dry Parchment", "Drying" },
                    new[] { queued.lotId, queued.numOfBags, queued.grossWeight, queued.certificationName, queued.gradeName, queued.lastProcess });
            }
        }

        [Fact]
        public void Don_TakesPartOfADryingLotOutThenTheRestIntoThatLot_PrintingEachLabel()
        {
            using (AppSession app = AppSession.WithPrinter())
            {
                // The scan opens the DON screen for WL1005, which is in drying. The figures after
                // the DON show it held 10 bags and 500 kg.
                app.Scan("WL1005");
                // Partial, all, partial again: one choice stands at a time.
                app.Host.Check("radioDonPartial");
                app.Host.Check("radioDonAll");
                app.Host.Check("radioDonPartial");
                // 120 kg gives 2 bags, which matches WL1005's 60 kg a bag (500 kg over 10 bags).
                app.Host.Type("edtWeightToDon", "120");
                Assert.Equal("2", app.Text("edtNoOfBagsSelected"));
                app.Host.Click("button_confirm");
                app.Host.DialogTap(app.Str(Resource.String.label_yes));
                // The confirm screen shows the partial DON with 2 kg tare on 2 bags, so the net is
                // 120 − 2 = 118 kg.
                Assert.Equal(new[] { "DON partial", "Dry Parchment", "2", "120 Kg", "2 Kg", "118 Kg" },
                    new[] { "donType", "gradeText", "numOfBags", "grossWeight", "txtTareWeight", "netWeight" }.Select(id => app.Text(id)));
                app.Host.Click("btnConfirm");
                Assert.Equal("WL2001", app.Text("LOTID_Text"));
                // Taking part out makes WL2001 at stage 3 OUT. WL1005 stays in drying with 10 − 2
                // = 8 bags and 500 − 120 = 380 kg.
                Lot output = app.Lot("WL2001"), drying = app.Lot("WL1005");
                Assert.Equal((3, "OUT", 17, 2, 120.0, 118.0), (output.Stage, output.Direction, output.Crop, output.Bags, output.Gross, output.Net));
                Assert.Equal((true, "IN", 8, 380.0), (drying.Active, drying.Direction, drying.Bags, drying.Gross));
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.QRReprintSuccess))));
                app.Host.Click("okButton");

                // DON all offers what is left in drying; the dried weight goes into the lot
                // that came out first.
                app.Scan("WL1005");
                app.Host.Check("radioDonAll");
                // DON all fills in the whole 380 kg still in drying. Typing 350 then records the
                // weight after drying.
                Assert.Equal("380", app.Text("edtWeightToDon"));
                app.Host.Type("edtWeightToDon", "350");
                // With this box ticked, the second DON adds to the lot the first DON made, instead
                // of making a new lot, and the confirm screen names that lot.
                app.Host.Check("checkboxAssignToLot");
                app.Host.Click("button_confirm");
                app.Host.DialogTap(app.Str(Resource.String.label_yes));
                Assert.Equal("WL2001", app.Text("assignedLot"));
                app.Host.Click("btnConfirm");
                // output was fetched before the second DON but is checked for the new totals: 120
                // + 350 = 470 kg, and 8 bags, which is 6 more than before.
                Assert.Equal((8, 470.0), (output.Bags, output.Gross));
                // Each DON into the lot adds its own 3 OUT entry to the history.
                Assert.Equal(new[] { "2 IN", "3 IN", "3 OUT", "3 OUT" }, output.History.Select(h => h.processingStageId + " " + h.dataDirection));
                Assert.Equal((false, "OUT"), (drying.Active, drying.Direction));
                // The toasts are counted rather than searched, because the first DON's success
                // toast is already in the list.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Count(t => t == app.Str(Resource.String.QRReprintSuccess)) == 2));
                // Labels come in print order: the first shows the 120 kg taken out, the second the
                // lot's new total with its grade.
                List<string> labels = app.Labels();
                Assert.Equal(2, labels.Count);
                Assert.Contains("^FDLA,WL2001", labels[0]);
                Assert.Contains("WEIGHT: 120 KG^FS", labels[0]);
                Assert.Contains("WEIGHT: 470 KG^FS", labels[1]);
                Assert.Contains("GRADE: Dry Parchment^FS", labels[1]);
            }
        }

        [Fact]
        public void Don_RefusesNoChoiceNoWeightOrTooMuch_AndACherryLotComesOutOfPfwAsItsRuleSays()
        {
            // No printer in this session, so the final label waits in the queue.
            using (AppSession app = AppSession.LoggedIn())
            {
                // The confirm checks run in this order: a DON choice, then a weight, then that
                // weight against the lot's total.
                app.Scan("WL1007");
                app.Host.Click("button_confirm");
                Assert.Equal(app.Str(Resource.String.error_please_select_either_don_all_or_don_partial), app.Host.Toasts.Last());
                app.Host.Check("radioDonPartial");
                app.Host.Click("button_confirm");
                Assert.Equal(app.Str(Resource.String.error_select_quantity), app.Host.Toasts.Last());
                app.Host.Type("edtWeightToDon", "500");
                app.Host.Click("button_confirm");
                // This refusal is a fixed text, not a string resource.
                Assert.Equal("Selected weight more than total weight", app.Host.Toasts.Last());
                // An emptied bag size gives 0 bags, all or in part.
                app.Host.Type("edtSelectedBagSize", "");
                app.Host.Check("radioDonAll");
                // The bag count is worked out from the bag size, so an empty size gives 0 for DON
                // all as well as for the typed partial weight.
                Assert.Equal("0", app.Text("edtNoOfBagsSelected"));
                app.Host.Check("radioDonPartial");
                app.Host.Type("edtWeightToDon", "100");
                app.Host.Click("button_confirm");
                app.Host.DialogTap(app.Str(Resource.String.label_yes));
                // The landing activity's DTO is read after the yes, with no btnConfirm, and holds
                // 0 bags. The two Backs then leave without saving.
                Assert.Equal(0, ((LandingPageActivity)app.Host.Activity).wHLotLatestStatusDTO.noOfBags);
                app.Host.Back();
                app.Host.Back();

                // The cherry lot goes whole into PFW.
                WholeIn(app, 0, "pfwButton");
                app.Host.Click("okButton");
                app.Scan("WL1001");
                app.Host.Check("radioDonAll");
                app.Host.Select("spinnergrade", 0);
                app.Host.Type("edtWeightToDon", "150");
                app.Host.Click("button_confirm");
                app.Host.DialogTap(app.Str(Resource.String.label_yes));
                app.Host.Click("btnConfirm");

                // Whatever grade was picked, a PFW DON gives the grade of its rule and ends the lot.
                Lot parchment = app.Lot(app.Text("LOTID_Text"));
                // The PFW output is at stage 10 OUT with crop 2, and its 150 kg is the typed
                // weight.
                Assert.Equal((10, "OUT", 2, 3, 150.0), (parchment.Stage, parchment.Direction, parchment.Crop, parchment.Bags, parchment.Gross));
                Assert.False(app.Lot("WL1001").Active);
                // No printer: the label waits in the print queue, after the DIN's.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.QRReprintFailed))));
                Assert.True(app.Host.WaitUntil(() => app.Queue().Count == 2));
            }
        }

        /// <summary>Puts lot n of the lots for processing whole into the process of this button.</summary>
        private static void WholeIn(AppSession app, int n, string processButton)
        {
            // The steps follow the DIN flow of the first test with one row ticked whole. The
            // helper stops on the result screen, so callers tap okButton themselves when they need
            // the list again.
            app.Host.Click("lots_for_processing");
            app.Host.Row("lotList", n, "selectbag");
            app.Host.Click("proceedLots");
            app.Host.Click(processButton);
            app.Host.Row("dataIdsRV", 0, "blendAll");
            app.Host.Click("dinConfirm");
            app.Host.Click("btnConfirm");
            app.Host.DialogTap("OK");
        }
    }
}
