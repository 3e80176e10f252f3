/*
 * JSON shape of a warehouse lot's latest status, read and written through Newtonsoft.Json under
 * the keys named in each JsonProperty attribute. LatestLotStatus holds lot-wide weights, bag
 * counts, price, quality, certification and location ids. It nests sorting entries,
 * ProcessingCropProduceStageDTO items, bag-type summaries and quality parameter values.
 * LatestStatusForSortingDTO repeats that pattern one level down: each entry names its own assignee
 * lot and carries its own weights, bag summaries and quality parameters. The types hold data only;
 * no field is derived from another.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using GarmeRo.Models.Master;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Models
{
	/// <summary>
	/// Almost every scalar is nullable, so a key missing from the JSON leaves the property null
	/// rather than zero; check HasValue before doing arithmetic on weights, counts or ids.
	/// </summary>
	public class LatestLotStatus
	{
		[JsonProperty("assignedToLotDisplayId")]
		public string  assignedToLotDisplayId { get; set; }

		[JsonProperty("certificationTypeId")]
		public int?  certificationTypeId { get; set; }

		[JsonProperty("certificationTypeName")]
		public string  certificationTypeName { get; set; }

		[JsonProperty("comments")]
		public string  comments { get; set; }

		[JsonProperty("cropProduceStageId")]
		public int?  cropProduceStageId { get; set; }

		[JsonProperty("direction")]
		public string  direction { get; set; }

		[JsonProperty("grnNo")]
		public string  grnNo { get; set; }

		[JsonProperty("grossWeight")]
		public double?  grossWeight { get; set; }

		/// <summary>
		/// The DIN weights and bag count are separate figures next to the plain gross, net and tare
		/// values; nothing here derives one set from the other or checks that net equals gross
		/// minus tare.
		/// </summary>
		[JsonProperty("grossWeightofDIN")]
		public double?  grossWeightofDIN { get; set; }

		[JsonProperty("iconumber")]
		public string  iconumber { get; set; }

		/// <summary>
		/// Kept as a nullable 64-bit number, not a DateTime, so the value passes through as sent
		/// with no date parsing.
		/// </summary>
		[JsonProperty("lastProcessingDate")]
		public long?  lastProcessingDate { get; set; }

		/// <summary>
		/// A missing key leaves this list null, not empty, so null-check it before iterating.
		/// </summary>
		[JsonProperty("latestStatusForSortingDTOs")]
		public List<LatestStatusForSortingDTO>  latestStatusForSortingDTOs { get; set; }

		[JsonProperty("netWeight")]
		public double?  netWeight { get; set; }

		[JsonProperty("netWeightofDIN")]
		public double?  netWeightofDIN { get; set; }

		[JsonProperty("noOfBags")]
		public int?  noOfBags { get; set; }

		[JsonProperty("numberOfBagsInDIN")]
		public int?  numberOfBagsInDIN { get; set; }

		[JsonProperty("pricePaid")]
		public double?  pricePaid { get; set; }

		[JsonProperty("processingCropProduceStageDTOs")]
		public List<ProcessingCropProduceStageDTO>  processingCropProduceStageDTOs { get; set; }

		[JsonProperty("processingStageId")]
		public int?  processingStageId { get; set; }

		[JsonProperty("qualityId")]
		public int?  qualityId { get; set; }

		[JsonProperty("qualityName")]
		public string  qualityName { get; set; }

		[JsonProperty("tareWeight")]
		public double?  tareWeight { get; set; }

		/// <summary>
		/// The key casing differs from grossWeightofDIN; the JsonProperty strings are what gets
		/// written, so keep each one exactly as it is.
		/// </summary>
		[JsonProperty("tareWeightOfDIN")]
		public double?  tareWeightOfDIN { get; set; }

		[JsonProperty("wHQualityParameterDTO")]
		public List<WhQualityParameter>  wHQualityParameterDTO { get; set; }

		[JsonProperty("warehouseAreaId")]
		public int?  warehouseAreaId { get; set; }

		[JsonProperty("warehouseId")]
		public int?  warehouseId { get; set; }

		[JsonProperty("warehouseLotDisplayId")]
		public string  warehouseLotDisplayId { get; set; }

		[JsonProperty("warehouseSubAreaId")]
		public int?  warehouseSubAreaId { get; set; }

		[JsonProperty("whLotProcessingBagTypeSummaryDTOs")]
		public List<WhLotProcessingBagTypeSummaryDTO>  whLotProcessingBagTypeSummaryDTOs { get; set; }
	}

	/// <summary>
	/// One sorting result of a lot: the lot it was assigned to, its own DON weights and bag count,
	/// stage and quality, and its own nested bag summaries and quality parameters.
	/// </summary>
	public class LatestStatusForSortingDTO
	{
		[JsonProperty("assigneeWHLotDisplayId")]
		public string  assigneeWHLotDisplayId { get; set; }

		[JsonProperty("assigneeWHLotId")]
		public int?  assigneeWHLotId { get; set; }

		[JsonProperty("grossWeightDON")]
		public double?  grossWeightDON { get; set; }

		/// <summary>
		/// This is the only non-nullable field here, so a missing key reads as false.
		/// </summary>
		[JsonProperty("isClosed")]
		public bool  isClosed { get; set; }

		[JsonProperty("netWeightDON")]
		public double?  netWeightDON { get; set; }

		[JsonProperty("numberOfBags")]
		public int?  numberOfBags { get; set; }

		[JsonProperty("processingStageId")]
		public int?  processingStageId { get; set; }

		[JsonProperty("processingStageName")]
		public string  processingStageName { get; set; }

		[JsonProperty("qualityId")]
		public int?  qualityId { get; set; }

		[JsonProperty("qualityName")]
		public string  qualityName { get; set; }

		[JsonProperty("tareWeightDON")]
		public double?  tareWeightDON { get; set; }

		[JsonProperty("warehouseLotDisplayId")]
		public string  warehouseLotDisplayId { get; set; }

		[JsonProperty("warehouseLotId")]
		public int?  warehouseLotId { get; set; }

		[JsonProperty("warehouseLotProcessingDateDON")]
		public long?  warehouseLotProcessingDateDON { get; set; }

		/// <summary>
		/// The key is whQualityParameterDTOs, which differs from the parent's
		/// wHQualityParameterDTO, even though both hold WhQualityParameter items.
		/// </summary>
		[JsonProperty("whQualityParameterDTOs")]
		public List<WhQualityParameter>  whQualityParameterDTOs { get; set; }

		/// <summary>
		/// The key casing whlotProcessingBagTypeSummaryDTOList differs from the parent's
		/// whLotProcessingBagTypeSummaryDTOs.
		/// </summary>
		[JsonProperty("whlotProcessingBagTypeSummaryDTOList")]
		public List<WhLotProcessingBagTypeSummaryDTO>  whlotProcessingBagTypeSummaryDTOList { get; set; }
	}

}
