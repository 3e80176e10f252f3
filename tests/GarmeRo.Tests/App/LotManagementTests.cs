/*
 * Exercises merge and split on the lot management screen, which side menu row 5 opens.
 * LotManagement(true) starts from AppSession.WithPrinter, so labels are written to the spool file
 * and read back with Labels(). LotManagement(false) saves no printer, so labels go to the SQLite
 * print queue, which Queue() reads. One merge test uses WithDroppedWifiPrinter to see the print
 * failure toast, and Parts types the bag count of each split row.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using GarmeRo.Android;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Server;
using GarmeRo.SQLite;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// Lot management from the side menu: merge lots of one stage into one, split a lot into
    /// parts, and print (or queue) the labels of the lots that come out.
    /// </summary>
    public class LotManagementTests
    {
        [Fact]
        public void Merge_PutsTheLotsIntoTheOneChosenAndPrintsItsLabel()
        {
            using (AppSession app = LotManagement(true))
            {
                app.Host.Click("mergeCard");
                // The list is WL1001 to WL1004, so rows 1 and 2 select WL1002 and WL1003.
                app.Host.Row("lots_recyclerview", 1, "cboBoxSelectLot");
                app.Host.Row("lots_recyclerview", 2, "cboBoxSelectLot");
                app.Host.Click("button_continue_merge");
                // Index 1 of spinner2 chooses WL1003 as the lot that is kept. Left at its default,
                // as in the queue test, WL1002 is kept instead.
                app.Host.Select("spinner2", 1);
                app.Host.Click("button_confirm_merge");

                Lot merged = app.Lot("WL1003");
                // The kept lot holds both lots' bags and weight. WL1002 has 10 bags and 600 kg, so
                // WL1003 adds 8 and 480, which makes 18 and 1080.
                Assert.Equal((true, 18, 1080.0), (merged.Active, merged.Bags, merged.Gross));
                Assert.False(app.Lot("WL1002").Active);
                // Labels print in the background, so the spool is polled until one label is
                // complete.
                Assert.True(app.Host.WaitUntil(() => app.Labels().Count == 1));
                string label = app.Labels()[0];
                // The QR data is the lot id followed by an escaped CR LF.
                Assert.Contains("^FDLA,WL1003\\0D\\0A^FS", label);
                Assert.Contains("NO. OF BAGS: 18^FS", label);
                Assert.Contains("WEIGHT: 1080 KG^FS", label);

                app.Host.Click("okButton");
                // The second line of Screen() lists the fragments; it must end with
                // LotProcessesFragment after OK.
                Assert.EndsWith("LotProcessesFragment", app.Host.Screen().Split('\n')[1].Trim());
            }
        }

        [Fact]
        public void Merge_OnAPrinterThatDroppedTheConnection_SaysThePrintFailed()
        {
            using (AppSession app = AppSession.WithDroppedWifiPrinter())
            {
                // WithDroppedWifiPrinter leaves the session on the home screen, so the side menu
                // is opened here.
                app.Host.Row("navList", 5);
                app.Host.Click("mergeCard");
                app.Host.Row("lots_recyclerview", 1, "cboBoxSelectLot");
                app.Host.Row("lots_recyclerview", 2, "cboBoxSelectLot");
                app.Host.Click("button_continue_merge");
                app.Host.Click("button_confirm_merge");
                // The printer reset its connection, so writing the label fails and the failure
                // toast appears in the background.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.printFailure))));
            }
        }

        [Fact]
        public void Split_MakesALotOfEachPartAndPrintsTheirLabels()
        {
            using (AppSession app = LotManagement(true))
            {
                app.Host.Click("splitCard");
                // Row 0 is WL1001, which holds 10 bags and 600 kg.
                app.Host.Row("recyclerView3", 0, "rbtnSelectLot");
                app.Host.Click("btnProceed3");
                app.Host.Type("no_of_splits", "3");
                app.Host.Key("enter");
                // The parts must add up to the lot's bags: 4 + 3 + 3 = 10.
                Parts(app, 4, 3, 3);
                app.Host.Click("proceed_Split");

                Assert.False(app.Lot("WL1001").Active);
                var parts = new[] { "WL2001", "WL2002", "WL2003" }.Select(app.Lot).ToList();
                // Weight is shared per bag, 60 kg each, so 4 bags give 240 and 3 give 180.
                Assert.Equal(new[] { (4, 240.0), (3, 180.0), (3, 180.0) }, parts.Select(l => (l.Bags, l.Gross)));
                Assert.True(app.Host.WaitUntil(() => app.Labels().Count == 3));
                Assert.All(app.Labels(), l => Assert.Contains("CERTIFICATION: Conventional^FS", l));
                // The regex pulls the id, bags and weight from each label. Sorting removes any
                // dependence on print order.
                Assert.Equal(new[] { "WL2001 4 240", "WL2002 3 180", "WL2003 3 180" }, app.Labels()
                    .Select(l => Regex.Match(l, @"LA,(\w+).*BAGS: (\d+).*WEIGHT: ([\d.]+) KG").Groups).Select(g => g[1] + " " + g[2] + " " + g[3]).OrderBy(l => l));

                app.Host.Click("successful_ok_button");
                Assert.EndsWith("LotProcessesFragment", app.Host.Screen().Split('\n')[1].Trim());
            }
        }

        [Fact]
        public void Merge_AsksForMoreThanOneLot_AndQueuesTheLabelWithoutAPrinter()
        {
            using (AppSession app = LotManagement(false))
            {
                app.Host.Click("mergeCard");
                app.Host.Click("img_search_action");
                app.Host.Type("search_action", "WL1003");
                // The search filters the list down to the matching lot id.
                Assert.Equal(new[] { "WL1003" }, app.Rows("lots_recyclerview", Resource.Id.grdLotName));
                app.Host.Type("search_action", "");
                app.Host.Key("home");
                // Clearing the search brings back all four lots.
                Assert.Equal(new[] { "WL1001", "WL1002", "WL1003", "WL1004" }, app.Rows("lots_recyclerview", Resource.Id.grdLotName));
                app.Host.Row("lots_recyclerview", 1, "cboBoxSelectLot");
                app.Host.Click("button_continue_merge");
                // A merge of one lot is refused with a toast and nothing is sent.
                Assert.Equal("Please select more than 1", app.Host.Toasts.Last());

                app.Host.Row("lots_recyclerview", 2, "cboBoxSelectLot");
                app.Host.Click("button_continue_merge");
                app.Host.Click("button_confirm_merge");
                // With spinner2 left at its default, the merge is kept in WL1002 with 18 bags.
                Assert.Equal(18, app.Lot("WL1002").Bags);
                // Without a printer, the label is stored in the queue with the merged lot's
                // values, and no printer gets selected.
                QRPrintData queued = Assert.Single(app.Queue());
                Assert.Equal(("WL1002", "18", "1080"), (queued.lotId, queued.numOfBags, queued.grossWeight));
                Assert.False(QRPrinterHelper.isPrinterSelected);
            }
        }

        [Fact]
        public void Split_KeepsTheLotPickedUnderASearch_RefusesMorePartsThanBagsOrBagsThatDoNotAddUp_AndCountsAHalfBagOnceOnARetry()
        {
            using (AppSession app = LotManagement(false))
            {
                // Six bags of 60 kg but the last, which holds 50: a half bag.
                app.Lot("WL1009").Gross = 350;
                app.Host.Click("splitCard");
                // The filter index is chosen so that WL1009 is in the list.
                app.Host.Select("spinner3", 3);
                app.Host.Click("imgInventorySearch");
                app.Host.Type("searchView", "WL1009");
                app.Host.Row("recyclerView3", 0, "rbtnSelectLot");
                // Clearing the search must keep the lot picked under it, which the six-bag toast
                // below confirms.
                app.Host.Type("searchView", "");
                app.Host.Click("btnProceed3");
                app.Host.Type("no_of_splits", "7");
                app.Host.Key("enter");
                // Seven parts for six bags are refused, and the toast names the bag count.
                Assert.Equal(app.Str(Resource.String.no_bags) + "6", app.Host.Toasts.Last());

                app.Host.Type("no_of_splits", "2");
                app.Host.Key("enter");
                Parts(app, 4, 1);
                app.Host.Click("proceed_Split");
                // 4 + 1 = 5 does not match the 6 bags, so the split is refused and the server
                // keeps WL1009 whole, with no new part created.
                Assert.Equal(app.Str(Resource.String.invalid_lot_quantity), app.Host.Toasts.Last());
                Assert.Equal(6, app.Lot("WL1009").Bags);
                Assert.DoesNotContain(app.Server.Store.Lots, l => l.Id == "WL2001");

                // 3 bags, and 2 and a half: a try without network does not count the half bag again.
                Parts(app, 3, 2);
                // Marking row 1 as a half bag makes that part 2 and a half, so 3 + 2.5 covers the
                // six bags with one half bag.
                app.Host.Row("recycler_view", 1, "mRadioButtonHalfBags");
                // The first try fails with no network. The retry after clearing GARMERO_OFFLINE is
                // the one that reaches the server.
                Environment.SetEnvironmentVariable("GARMERO_OFFLINE", "1");
                app.Host.Click("proceed_Split");
                Environment.SetEnvironmentVariable("GARMERO_OFFLINE", null);
                app.Host.Click("proceed_Split");
                // The second part counts its half bag once, as 3 bags, even though the split was
                // tried twice.
                Assert.Equal(new[] { 3, 3 }, new[] { "WL2001", "WL2002" }.Select(id => app.Lot(id).Bags));
            }
        }

        /// <summary>A warehouse user on Lot Management; with a printer, one bonded, chosen and
        /// connected as the settings screen leaves it.</summary>
        private static AppSession LotManagement(bool printer)
        {
            // With a printer, the session is already logged in and connected before the menu
            // opens.
            AppSession app = printer ? AppSession.WithPrinter() : AppSession.LoggedIn();
            app.Host.Row("navList", 5);
            return app;
        }

        /// <summary>Types the bags of each part into its row of the split list.</summary>
        private static void Parts(AppSession app, params int[] bags)
        {
            for (int i = 0; i < bags.Length; i++)
            {
                // Every row's field shares one view id, so the row's field is tapped first and
                // then typed into.
                app.Host.Row("recycler_view", i, "mEditTextDivisionOfBags");
                app.Host.Type("mEditTextDivisionOfBags", bags[i].ToString());
            }
        }
    }
}
