/*
 * Drives the Settings screen from a logged-in session that starts with labels WL1001 and WL1008
 * queued. Each test prints that queue one way and then checks where the labels went and what
 * stayed queued. The three ways are a Bluetooth printer picked from devices.json, a Wi-Fi address
 * served by a local TCP listener, and Wi-Fi mode with no address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Support.V7.Widget;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.SQLite;
using GarmeRo.Utils;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// The Settings entry of the menu: printer mode, and the queue of QR labels that failed to
    /// print, printed as one job or cleared. Labels are queued through QRPrintDataRepository as the
    /// printing screens do when no printer answers.
    /// </summary>
    public class SettingsTests
    {
        private const string Printer = "AC:3F:A4:10:20:30";

        [Fact]
        public void QueuedLabels_PrintAsOneJobOnTheChosenBluetoothPrinter()
        {
            using (AppSession app = Settings())
            {
                // The picker lists every entry of this file by name, the scale as well as the
                // printer.
                string devices = Path.Combine(app.DataFolder, "devices.json");
                File.WriteAllText(devices, "[{\"name\": \"Bag scale\", \"address\": \"00:11:22:33:44:66\", \"kind\": \"scale\"},"
                    + " {\"name\": \"Zebra ZQ520\", \"address\": \"" + Printer + "\", \"kind\": \"printer\"}]");
                app.Host.Row("settingsList", 0);
                Assert.Equal(2, app.Host.Find<RecyclerView>("list_table_view").ChildCount);
                app.Host.Click("btn_print");
                Assert.Equal(new[] { "Bag scale", "Zebra ZQ520" }, app.Host.Dialog.Items);
                app.Host.DialogTap("Zebra ZQ520");

                Assert.True(app.Host.WaitUntil(() => app.Queue().Count == 0 && app.Host.Find<RecyclerView>("list_table_view").ChildCount == 0));
                // Bluetooth output lands in a file named after the address with colons turned to
                // dashes, here AC-3F-A4-10-20-30.prn.
                string spool = File.ReadAllText(Path.Combine(app.DataFolder, Printer.Replace(':', '-') + ".prn"));
                Assert.Contains("^FDWL1001^FS^FT39,500^BQN,2,15^FH\\^FDLA,WL1001\\0D\\0A^FS", spool);
                Assert.Contains("^FDWL1008^FS^FT39,500^BQN,2,15^FH\\^FDLA,WL1008\\0D\\0A^FS", spool);
                Assert.Contains("GRADE: AA", spool);
                // Split gives one more piece than there are ^XZ markers, so a count of two means
                // both labels went into this one file.
                Assert.Equal(2, spool.Split("^XZ").Length - 1);
                Assert.Equal(Printer, BluetoothUtils.PrinterMacAddress());
            }
        }

        [Fact]
        public void WifiPrinting_SendsTheQueueToTheEnteredAddress()
        {
            // Port 0 lets the system pick a free loopback port, which is read back from
            // LocalEndpoint when the address is typed.
            TcpListener printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            StringBuilder received = new StringBuilder();
            // Accepts connections one at a time until the listener stops, appending each job's
            // text. The lock matches the one in Received because the test thread reads the builder
            // while this task writes to it.
            Task.Run(() =>
            {
                while (true)
                {
                    using (TcpClient client = printer.AcceptTcpClient())
                    {
                        string job = new StreamReader(client.GetStream(), Encoding.ASCII).ReadToEnd();
                        lock (received)
                            received.Append(job);
                    }
                }
            });
            using (AppSession app = Settings())
            {
                try
                {
                    app.Host.Type("et_printer_ip", "127.0.0.1:" + ((IPEndPoint)printer.LocalEndpoint).Port);
                    app.Host.Row("settingsList", 1);
                    // Ticking row 3, the mode the test name calls Wi-Fi, leaves PrinterConfig
                    // false and the checkbox on row 2 clear.
                    app.Host.Row("settingsList", 3, "checkBox");
                    Assert.False(PrintingConfigUtils.PrinterConfig());
                    Assert.False(app.Host.Find<RecyclerView>("settingsList").GetChildAt(2).FindViewById<CheckBox>(Resource.Id.checkBox).Checked);
                    Assert.True(app.Host.WaitUntil(() => QRPrinterHelper.isPrinterSelected));

                    app.Host.Row("settingsList", 0);
                    app.Host.Click("btn_print");
                    Assert.True(app.Host.WaitUntil(() => app.Queue().Count == 0));
                    // Three pieces means two ^XZ markers, one per queued label, have arrived.
                    Assert.True(app.Host.WaitUntil(() => Received(received).Split("^XZ").Length == 3));
                    Assert.Contains("^FDLA,WL1001", Received(received));
                }
                finally
                {
                    // Stopping the listener in finally also makes the pending AcceptTcpClient
                    // throw, which ends the accept loop even when an assertion failed.
                    printer.Stop();
                }
            }
        }

        [Fact]
        public void WifiModeWithoutAnAddress_FailsAndKeepsTheQueueUntilCleared()
        {
            using (AppSession app = Settings())
            {
                app.Host.Row("settingsList", 3, "checkBox");
                app.Host.Row("settingsList", 0);
                // The print fails on its task before the UI thread runs the posted progress dialog.
                app.Host.Find<Button>("btn_print").PerformClick();
                // A fixed pause gives the print task time to fail before the polling checks begin.
                Thread.Sleep(1000);
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Any(t => t.StartsWith("Printing failed: "))));
                Assert.True(app.Host.WaitUntil(() => app.Host.Dialog == null));
                Assert.DoesNotContain("Please Select The Printer", app.Host.Screen());
                // The failure stores no Bluetooth address and leaves both labels queued.
                Assert.Equal("", BluetoothUtils.PrinterMacAddress());
                Assert.Equal(2, app.Queue().Count);

                // The repository empties at once; only the list needs a wait to catch up.
                app.Host.Click("btn_clear");
                Assert.Empty(app.Queue());
                Assert.True(app.Host.WaitUntil(() => app.Host.Find<RecyclerView>("list_table_view").ChildCount == 0));
            }
        }

        /// <summary>A logged-in session on the Settings entry, with two labels in the queue.</summary>
        private static AppSession Settings()
        {
            AppSession app = AppSession.LoggedIn();
            QRPrintDataRepository.AddQRPrintDataAsync(new QRPrintData { lotId = "WL1001", numOfBags = "10", grossWeight = "600", gradeName = "Cherry", lastProcess = "Receiving", action = "warehouse" }, Folder());
            QRPrintDataRepository.AddQRPrintDataAsync(new QRPrintData { lotId = "WL1008", numOfBags = "10", grossWeight = "600", gradeName = "AA", lastProcess = "Sorting", action = "warehouse" }, Folder());
            // Row 6 of the navigation list is Settings, as StartTests checks by its text.
            app.Host.Row("navList", 6);
            return app;
        }

        private static string Folder()
        {
            // Labels added to this folder are the ones app.Queue and the screen then report.
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        private static string Received(StringBuilder received)
        {
            lock (received)
                return received.ToString();
        }
    }
}
