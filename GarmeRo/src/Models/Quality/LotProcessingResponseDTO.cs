/*
 * Carries the stage, certification, bag count and gross weight of one warehouse lot read from
 * JSON. Every value type is nullable, so absent keys stay null instead of becoming 0.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.Quality
{
    public class LotProcessingResponseDTO
    {
        [JsonProperty("certificationTypeId")]
        public int? certificationTypeId { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int? cropProduceStageId { get; set; }

        [JsonProperty("grossWeight")]
        public double? grossWeight { get; set; }

        [JsonProperty("noOfBags")]
        public int? noOfBags { get; set; }

        [JsonProperty("processingStageId")]
        public int? processingStageId { get; set; }

        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }
    }
}
