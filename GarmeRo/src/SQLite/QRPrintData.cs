/*
 * One queued label print, with every field kept as text. Its id is filled in by SQLite when the
 * row is inserted.
 */
using SQLite;

namespace GarmeRo.SQLite
{
    public class QRPrintData
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }

        public string lotId { get; set; }

        public string numOfBags { get; set; }

        public string grossWeight { get; set; }

        public string certificationName { get; set; }

        public string gradeName { get; set; }

        public string lastProcess { get; set; }

        public string action { get; set; }

        public string completed { get; set; }
    }

}
