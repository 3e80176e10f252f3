/*
 * Wraps a single warehouse lot display id under the warehouseLotDisplayId key.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.WHLot
{
	//	"warehouseLotDisplayId": "ss"

	public class NewWHLotDisplayIDDTO
	{
		[JsonProperty("warehouseLotDisplayId")]
		public string warehouseLotDisplayId { get; set; }
	}
}
