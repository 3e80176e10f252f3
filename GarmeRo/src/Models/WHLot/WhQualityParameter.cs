/*
 * Pairs a quality parameter id with its value, which is always kept as a string.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.WHLot
{
	//"whQualityParameters":[
	//{
	//	"qualityParameterId":0,
	//	"qualityParameterValue":"ss"
	//}
	//]
	public class WhQualityParameter
	{ 
		[JsonProperty("qualityParameterId")] 
		public int? qualityParameterId { get; set; }

		[JsonProperty("qualityParameterValue")] 
		public string qualityParameterValue { get; set; }

	}
}
