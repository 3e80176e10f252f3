/*
 * Wraps a list of DonLot entries with a dinLotDisplayId, warehouse, processing date and retained
 * weight. The date and retained weight are plain values, sent as 0 when unset.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarmeRo.Models.Sorting
{
    public class SaveDONLOT
    {
        [JsonProperty("dinLotDisplayId")]
        public string dinLotDisplayId { get; set; }

        [JsonProperty("lastProcessingDate")]
        public long lastProcessingDate { get; set; }

        [JsonProperty("donLots")]
        public List<DonLot> donLots { get; set; }

        [JsonProperty("warehouseId")]
        public int? warehouseId { get; set; }
        
        [JsonProperty("retainedWeight")]
        public double retainedWeight { get; set; }
    }
}
