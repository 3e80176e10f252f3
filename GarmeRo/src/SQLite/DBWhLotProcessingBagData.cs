/*
 * Holds one processed bag's weights in the local SQLite store. The foreign key links each bag to
 * its bag-type summary row, which lets the extension library load a summary together with its
 * bags.
 */
using System;

using SQLite;
using SQLiteNetExtensions.Attributes;

namespace GarmeRo.SQLite
{
	public class DBWhLotProcessingBagData
	{
		/// <summary>
		/// The id is generated by SQLite on insert, so a bag that has not been inserted yet still
		/// has 0 here.
		/// </summary>
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

        public String bagDisplayId { get; set; }

        public int? bagTypeId { get; set; }

        public double? grossWeight { get; set; }

        public double? netWeight { get; set; }

        public double? tareWeight { get; set; }

        public Boolean isLastBag { get; set; }

        [ForeignKey(typeof(DBWhLotProcessingBagTypeSummaryData))]
        public int DBWhLotProcessingBagTypeSummaryDataId { get; set; }
    }
}
