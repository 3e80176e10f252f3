/*
 * Keeps one printer configuration flag in persistent settings, with a getter method and a setter
 * method that wrap the property.
 */
using System;
using System.Collections.Generic;

using Plugin.Settings.Abstractions;
using Plugin.Settings;

namespace GarmeRo.Utils
{
    public class PrintingConfigUtils
    {
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        public static bool PrinterConfiguration
        {
            get
            {
                // If the flag was never saved, it reads as true, so the first run behaves as if
                // the setting were on.
                return AppSettings.GetValueOrDefault(nameof(PrinterConfiguration), true);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(PrinterConfiguration), value);
            }
        }


        public static void PersistPrinterConfiguration(Boolean printerConfig)
        {
            PrinterConfiguration = printerConfig;
        }

        public static Boolean PrinterConfig()
        {
            return PrinterConfiguration;
        }
    }
}
