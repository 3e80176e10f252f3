/*
 * JSON payload for a rebag request, shaped like the sample above the class: total weight, bag
 * count, bag size and type codes, the selected lots and a warehouse id. The numeric fields are not
 * nullable, so any field left unset is sent as 0.
 */
using GarmeRo.Models.MergeLot;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GarmeRo.Models.Rebag
{
	//"totalWeight": 0.0,
	//"totalBagCount": 0,
	//"bagSize": 0,
	//"bagType": 0,
	//"listOfSelectedLots": [
	//{
	//	
	//}
	//],
	//"warehouseId": 0
	public class RebagLotDTO
	{ 
		[JsonProperty("totalWeight")] 
		public double totalWeight { get; set; }

		[JsonProperty("totalBagCount")] 
		public long totalBagCount { get; set; }

		[JsonProperty("bagSize")] 
		public long bagSize { get; set; }

		[JsonProperty("bagType")] 
		public long bagType { get; set; }

		[JsonProperty("listOfSelectedLots")] 
		public List<WarehouseDisplayDTO> listOfSelectedLots { get; set; }

		[JsonProperty("warehouseId")] 
		public int warehouseId { get; set; }
	}
}
