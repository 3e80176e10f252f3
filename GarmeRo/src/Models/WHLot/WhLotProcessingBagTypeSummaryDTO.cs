/*
 * Groups the bags of one type in a warehouse lot: the type id, bag count, gross, net and tare
 * totals, and the individual bags. The totals and count are stored values, not computed ones, so
 * nothing here keeps them in step with the bag list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarmeRo.Models.WHLot
{
	//	"whLotProcessingBagTypeSummaryDTOs":[
	//	{
	//		"bagTypeId":0,
	//		"numberOfBags":0,
	//		"totalGrossWeight":0.0,
	//		"totalNetWeight":0.0,
	//		"totalTareWeight":0.0,
	//		"whLotProcessingBagDataDTOs":[
	//		{
	//			"bagDisplayId":"ss",
	//			"bagTypeId":0,
	//			"grossWeight":0.0,
	//			"netWeight":0.0,
	//			"tareWeight":0.0
	//		}
	//		]
	//	}
	//]
	public class WhLotProcessingBagTypeSummaryDTO
	{ 
		[JsonProperty("bagTypeId")] 
		public int? bagTypeId { get; set; }

		[JsonProperty("numberOfBags")] 
		public int? numberOfBags { get; set; }

		[JsonProperty("totalGrossWeight")] 
		public double? totalGrossWeight { get; set; }

		[JsonProperty("totalNetWeight")] 
		public double? totalNetWeight { get; set; }

		[JsonProperty("totalTareWeight")] 
		public double? totalTareWeight { get; set; }

		/// <summary>
		/// Null when the key is missing, and an empty list when the JSON holds an empty array.
		/// </summary>
		[JsonProperty("whLotProcessingBagDataDTOs")] 
		public List<WhLotProcessingBagDataDTO> whLotProcessingBagDataDTOs { get; set; }
	}
}
