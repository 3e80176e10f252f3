using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Android.App;
using Android.Support.V7.Widget;
using Android.Widget;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Server;
using GarmeRo.SQLite;
using GarmeRo.Utils;
using Host;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// The app on the phone stand-in against a fresh server stand-in (in-process, on a free
    /// loopback port), with a data folder of its own. Seeded users: warehouse/warehouse123
    /// (ROLE_DRANORIO_WH), quality/quality123 (ROLE_QUALITY), lba/lba123 (ROLE_LBA_WH),
    /// office/office123 (none of them).
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        private readonly string home = Environment.GetEnvironmentVariable("HOME");
        private readonly string folder = Directory.CreateTempSubdirectory("garmero-app").FullName;

        /// <summary>SQLiteConnectionHelper keeps the first database folder for the whole process,
        /// so the sessions share one that outlives them.</summary>
        private static readonly string database = Directory.CreateTempSubdirectory("garmero-db").FullName;

        static AppSession()
        {
            SQLiteConnectionHelper.InitialSetup(database);
        }

        /// <summary>Starts the server and launches the activity named (default: the login screen),
        /// with an empty print queue, the Bluetooth printer bonded, and saved in Settings if asked.</summary>
        public AppSession(string activity = null, bool printer = false)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("GARMERO_SERVER", url);
            Environment.SetEnvironmentVariable("GARMERO_DATA", folder);
            QRPrintDataRepository.DeleteAllQRPrintData(database);
            Server = ServerApp.Start(url);
            Host = new AppHost();
            string devices = Path.Combine(folder, "devices.json");
            File.WriteAllText(devices, "[{\"name\": \"Zebra\", \"address\": \"" + Printer + "\", \"kind\": \"printer\"}]");
            Environment.SetEnvironmentVariable("GARMERO_DEVICES", devices);
            if (printer)
                BluetoothUtils.PersistPrinterMACAddress(Printer);
            Host.Launch(activity);
            // With no printer saved, the login screen opens the printer picker; the user closes it.
            if (Host.Dialog != null)
                Host.Back();
        }

        /// <summary>A session logged in as this user, on the screen the user's role leads to.</summary>
        public static AppSession LoggedIn(string username = "warehouse", string password = "warehouse123", bool printer = false)
        {
            AppSession session = new AppSession(null, printer);
            session.Login(username, password);
            // Login is three requests in a row; on a busy machine a gap between them can pass for rest.
            session.Host.WaitUntil(() => !(session.Host.Activity is GarmeRo.Android.MainActivity));
            session.Host.WaitIdle();
            return session;
        }

        public ServerApp Server { get; }

        public AppHost Host { get; }

        public string DataFolder => folder;

        /// <summary>Types both fields of the login screen, taps Login and waits until the app rests.</summary>
        public Activity Login(string username, string password)
        {
            Host.Type("etEmail", username);
            Host.Type("etPhone", password);
            Host.Click("btnLogin");
            return Host.Activity;
        }

        /// <summary>The Bluetooth printer of the sessions that print.</summary>
        public const string Printer = "00:11:22:33:44:55";

        /// <summary>A logged-in session started with the Bluetooth printer saved in Settings, which
        /// the login screen connects.</summary>
        public static AppSession WithPrinter()
        {
            AppSession app = LoggedIn(printer: true);
            Assert.True(app.Host.WaitUntil(() => QRPrinterHelper.isPrinterSelected));
            return app;
        }

        /// <summary>A logged-in session whose Wi-Fi printer, chosen in Settings, is switched off
        /// once joined: it resets the connection, so the next label written to it fails. The
        /// session is on the home screen.</summary>
        public static AppSession WithDroppedWifiPrinter()
        {
            TcpListener printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            AppSession app = LoggedIn();
            app.Host.Row("navList", 6);
            app.Host.Type("et_printer_ip", "127.0.0.1:" + ((IPEndPoint)printer.LocalEndpoint).Port);
            app.Host.Row("settingsList", 1);
            app.Host.Row("settingsList", 3, "checkBox");
            using (TcpClient joined = printer.AcceptTcpClient())
                joined.LingerState = new LingerOption(true, 0);
            printer.Stop();
            Assert.True(app.Host.WaitUntil(() => QRPrinterHelper.isPrinterSelected));
            app.Host.Row("navList", 0);
            return app;
        }

        /// <summary>What the printer has received.</summary>
        public string Spool => Path.Combine(folder, Printer.Replace(':', '-') + ".prn");

        /// <summary>The ZPL labels the printer has received.</summary>
        public List<string> Labels()
        {
            return File.Exists(Spool) ? Regex.Matches(File.ReadAllText(Spool), @"\^XA.*?\^XZ", RegexOptions.Singleline).Select(m => m.Value).ToList() : new List<string>();
        }

        /// <summary>The labels waiting in the print queue.</summary>
        public List<QRPrintData> Queue() => QRPrintDataRepository.GetAllQRPrintDataAsync(database);

        /// <summary>Shows the lot's QR code to the camera of the home screen.</summary>
        public void Scan(string id)
        {
            Host.Click("qrImage");
            Host.Scan(id);
        }

        public Lot Lot(string id) => Server.Store.Lots.Single(l => l.Id == id);

        public string Str(int id) => Host.Activity.GetString(id);

        public string Text(string id) => Host.Find<TextView>(id).Text;

        /// <summary>The text of view id in each row of the list.</summary>
        public string[] Rows(string listId, int id)
        {
            RecyclerView list = Host.Find<RecyclerView>(listId);
            return Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i).FindViewById<TextView>(id).Text).ToArray();
        }

        public void Dispose()
        {
            QRPrinterHelper.DisconnectQRPrinter();
            Host.Dispose();
            Server.Dispose();
            Environment.SetEnvironmentVariable("GARMERO_SERVER", null);
            Environment.SetEnvironmentVariable("GARMERO_DATA", null);
            Environment.SetEnvironmentVariable("GARMERO_DEVICES", null);
            Environment.SetEnvironmentVariable("GARMERO_OFFLINE", null);
            Environment.SetEnvironmentVariable("HOME", home);
            Directory.Delete(folder, true);
        }
    }
}
