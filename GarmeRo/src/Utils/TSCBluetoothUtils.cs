/*
 * Stores the address of a separate TSC printer under its own settings key, apart from the printer
 * address in BluetoothUtils.
 */
using System;
using System.Collections.Generic;

using Plugin.Settings.Abstractions;
using Plugin.Settings;

namespace GarmeRo.Utils
{
    public class TSCBluetoothUtils
    {
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        public static string TSCPrinterMACAddress
        {
            get
            {
                // Returns an empty string until an address is saved. The key comes from the
                // property name, so renaming the property loses the stored value.
                return AppSettings.GetValueOrDefault(nameof(TSCPrinterMACAddress), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(TSCPrinterMACAddress), value);
            }
        }

        public static void PersistTSCPrinterMACAddress(String printerMAC)
        {
            TSCPrinterMACAddress = printerMAC;
        }

        public static String TSCPrinterMacAddress()
        {
            return TSCPrinterMACAddress;
        }
    }
}
