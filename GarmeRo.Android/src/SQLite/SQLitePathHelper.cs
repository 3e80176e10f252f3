/*
 * Gives the MyDocuments special folder as the directory for SQLite database files.
 */
using System;

namespace GarmeRo.Android.Views.SQLite
{
    class SQLitePathHelper
    {
        public static string GetDatabasePath()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
        }
    }
}
