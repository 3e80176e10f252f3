/*
 * Drives the dispatch flow end to end through AppSession, always logged in as the seeded warehouse
 * user. Each test picks lots by scan or from the lot list, fills the dispatch edit screen, saves
 * and confirms. It then checks both the texts on screen and the lots in the in-process server's
 * store. The first test covers a sale by container and invoice, then a truck transfer of two
 * merged lots. The second checks the validation messages and that a lot without quality parameters
 * is never sent. The third points GARMERO_SERVER at a dead port and then resends a lot that is
 * already dispatched.
 */
using System;
using System.Linq;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Server;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// Dispatch from the next-process screen: a sale (container and invoice) or a transfer to
    /// another warehouse (truck), against an open shipment order, after a merge when several lots
    /// are chosen.
    /// </summary>
    public class DispatchTests
    {
        [Fact]
        public void Dispatch_SellsAScannedLotAndTransfersTwoMergedLotsToTheNorthWarehouse()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                // WL1008 is the sorted lot that the routing test sends to the next-process screen,
                // where the dispatch button is the one highlighted.
                app.Scan("WL1008");
                app.Host.Click("dispatchButton");
                // Tapping the order field picks the open shipment order; without it, save shows
                // the order error checked in the second test.
                app.Host.Click("orderNumberTextEdit");
                app.Host.Type("containerNumberText", "CONT-77");
                app.Host.Type("invoiceNumberText", "INV-501");
                app.Host.Click("saveButton");
                // The ids are paired with the expected texts in order. The numberOfBags view shows
                // the order's ICO number, numberOfBagsText the 10 bags and dispatchWeightText the
                // 600 kg.
                Assert.Equal(new[] { "ICO-011-0001", "10", "600", "CONT-77", "INV-501" },
                    new[] { "numberOfBags", "numberOfBagsText", "dispatchWeightText", "containerNumberText", "invoiceNumberText" }.Select(id => app.Text(id)));
                app.Host.Click("confirmButton");
                app.Host.DialogTap("OK");
                // The completed view appears only once the server has answered, so the test polls
                // for it rather than reading the screen at once.
                Assert.True(app.Host.WaitUntil(() => app.Host.Screen().Contains("BlendingDONCompletedView")));
                Assert.Equal("ICO-011-0001", app.Text("icoNumberText"));
                Lot sold = app.Lot("WL1008");
                // A sale leaves the lot inactive at stage 7, direction OUT, with container and
                // invoice set and no truck number.
                Assert.Equal((false, 7, "OUT", "ICO-011-0001", "CONT-77", "INV-501", (string)null),
                    (sold.Active, sold.Stage, sold.Direction, sold.IcoNumber, sold.ContainerNumber, sold.InvoiceNumber, sold.TruckNumber));
                // The last history entry must match the lot's own stage and direction, so the
                // history is written along with the lot.
                Assert.Equal("7 OUT", sold.History.Select(h => h.processingStageId + " " + h.dataDirection).Last());
                app.Host.Click("okButton");
                // The trailing newline makes the match end at LotProcessesFragment, so no other
                // fragment is listed after it.
                Assert.Contains("fragments: LotProcessesFragment" + Environment.NewLine, app.Host.Screen());

                // Two lots of one grade are merged into the first, which goes by truck.
                app.Host.Click("lots_for_processing");
                // The list shows WL1001 to WL1004 in order, so rows 1 and 2 are WL1002 and WL1003.
                app.Host.Row("lotList", 1, "selectbag");
                app.Host.Row("lotList", 2, "selectbag");
                app.Host.Click("proceedLots");
                app.Host.Click("dispatchButton");
                // Dispatching more than one lot first asks to merge them; answering yes merges
                // into the first lot.
                app.Host.DialogTap(app.Str(Resource.String.yes));
                // The merged lot keeps the id WL1002 and sums the bags and weight of both lots: 18
                // bags and 1080 kg.
                Assert.Equal(("WL1002", "18", "1080"), (app.Text("orderNumberText"), app.Text("numberOfBagsText"), app.Text("dispatchWeightText")));
                // Checking lotSource turns the dispatch into a transfer, which needs a truck
                // number instead of container and invoice.
                app.Host.Check("lotSource");
                app.Host.Click("orderNumberTextEdit");
                app.Host.Select("numberOfBags", 1);
                app.Host.Type("truckNumberText", "KBX 123A");
                app.Host.Click("saveButton");
                // After save, the confirm screen shows the truck typed and the destination
                // warehouse of the chosen order.
                Assert.Equal(("KBX 123A", "North Warehouse"), (app.Text("truckNumberText"), app.Text("warehouseNameText")));
                app.Host.Click("confirmButton");
                app.Host.DialogTap("OK");
                Assert.True(app.Host.WaitUntil(() => app.Host.Screen().Contains("BlendingDONCompletedView")));
                // A second dispatch on the same order gets the next ICO number, 0002 after 0001.
                Assert.Equal("ICO-011-0002", app.Text("icoNumberText"));
                Lot moved = app.Lot("WL1002");
                // The transfer sets the truck and destination warehouse 2 and no container, which
                // marks it apart from the sale above.
                Assert.Equal((false, 18, "ICO-011-0002", "KBX 123A", "North Warehouse", 2, null),
                    (moved.Active, moved.Bags, moved.IcoNumber, moved.TruckNumber, moved.Destination, moved.DestinationWarehouseId, moved.ContainerNumber));
                Assert.Equal("7 OUT", moved.History.Select(h => h.processingStageId + " " + h.dataDirection).Last());
                // A transfer also adds an MTN record for warehouse 2 whose value equals the lot's
                // MtnId.
                Assert.Contains(app.Server.Store.Mtns, m => m.WarehouseId == 2 && m.Value == moved.MtnId);
                // WL1003 was merged into WL1002, so it is no longer active on the server.
                Assert.False(app.Lot("WL1003").Active);
            }
        }

        [Fact]
        public void Dispatch_AsksForTheOrderEachMissingFieldAndTheQualityParameters_SendingNothing()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                app.Scan("WL1008");
                app.Host.Click("dispatchButton");
                // Saving an empty form flags all three fields at once. The resource names are
                // asserted as they stand, though they read unlike the fields.
                app.Host.Click("saveButton");
                Assert.Equal(app.Str(Resource.String.activity_disptach_edit_ioc_required), app.Text("errorText"));
                Assert.Equal(app.Str(Resource.String.activity_failed_process_successful), app.Host.Find<EditText>("containerNumberText").Error);
                Assert.Equal(app.Str(Resource.String.activity_item_received_fragment_invoice_number_text), app.Host.Find<EditText>("invoiceNumberText").Error);

                // With an order chosen, the order message is gone; a transfer needs a truck.
                app.Host.Click("orderNumberTextEdit");
                app.Host.Check("lotSource");
                app.Host.Click("saveButton");
                // Once an order is chosen, errorText is emptied rather than hidden.
                Assert.Equal("", app.Text("errorText"));
                Assert.Equal(app.Str(Resource.String.activity_warehouse_fetch_blending_don_lot_number_field_error_message), app.Host.Find<EditText>("truckNumberText").Error);
                // A failed save keeps the user on the edit fragment with nothing sent.
                Assert.Contains("fragments: DispatchEditFragment" + Environment.NewLine, app.Host.Screen());

                // A lot without quality parameters is not sent.
                app.Host.Row("navList", 0);
                app.Host.Click("lots_for_processing");
                // Row 2 is WL1003, which has no quality parameters; the previously scanned WL1008
                // is not selected here.
                app.Host.Row("lotList", 2, "selectbag");
                app.Host.Click("proceedLots");
                app.Host.Click("dispatchButton");
                app.Host.Click("orderNumberTextEdit");
                app.Host.Type("containerNumberText", "CONT-1");
                app.Host.Type("invoiceNumberText", "INV-1");
                app.Host.Click("saveButton");
                app.Host.Click("confirmButton");
                // Confirm stops at a dialog asking for the parameters instead of sending the
                // dispatch.
                Assert.Equal(app.Str(Resource.String.activity_dispatch_confirm_enter_parameter), app.Host.Dialog.Message);
                app.Host.DialogTap("OK");
                // Both lots are still active and WL1003 has no ICO number, which shows that no
                // request reached the server.
                Assert.Equal((true, true), (app.Lot("WL1008").Active, app.Lot("WL1003").Active));
                Assert.Null(app.Lot("WL1003").IcoNumber);
            }
        }

        [Fact]
        public void Dispatch_ServerUnreachableOrRefusing_ShowsTheFailureAndStaysOnConfirm()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                app.Scan("WL1009");
                app.Host.Click("dispatchButton");
                app.Host.Click("orderNumberTextEdit");
                app.Host.Type("containerNumberText", "CONT-9");
                app.Host.Type("invoiceNumberText", "INV-9");
                app.Host.Click("saveButton");
                // The same failure toast is expected for a connection failure and for a refusal by
                // the server.
                string failed = app.Str(Resource.String.activity_dispatch_confirm_error_last_transaction);
                // The real URL is restored in finally so that the later resend and Dispose reach
                // the session's own server.
                string server = Environment.GetEnvironmentVariable("GARMERO_SERVER");
                try
                {
                    // Nothing listens on port 1: the request fails to connect.
                    Environment.SetEnvironmentVariable("GARMERO_SERVER", "http://127.0.0.1:1");
                    app.Host.Click("confirmButton");
                    app.Host.DialogTap("OK");
                    // The request fails in the background, so the toast is polled for.
                    Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(failed)));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("GARMERO_SERVER", server);
                }
                // After the failure the app stays on the confirm screen, with the edit fragment
                // beneath it.
                Assert.Contains("fragments: DispatchEditFragment, ConfirmDispatch" + Environment.NewLine, app.Host.Screen());
                // Nothing reached the server, so the lot stays active.
                Assert.True(app.Lot("WL1009").Active);

                // Sent once, then once more from the confirm screen: the server refuses the lot it
                // has already dispatched.
                app.Host.Click("confirmButton");
                app.Host.DialogTap("OK");
                // The first resend reaches the server and completes the dispatch.
                Assert.True(app.Host.WaitUntil(() => app.Host.Screen().Contains("BlendingDONCompletedView")));
                // Back returns to the confirm screen, so confirm can be sent a second time for the
                // same lot.
                app.Host.Back();
                app.Host.Click("confirmButton");
                app.Host.DialogTap("OK");
                // The first failure toast is still in Toasts, so the server's refusal makes it two
                // identical entries.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Count(t => t == failed) == 2));
                Assert.Contains("fragments: DispatchEditFragment, ConfirmDispatch" + Environment.NewLine, app.Host.Screen());
            }
        }
    }
}
