/*
 * SQLite row pairing a quality parameter id with its text value, under an auto-incremented key.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace GarmeRo.SQLite
{
	public class DBWhQualityParameter
    {
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        public int qualityParameterId { get; set; }

        public string qualityParameterValue { get; set; }

    }



    
}
