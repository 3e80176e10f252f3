/*
 * Totals for one bag type within a warehouse lot, sitting between the lot row and its individual
 * bag rows.
 */
using System.Collections.Generic;
using System.Linq;

using SQLite;
using SQLiteNetExtensions.Attributes;

namespace GarmeRo.SQLite
{
	public class DBWhLotProcessingBagTypeSummaryData
	{
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

        public int? bagTypeId { get; set; }

        public int? numberOfBags { get; set; }

        public double? totalGrossWeight { get; set; }

        public double? totalNetWeight { get; set; }

        public double? totalTareWeight { get; set; }

        /// <summary>
        /// This list is a relationship, not a column. It is only read or written by the extension
        /// library's with-children calls, and those cascade to the bag rows.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<DBWhLotProcessingBagData> dbWhLotProcessingBagDatas { get; set; }

        [ForeignKey(typeof(OffWHLotData))]
        public int OffWHLotDataId { get; set; }
    }
}
