using System;
using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;

namespace GarmeRo.Android.Views.QRPrinter
{
    /// <summary>
    /// Keeps the one connection to the QR label printer (a Bluetooth MAC address or a network IP
    /// address) that the screens share. Callers connect from background tasks.
    /// </summary>
    public static class QRPrinterHelper
    {
        private static readonly object padlock = new object();
        private static IConnection connection;
        private static string connectedAddress;

        /// <summary>
        /// True while a printer connection is open, so labels can be printed at once; otherwise
        /// the screens queue them.
        /// </summary>
        public static bool isPrinterSelected
        {
            get
            {
                lock (padlock)
                {
                    return connection != null && connection.IsConnected;
                }
            }
        }

        /// <summary>
        /// Returns the open connection to this address, opening it if needed; null when the
        /// printer cannot be reached.
        /// </summary>
        public static IConnection ConnectQRPrinter(string address)
        {
            lock (padlock)
            {
                if (connection != null && connection.IsConnected && connectedAddress == address)
                {
                    return connection;
                }
                Close();
                try
                {
                    IConnection opened = ConnectionBuilder.Current.Build(address);
                    opened.Open();
                    connection = opened;
                    connectedAddress = address;
                    return connection;
                }
                catch (Exception e)
                {
                    global::Android.Util.Log.Error("QRPrinterHelper", "Printer " + address + " not reached: " + e.Message);
                    return null;
                }
            }
        }

        public static void DisconnectQRPrinter()
        {
            lock (padlock)
            {
                Close();
            }
        }

        private static void Close()
        {
            if (connection != null)
            {
                connection.Close();
            }
            connection = null;
            connectedAddress = null;
        }
    }
}
