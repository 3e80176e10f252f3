/*
 * Holds the database file name that the connection helper joins onto the folder path.
 */
using System;

namespace GarmeRo.SQLite
{
    class SQLiteUtils
    {
        public static String DATABASE_NAME = "printer";
    }
}
