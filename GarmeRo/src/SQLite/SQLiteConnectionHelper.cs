/*
 * Opens one SQLite connection per process and creates all four tables the first time it is asked,
 * then hands back that same connection on every later call.
 */
using System;

using SQLite;
using System.IO;

namespace GarmeRo.SQLite
{
    public class SQLiteConnectionHelper
    {

        private static SQLiteConnection db = null;

        public static SQLiteConnection InitialSetup(String filepath)
        {
            if (db == null)
            {
                // Only the first caller's folder counts; later filepath arguments are ignored.
                // CreateTable leaves existing tables in place, so repeated starts keep stored
                // rows.
                db = new SQLiteConnection(Path.Combine(filepath, SQLiteUtils.DATABASE_NAME), true);
                db.CreateTable<QRPrintData>();
                db.CreateTable<OffWHLotData>();
                db.CreateTable<DBWhLotProcessingBagTypeSummaryData>();
                db.CreateTable<DBWhLotProcessingBagData>();
            }
            return db;
        }
    }
}
