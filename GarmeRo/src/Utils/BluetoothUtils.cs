/*
 * Saves the Bluetooth addresses of the printer and the weighing scale in the platform's persistent
 * settings, so they survive restarts. Each value has a property that reads and writes the setting,
 * plus thin method wrappers that go through that property.
 */
using System;
using System.Collections.Generic;

using Plugin.Settings.Abstractions;
using Plugin.Settings;

namespace GarmeRo.Utils
{
    public class BluetoothUtils
    {
        /// <summary>
        /// Every read and write goes straight to the settings store; nothing is cached in this
        /// class.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        /// <summary>
        /// The settings key is the property name taken through nameof, so renaming the property
        /// changes the key and orphans any address already saved.
        /// </summary>
        public static string PrinterMACAddress
        {
            get
            {
                // Returns an empty string until an address has been stored.
                return AppSettings.GetValueOrDefault(nameof(PrinterMACAddress), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(PrinterMACAddress), value);
            }
        }

        /// <summary>
        /// Same effect as assigning PrinterMACAddress directly.
        /// </summary>
        public static void PersistPrinterMACAddress(String printerMAC)
        {
            PrinterMACAddress = printerMAC;
        }

        public static String PrinterMacAddress() 
        {
            return PrinterMACAddress;
        }

        public static string WeighingScaleMACAddress
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(WeighingScaleMACAddress), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(WeighingScaleMACAddress), value);
            }
        }

        public static void PersistWeighingScaleMACAddress(String weighingScaleMAC)
        {
            WeighingScaleMACAddress = weighingScaleMAC;
        }

        public static String WeighingScaleMacAddress()
        {
            return WeighingScaleMACAddress;
        }
    }
}
