using Newtonsoft.Json;

namespace GarmeRo.Models.LbaWH
{
    /// <summary>
    /// A lot of an LBA warehouse that is still receiving. The processing date is in milliseconds
    /// since 1970; isSelected holds screen state only.
    /// </summary>
    public class ActiveReceiveLots
    {
        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("processingStageId")]
        public int processingStageId { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int cropProduceStageId { get; set; }

        [JsonProperty("certificationName")]
        public string certificationName { get; set; }

        [JsonProperty("numberOfBags")]
        public int numberOfBags { get; set; }

        [JsonProperty("grossWeight")]
        public double grossWeight { get; set; }

        [JsonProperty("warehouseLotProcessingDate")]
        public long warehouseLotProcessingDate { get; set; }

        [JsonIgnore]
        public bool isSelected { get; set; }
    }
}
