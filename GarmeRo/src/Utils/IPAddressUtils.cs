/*
 * Keeps the printer's IP address in persistent settings under a key taken from the property name,
 * and returns an empty string until one is saved.
 */
using System;
using System.Collections.Generic;

using Plugin.Settings.Abstractions;
using Plugin.Settings;

namespace GarmeRo.Utils
{
    public class IPAddressUtils
    {
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        public static string PrinterIPAddress
        {
            get
            {
                // Reads the live stored value every time, so a value set through
                // PersistPrinterIPAddress shows up at once.
                return AppSettings.GetValueOrDefault(nameof(PrinterIPAddress), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(PrinterIPAddress), value);
            }
        }

        public static void PersistPrinterIPAddress(String printerIP)
        {
            PrinterIPAddress = printerIP;
        }

        public static String PrinterIpAddress()
        {
            return PrinterIPAddress;
        }
    }
}
