using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A processing rule: a lot of the in stage and grade (in bags of the in bag type) comes out
    /// at the out stage and grade, in bags of outWeight.
    /// </summary>
    public class ProcessingCropProduceStageDTO
    {
        [JsonProperty("inProcessingStageId")]
        public int? inProcessingStageId { get; set; }

        [JsonProperty("inCropProduceStageId")]
        public int? inCropProduceStageId { get; set; }

        [JsonProperty("inBagTypeId")]
        public int? inBagTypeId { get; set; }

        [JsonProperty("inBagTypeName")]
        public string inBagTypeName { get; set; }

        [JsonProperty("outProcessingStageId")]
        public int? outProcessingStageId { get; set; }

        [JsonProperty("outCropProduceStageId")]
        public int? outCropProduceStageId { get; set; }

        [JsonProperty("outWeight")]
        public double? outWeight { get; set; }
    }
}
