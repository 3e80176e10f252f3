/*
 * Pairs a new lot display id and a warehouse id with a list of warehouse lot display ids.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarmeRo.Models.MergeLot
{
    public class MergeLotDTO
    {
        [JsonProperty("newLotDisplayId")]
        public string newLotDisplayId { get; set; }

        [JsonProperty("warehouseDisplayDTOs")]
        public List<WarehouseDisplayDTO> warehouseDisplayDTOs { get; set; }

        [JsonProperty("warehouseId")]
        public long warehouseId { get; set; }
    }

    /// <summary>
    /// Wraps a single id, so the list serializes as an array of objects that each have a
    /// warehouseLotDisplayId key, not as bare strings.
    /// </summary>
    public class WarehouseDisplayDTO
    {
        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }
    }
}
