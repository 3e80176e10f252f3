/*
 * One bag inside a bag-type summary: display id, bag type, and gross, net and tare weights. Each
 * value is nullable and serialized under the keys in the sample above.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.WHLot
{
	//whLotProcessingBagTypeSummaryDTOs": [
	//{
	//	"bagTypeId": 0,
	//	"numberOfBags": 0,
	//	"totalGrossWeight": 0.0,
	//	"totalNetWeight": 0.0,
	//	"totalTareWeight": 0.0,
	//	"whLotProcessingBagDataDTOs": [
	//	{
	//		"bagDisplayId": "ss",
	//		"bagTypeId": 0,
	//		"grossWeight": 0.0,
	//		"netWeight": 0.0,
	//		"tareWeight": 0.0
	//		}
	//		]
	//	}
	//]
	public class WhLotProcessingBagDataDTO
	{ 
		[JsonProperty("bagDisplayId")] 
		public string bagDisplayId { get; set; }

		[JsonProperty("bagTypeId")] 
		public int? bagTypeId { get; set; }

		[JsonProperty("grossWeight")] 
		public double? grossWeight { get; set; }

		[JsonProperty("netWeight")] 
		public double? netWeight { get; set; }

		[JsonProperty("tareWeight")] 
		public double? tareWeight { get; set; }

		/// <summary>
		/// JsonIgnore keeps this flag out of both reading and writing, so it exists only in memory
		/// and is false on every deserialized bag.
		/// </summary>
		[JsonIgnore]
		public bool isLastBag { get; set; }
	}
}
