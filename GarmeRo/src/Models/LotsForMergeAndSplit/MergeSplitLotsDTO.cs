/*
 * Holds one warehouse lot that can be merged or split, as Newtonsoft.Json fills it from a reply.
 * Each property is bound by the key in its JsonProperty attribute, not by its own name, and the
 * bag-type summaries come as a nested list of WhLotProcessingBagTypeSummaryDTO.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using GarmeRo.Models.SplitLot;

namespace GarmeRo.Models.LotsForMergeAndSplit
{
    /// <summary>
    /// A lot of the warehouse that can be merged or split, with its bags by bag type. The
    /// processing date is in milliseconds since 1970.
    /// </summary>
    public class MergeSplitLotsDTO
    {
        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("warehouseId")]
        public int warehouseId { get; set; }

        [JsonProperty("warehouseAreaId")]
        public int warehouseAreaId { get; set; }

        [JsonProperty("warehouseSubAreaId")]
        public int warehouseSubAreaId { get; set; }

        [JsonProperty("processingStageId")]
        public int processingStageId { get; set; }

        [JsonProperty("processingStageName")]
        public string processingStageName { get; set; }

        /// <summary>
        /// These ids are plain ints, so a key missing from the JSON leaves 0 rather than null.
        /// </summary>
        [JsonProperty("cropProduceStageId")]
        public int cropProduceStageId { get; set; }

        [JsonProperty("cropProduceStageName")]
        public string cropProduceStageName { get; set; }

        [JsonProperty("certificationTypeId")]
        public int certificationTypeId { get; set; }

        [JsonProperty("qualityId")]
        public int qualityId { get; set; }

        [JsonProperty("numberOfBags")]
        public int numberOfBags { get; set; }

        [JsonProperty("grossWeight")]
        public double grossWeight { get; set; }

        [JsonProperty("netWeight")]
        public double netWeight { get; set; }

        [JsonProperty("warehouseLotProcessingDate")]
        public long warehouseLotProcessingDate { get; set; }

        /// <summary>
        /// The JSON key ends in DTOs while the property name does not. Renaming the property is
        /// harmless, but the key string must still match the reply.
        /// </summary>
        [JsonProperty("whLotProcessingBagTypeSummaryDTOs")]
        public List<WhLotProcessingBagTypeSummaryDTO> wHLotProcessingBagTypeSummaryDTO { get; set; }
    }
}
