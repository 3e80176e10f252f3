/*
 * Static wrappers for storing, listing and removing QR print rows. Every call goes through the
 * shared connection from the helper, so the tables exist before the first read or write.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SQLite;

namespace GarmeRo.SQLite
{
    public class QRPrintDataRepository
    {
        public static void AddQRPrintDataAsync(QRPrintData qrPrintData,String filepath)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            // After this call, sqlite-net writes the new auto-increment id back into
            // qrPrintData.id.
            database.Insert(qrPrintData);
        }

        public static List<QRPrintData> GetAllQRPrintDataAsync(String filepath)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            return database.Table<QRPrintData>().ToList();
        }

        public static void DeleteQRPrintData(String filepath, QRPrintData qrPrintData)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            // The match is made on the primary key only, so the object needs just its id set;
            // other field values do not matter.
            database.Delete(qrPrintData);
        }

        public static void DeleteAllQRPrintData(String filepath)
        {
            SQLiteConnection database = SQLiteConnectionHelper.InitialSetup(filepath);
            database.DeleteAll<QRPrintData>();
        }

        public delegate void PrintResultDelegate(List<QRPrintData> qrCodePrintData);
    }
}
