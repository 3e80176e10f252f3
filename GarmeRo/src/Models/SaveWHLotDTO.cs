/*
 * Request body for saving a warehouse lot, serialized under the keys named in each JsonProperty.
 * Most ids, weights and counts are nullable, so an unset value stays null instead of becoming 0.
 * The lot carries its bag-type summaries, each with its own bag list, and its quality parameter
 * values. The totals are supplied by the caller, not computed here. Only lotCreationDate,
 * warehouseLocationRow and the two skip flags are non-nullable, and they always hold a value.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Models
{
	public class SaveWHLotDTO
	{
		[JsonProperty("basePrice")] 
		public double? basePrice { get; set; }

		[JsonProperty("certificationTypeId")] 
		public int? certificationTypeId { get; set; }

		[JsonProperty("comments")] 
		public string comments { get; set; }

		[JsonProperty("confirmationStatus")] 
		public string confirmationStatus { get; set; }

		[JsonProperty("contractType")] 
		public string contractType { get; set; }

		[JsonProperty("cropProduceStageId")] 
		public int? cropProduceStageId { get; set; }

		[JsonProperty("dataDirection")] 
		public string dataDirection { get; set; }

		[JsonProperty("grnNo")] 
		public string grnNo { get; set; }

		[JsonProperty("grossWeight")] 
		public double? grossWeight { get; set; }

		[JsonProperty("growingAreaId")] 
		public int? growingAreaId { get; set; }

		/// <summary>
		/// Not nullable, so an unset date is DateTime.MinValue rather than absent. Newtonsoft.Json
		/// writes it as a date string by default.
		/// </summary>
		[JsonProperty("lotCreationDate")] 
		public DateTime lotCreationDate { get; set; }

		[JsonProperty("netWeight")] 
		public double? netWeight { get; set; }

		[JsonProperty("numberOfBags")] 
		public int? numberOfBags { get; set; }

		[JsonProperty("pricePaid")] 
		public double? pricePaid { get; set; }

		[JsonProperty("processingStageId")] 
		public int? processingStageId { get; set; }

		[JsonProperty("qualityId")] 
		public int? qualityId { get; set; }

		[JsonProperty("receivingTypeId")] 
		public int? receivingTypeId { get; set; }

		[JsonProperty("supplierId")] 
		public int? supplierId { get; set; }

		[JsonProperty("tareWeight")] 
		public double? tareWeight { get; set; }

		[JsonProperty("taxAllocation")] 
		public string taxAllocation { get; set; }

		[JsonProperty("warehouseAreaId")] 
		public int? warehouseAreaId { get; set; }

		[JsonProperty("warehouseId")] 
		public int? warehouseId { get; set; }

		[JsonProperty("warehouseReceivingLotDisplayId")] 
		public string warehouseReceivingLotDisplayId { get; set; }

		[JsonProperty("warehouseSubAreaId")] 
		public int? warehouseSubAreaId { get; set; }

		/// <summary>
		/// Reuses the same bag-type summary type as LatestLotStatus, so each summary's totals and
		/// bag list are sent together.
		/// </summary>
		[JsonProperty("whLotProcessingBagTypeSummaryDTOs")] 
		public List<WhLotProcessingBagTypeSummaryDTO> whLotProcessingBagTypeSummaryDTOs { get; set; }

		/// <summary>
		/// The key here is whQualityParameters, unlike the keys used for the same item type in
		/// LatestLotStatus.
		/// </summary>
		[JsonProperty("whQualityParameters")]
		public List<WhQualityParameter> whQualityParameters { get; set; }

		/// <summary>
		/// A non-nullable long, so an unset row is sent as 0.
		/// </summary>
		[JsonProperty("warehouseLocationRow")]
		public long warehouseLocationRow { get; set; }

		[JsonProperty("warehouseLocationZone")]
		public string warehouseLocationZone { get; set; }

		[JsonProperty("assignedToLotDisplayId")]
		public string assignedToLotDisplayId { get; set; }

		[JsonProperty("warehouseTempLotId")]
		public int? warehouseTempLotId { get; set; }

		[JsonProperty("mtnId")] 
		public string mtnId { get; set; }

		/// <summary>
		/// Both skip flags default to false when not set.
		/// </summary>
		[JsonProperty("isProcurementSkipped")] 
		public bool isProcurementSkipped { get; set; }

		[JsonProperty("isQualitySkipped")] 
		public bool isQualitySkipped { get; set; }


	}
}
