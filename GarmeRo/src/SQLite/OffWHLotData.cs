/*
 * Stores a warehouse lot locally, mostly as nullable ids, weights and text fields. Its bag-type
 * summaries hang off it through a one-to-many link, and each summary in turn owns its bags, so a
 * lot saved or loaded with children carries the whole tree. All four tables are created by the
 * connection helper on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SQLite;
using SQLiteNetExtensions.Attributes;

namespace GarmeRo.SQLite
{
	public class OffWHLotData
	{
        /// <summary>
        /// The primary key is assigned by SQLite. Summary rows point back to it through
        /// OffWHLotDataId, so it must exist before those children are stored.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int lotId { get; set; }

        public double? basePrice { get; set; }

        public int? certificationTypeId { get; set; }

        public string comments { get; set; }

        public string confirmationStatus { get; set; }

        public string contractType { get; set; }

        public int? cropProduceStageId { get; set; }

        public string dataDirection { get; set; }

        public string grnNo { get; set; }

        public double? grossWeight { get; set; }

        public int? growingAreaId { get; set; }

        /// <summary>
        /// Not nullable, so an unset date is stored as DateTime.MinValue. The helper opens the
        /// connection with date-as-ticks storage.
        /// </summary>
        public DateTime lotCreationDate { get; set; }

        public double? netWeight { get; set; }

        public int? numberOfBags { get; set; }

        public double? pricePaid { get; set; }

        public int? processingStageId { get; set; }

        public int? qualityId { get; set; }

        public int? receivingTypeId { get; set; }

        public int? supplierId { get; set; }

        public double? tareWeight { get; set; }

        public string taxAllocation { get; set; }

        public int? warehouseAreaId { get; set; }

        public int? warehouseId { get; set; }

        public string warehouseReceivingLotDisplayId { get; set; }

        public int? warehouseSubAreaId { get; set; }

        /// <summary>
        /// Cascades load, insert and delete to the summaries and then on to their bags, but only
        /// through the extension library's with-children calls.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<DBWhLotProcessingBagTypeSummaryData> dbWhLotProcessingBagTypeSummaryDatas { get; set; }

        public string whQualityParameters { get; set; }

        public long warehouseLocationRow { get; set; }

        public string warehouseLocationZone { get; set; }

        public bool isSelected { get; set; }




    }
}
