using Newtonsoft.Json;

namespace GarmeRo.Models.LbaWH
{
    /// <summary>
    /// Request body that dispatches (part of) an LBA warehouse lot by truck; isClosedLot closes the
    /// lot.
    /// </summary>
    public class LbaDispatchLot
    {
        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("grossWeight")]
        public double grossWeight { get; set; }

        [JsonProperty("truckNumber")]
        public string truckNumber { get; set; }

        [JsonProperty("destination")]
        public string destination { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int? cropProduceStageId { get; set; }

        [JsonProperty("isClosedLot")]
        public bool isClosedLot { get; set; }
    }
}
