/*
 * Drives the new-lot flow from the home screen: lot details, weighing bags from a scale or by
 * typing, editing the bags, saving, and then the label. The devices.json file in the session's
 * data folder lists the Bluetooth devices the app can see, so a test writes, empties or rewrites
 * it to switch a scale or printer on or off. After the save, the checks read the last lot in the
 * server store and either the spool file or the print queue. PullWeight is polled from WaitUntil
 * and takes one more reading each time its button is enabled.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Support.V4.App;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Server;
using GarmeRo.SQLite;
using GarmeRo.Utils;
using Host;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// Receiving a new lot from the home's New lot: details, weighing (Bluetooth scale or typed),
    /// editing the bags, saving, and printing or queueing the label.
    /// </summary>
    public class ReceiveLotTests
    {
        [Fact]
        public void NewLot_WeighedEditedAndSaved_IsOnTheServerAndItsLabelPrinted()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                AppHost host = app.Host;
                string devices = Path.Combine(app.DataFolder, "devices.json");
                // The printer answers at AppSession.Printer, and the scale gives the readings
                // 12.5, 13.25 and 14.75 kg in turn.
                File.WriteAllText(devices, "[{\"name\": \"Zebra\", \"address\": \"" + AppSession.Printer + "\", \"kind\": \"printer\"},"
                    + " {\"name\": \"Bag scale\", \"address\": \"00:11:22:33:44:66\", \"kind\": \"scale\", \"weights\": [12.5, 13.25, 14.75], \"chunk\": 4}]");
                // Both addresses are saved as the chosen devices. Without this, as the scale test
                // shows, weighing first opens a picker.
                BluetoothUtils.PersistPrinterMACAddress(AppSession.Printer);
                BluetoothUtils.PersistWeighingScaleMACAddress("00:11:22:33:44:66");
                host.Click("newLot");
                host.Select("grades", 3);
                host.Select("certifications", 0);
                host.Select("warehouse_areas", 1);
                host.Select("zones", 1);
                host.Select("rows", 2);
                host.Click("start_weighing");
                // Each pass waits for the bag count to reach its number, tapping Pull weight
                // whenever the button is enabled. This takes one reading per bag.
                for (int bags = 1; bags <= 3; bags++)
                {
                    Assert.True(host.WaitUntil(() => PullWeight(host) == bags.ToString()));
                }
                // The test waits for the button to be enabled again before switching to a typed
                // weight.
                Assert.True(host.WaitUntil(() => host.Find<Button>("pull_weight").Enabled));
                host.Check("direct");
                host.Type("manual_weight", "10.5");
                host.Click("pull_weight");
                // The three readings plus the typed bag give 12.5 + 13.25 + 14.75 + 10.5 = 51 kg.
                Assert.Equal("51 Kg", app.Text("bags_text"));

                host.Click("editWeight");
                // Deleting row 2 (14.75) and setting bag 1 to 15 leaves 15 + 13.25 + 10.5 = 38.75
                // kg, which shows after Back.
                host.Row("bagList", 2, "imgDelete");
                host.Row("bagList", 0, "imgMode_edit");
                host.Type("etWeight", "15");
                host.Row("bagList", 0, "imgMode_edit");
                host.Back();
                Assert.Equal("38.75 Kg", app.Text("bags_text"));
                // Opening and closing bag 1 again shows its details: the bag name, its weight, and
                // the zone B picked on the details screen.
                host.Row("bagList", 0, "imgMode_edit");
                host.Row("bagList", 0, "imgMode_edit");
                Assert.Equal("Bag 1 15 B", app.Text("bagValue") + " " + app.Text("weightValue") + " "
                    + host.Find<Spinner>("zoneSpinner").GetItemAtPosition(host.Find<Spinner>("zoneSpinner").SelectedItemPosition));
                host.Select("rowSpinner", 2);
                host.Check("lotSource");
                Assert.True(host.Find<ToggleButton>("lotSource").Checked);
                host.Click("saveButton");
                Assert.Equal("38.75 Kg", app.Text("bags_text"));
                host.Click("confirmButton");

                Lot lot = app.Server.Store.Lots.Last();
                Assert.Equal(lot.Id, app.Text("LOTID_Text"));
                // The spinner picks become stored ids: crop 18, certification 1, area 2, zone B
                // and row 3. A new lot starts at stage 2 with receiving type 1.
                Assert.Equal((3, 38.75, 18, 1, 2, "B", 3L, 2, 1), (lot.Bags, lot.Gross, lot.Crop, lot.Certification, lot.AreaId, lot.Zone, lot.Row, lot.Stage, lot.ReceivingTypeId));
                // The bag rows keep their weighing order, with the deleted bag gone.
                Assert.Equal(new double?[] { 15, 13.25, 10.5 }, lot.BagRows.Select(b => b.grossWeight));
                Assert.True(host.WaitUntil(() => host.Toasts.Contains(app.Str(Resource.String.QRReprintSuccess))));
                string label = File.ReadAllText(app.Spool);
                Assert.Contains("^FDLA," + lot.Id, label);
                // The label puts the bag count, weight, grade, certification and last processing
                // in this order. A new lot's last processing is Procurement.
                Assert.Contains("^FDNO. OF BAGS: 3 ^FS^FT500,350^A0I,25,25^FH\\^FDWEIGHT: 38.75 KG^FS^FT500,300^A0I,25,25^FH\\^FDGRADE: Green Coffee^FS"
                    + "^FT500,250^A0I,25,25^FH\\^FDCERTIFICATION: Conventional^FS^FT500,200^A0I,25,25^FH\\^FDLAST PROCESSING: Procurement^FS", label);

                host.Click("okButton");
                host.Find<Button>("newLot");
                // OK returns to the home screen, leaving one entry on the fragment back stack.
                Assert.Equal(1, ((FragmentActivity)host.Activity).SupportFragmentManager.BackStackEntryCount);
            }
        }

        [Fact]
        public void TransferLot_NeedsAnMtnAndAWeighedBag_AndQueuesItsLabelWhenNoPrinterAnswers()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                AppHost host = app.Host;
                host.Click("newLot");
                // Ticking lot source switches the form to a transfer and fills the warehouse and
                // MTN lists.
                host.Check("new_lot_details_lot_source_checkbox");
                Assert.Equal("North Warehouse MTN1001", host.Find<Spinner>("warehouses").GetItemAtPosition(0) + " " + host.Find<Spinner>("mtns").GetItemAtPosition(0));
                host.Click("EditMtn");
                host.Click("start_weighing");
                // Weighing cannot start while the MTN field is empty.
                Assert.Equal(app.Str(Resource.String.title_empty_mtn), host.Toasts.Last());
                host.Type("Mtn_Edit", "MTN1001");
                host.Click("start_weighing");

                host.Click("confirm_scanned_bags");
                // Confirming before any bag is weighed is refused.
                Assert.Equal(app.Str(Resource.String.WeighBags), host.Toasts.Last());
                host.Check("direct");
                host.Type("manual_weight", "20");
                host.Click("pull_weight");
                host.Click("confirm_scanned_bags");
                host.Click("confirmButton");

                Lot lot = app.Server.Store.Lots.Last();
                // The stored MTN id joins the typed MTN and the warehouse name with a hyphen.
                Assert.Equal((lot.Id, "MTN1001-North Warehouse", 1, 1, 20.0), (app.Text("LOTID_Text"), lot.MtnId, lot.ReceivingTypeId, lot.Bags, lot.Gross));
                // No printer address is saved in this session, so the print fails and the label
                // data is queued.
                Assert.True(host.WaitUntil(() => host.Toasts.Contains(app.Str(Resource.String.QRReprintFailed))));
                Assert.True(host.WaitUntil(() => app.Queue().Count == 1));
                QRPrintData queued = app.Queue()[0];
                Assert.Equal((lot.Id, "1", "20", "Procurement"), (queued.lotId, queued.numOfBags, queued.grossWeight, queued.lastProcess));
            }
        }

        [Fact]
        public void Scale_ThatIsOffLeavesTheWeighingScreenUsable_AndItsReadingKeepsItsDotInACommaLanguage()
        {
            // The culture is switched to one that writes decimals with a comma, and finally puts
            // it back. This keeps later tests on the thread unaffected even if this one fails.
            CultureInfo language = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (AppSession app = AppSession.LoggedIn())
                {
                    AppHost host = app.Host;
                    string devices = Path.Combine(app.DataFolder, "devices.json");
                    string scale = "[{\"name\": \"Bag scale\", \"address\": \"00:11:22:33:44:66\", \"kind\": \"scale\", \"weights\": [12.5]}]";
                    File.WriteAllText(devices, scale);
                    host.Click("newLot");
                    host.Click("start_weighing");
                    // The picker, posted from the screen's Bluetooth task, lists the scale; it is
                    // switched off before it is picked, and is still off on the next visit.
                    Assert.True(host.WaitUntil(() => host.Dialog != null));
                    // Emptying the file before the tap leaves the picked scale unreachable. The
                    // picker closes and no reading is taken.
                    File.WriteAllText(devices, "[]");
                    host.DialogTap("Bag scale");
                    Assert.True(host.WaitUntil(() => host.Dialog == null));
                    host.Back();
                    host.Click("start_weighing");
                    // No device is listed now, so no picker opens again.
                    Assert.True(host.WaitUntil(() => host.Dialog == null));
                    host.Back();

                    File.WriteAllText(devices, scale);
                    host.Click("start_weighing");
                    Assert.True(host.WaitUntil(() => PullWeight(host) == "1"));
                    // The scale's 12.5 is read as twelve and a half, not 125, and is shown with
                    // the culture's comma.
                    Assert.Equal("12,5 Kg", app.Text("bags_text"));
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = language;
            }
        }

        [Fact]
        public void NewLot_OnAPrinterThatDroppedTheConnection_SaysTheLabelFailed()
        {
            using (AppSession app = AppSession.WithDroppedWifiPrinter())
            {
                app.Host.Click("newLot");
                app.Host.Click("start_weighing");
                // The weighing screen opens a dialog here; Back closes it so a weight can be
                // typed.
                Assert.True(app.Host.WaitUntil(() => app.Host.Dialog != null));
                app.Host.Back();
                app.Host.Check("direct");
                app.Host.Type("manual_weight", "20");
                app.Host.Click("pull_weight");
                app.Host.Click("confirm_scanned_bags");
                app.Host.Click("confirmButton");
                // Both conditions must hold together: the failure toast has shown, and no dialog
                // is left open after the dropped connection.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.QRReprintFailed)) && app.Host.Dialog == null));
            }
        }

        /// <summary>Taps Pull weight when it can be tapped; the number of bags weighed.</summary>
        private static string PullWeight(AppHost host)
        {
            // Because this runs inside WaitUntil, each poll may pull one more reading. The
            // no_of_bags text is the number of bags weighed so far.
            Button pull = host.Find<Button>("pull_weight");
            if (pull.Enabled)
            {
                pull.PerformClick();
            }
            return host.Find<TextView>("no_of_bags").Text;
        }
    }
}
