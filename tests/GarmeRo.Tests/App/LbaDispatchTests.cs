/*
 * Runs the LBA user's dispatch to Dranorio through choosing a lot, entering its details,
 * confirming on the server and printing the note. LbaSession logs in as lba and rewrites
 * devices.json so that the device at AppSession.Printer is named "TSC printer", the name the
 * picker dialog is tapped by. The first test checks the values the server stores and the commands
 * written to the spool file. The second test checks the weight prompts and the message shown when
 * the saved TSC address is not among the listed devices.
 */
using System;
using System.IO;
using System.Linq;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Server;
using GarmeRo.Utils;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// The LBA warehouse dispatch to Dranorio: choose a lot, enter its dispatch, confirm it on the
    /// server and print the dispatch note on the TSC printer.
    /// </summary>
    public class LbaDispatchTests
    {
        [Fact]
        public void Dispatch_SendsTheChosenValuesAndPrintsTheNoteOnThePickedPrinter()
        {
            using (AppSession app = LbaSession())
            {
                app.Host.Click("dispatchLotButton");
                // The two LBA lots are listed with these completion dates; row 0 is the one chosen
                // next.
                Assert.Equal(new[] { "10 Jan 2025", "11 Jan 2025" }, app.Rows("lbaLotList", Resource.Id.mDateOfCompletion));
                app.Host.Row("lbaLotList", 0, "mradiobtn");
                app.Host.Click("btnProceedDispatch");
                // Grade index 4 gives "GRADE : AA" and is-closed index 0 gives "IS CLOSED?: YES"
                // on the printed note.
                app.Host.Select("grade_spinner", 4);
                app.Host.Select("is_closed_spinner", 0);
                Spinner isClosed = app.Host.Find<Spinner>("is_closed_spinner");
                // The is-closed spinner's item views must carry a set typeface.
                Assert.NotNull(((TextView)isClosed.Adapter.GetView(0, null, isClosed)).Typeface);
                app.Host.Type("tv_lot_weight", "500");
                app.Host.Type("truck_number_field", "KBX 123A");
                app.Host.Click("btn_proceed");
                app.Host.Key("home");
                Assert.Contains("fragments: DranorioDispatchConfirmFragment", app.Host.Screen());
                app.Host.Click("btn_confirm_dispatch");
                // The picker lists devices by name, so tapping "TSC printer" chooses the device at
                // AppSession.Printer, which is checked as saved below.
                app.Host.DialogTap("TSC printer");
                // Printing runs after the server confirms, so the success toast is polled for.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.LastOrDefault() == app.Str(Resource.String.PrintSuccessful)));

                Lot lot = app.Lot("LBA1001");
                Assert.False(lot.Active);
                Assert.Equal(21, lot.Crop);
                Assert.Equal(700, lot.Gross);
                Assert.Equal("KBX 123A", lot.TruckNumber);
                Assert.Equal("Dranorio", lot.Destination);
                Assert.Equal(AppSession.Printer, TSCBluetoothUtils.TSCPrinterMacAddress());
                // Spool is the file named after the printer's address, where everything sent to it
                // is written.
                string note = File.ReadAllText(app.Spool);
                foreach (string line in new[] { "ACTION BY: lba", "LOT DISPATCH ID: LBA1001", "GRADE : AA", "LOT WEIGHT: 500 Kg", "IS CLOSED?: YES", "TRUCK NO: KBX 123A" })
                {
                    // Each line must appear wrapped in double quotes within the spooled commands.
                    Assert.Contains("\"" + line + "\"", note);
                }
                Assert.DoesNotContain("COUNTER", note);
                Assert.DoesNotContain("ARIAL", note);
                // The note ends with a single PRINT 1,1 command followed by CRLF.
                Assert.EndsWith("PRINT 1,1\r\n", note);

                app.Host.Click("okbutton");
                // OK after printing goes back to the LBA warehouse home.
                Assert.Contains("fragments: LbaWhHomeFragment", app.Host.Screen());
            }
        }

        [Fact]
        public void Dispatch_AsksAboutZeroAndExcessWeightAndTellsWhenThePrinterIsUnreachable()
        {
            using (AppSession app = LbaSession())
            {
                // This address is not in devices.json, so the print step cannot reach a printer.
                TSCBluetoothUtils.PersistTSCPrinterMACAddress("AA:BB:CC:DD:EE:FF");
                app.Host.Click("dispatchLotButton");
                app.Host.Click("btnProceedDispatch");
                // Proceeding before a lot is chosen only shows a toast.
                Assert.Equal(app.Str(Resource.String.SelectLbaLot), app.Host.Toasts.Last());
                app.Host.Row("lbaLotList", 0, "mradiobtn");
                app.Host.Click("btnProceedDispatch");
                app.Host.Select("is_closed_spinner", 1);

                app.Host.Type("tv_lot_weight", "abc");
                app.Host.Click("btn_proceed");
                // A weight that is not a number is refused with a toast, and no dialog opens.
                Assert.Equal(app.Str(Resource.String.DranorioDispatchEnterDetailsMessage), app.Host.Toasts.Last());
                app.Host.Type("tv_lot_weight", "0");
                app.Host.Click("btn_proceed");
                // Zero is allowed only after a confirmation; Cancel keeps the user on the form.
                Assert.Equal("You are dispatching 0 kg\nAre you sure?", app.Host.Dialog.Message);
                app.Host.DialogTap("Cancel");
                app.Host.Type("tv_lot_weight", "1300");
                app.Host.Click("btn_proceed");
                // 1300 kg is more than the 1200 received for the lot, so an error dialog warns
                // before going on; Confirm accepts the weight anyway.
                Assert.Equal("Error", app.Host.Dialog.Title);
                Assert.StartsWith("Weight received: 1200\n", app.Host.Dialog.Message);
                app.Host.DialogTap("Confirm");
                Assert.Equal("YES", app.Text("tv_is_closed"));
                app.Host.Click("btn_confirm_dispatch");

                // The dispatch is confirmed on the server before printing, so the lot is inactive
                // even though the print fails.
                Assert.False(app.Lot("LBA1001").Active);
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.LastOrDefault() == app.Str(Resource.String.PrinterUnavailable)));
                app.Host.Back();
                // Back from the printing screen leads to the LBA home.
                Assert.Contains("fragments: LbaWhHomeFragment", app.Host.Screen());
                app.Host.Back();
                // A second Back never brings the printing fragment back, so it is not kept on the
                // back stack.
                Assert.DoesNotContain("DranorioDispatchPrintingFragment", app.Host.Screen());
            }
        }

        /// <summary>The LBA user logged in, on the LBA warehouse home, with a TSC printer bonded.</summary>
        private static AppSession LbaSession()
        {
            AppSession app = AppSession.LoggedIn("lba", "lba123");
            string devices = Path.Combine(app.DataFolder, "devices.json");
            // The session's devices.json is replaced so that the only printer listed is named "TSC
            // printer" at the same address.
            File.WriteAllText(devices, "[{\"name\": \"TSC printer\", \"address\": \"" + AppSession.Printer + "\", \"kind\": \"printer\"}]");
            Assert.Contains("fragments: LbaWhHomeFragment", app.Host.Screen());
            return app;
        }
    }
}
