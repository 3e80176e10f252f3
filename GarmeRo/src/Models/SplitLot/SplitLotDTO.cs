/*
 * Describes a lot by its stage, quality, certification, location, weight and bag count, together
 * with a list of SplittedLotDTO parts.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarmeRo.Models.SplitLot
{
    public class SplitLotDTO
    {
        /// <summary>
        /// Unlike the other lot classes these ids are plain ints, so a missing key reads as 0 and a
        /// JSON null cannot be read into them.
        /// </summary>
        [JsonProperty("certificationTypeId")]
        public int certificationTypeId { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int cropProduceStageId { get; set; }

        [JsonProperty("netWeight")]
        public double netWeight { get; set; }

        [JsonProperty("numberOfBags")]
        public int numberOfBags { get; set; }

        [JsonProperty("processingStageId")]
        public int processingStageId { get; set; }

        [JsonProperty("qualityId")]
        public int qualityId { get; set; }

        [JsonProperty("splittedLotDTOs")]
        public List<SplittedLotDTO> splittedLotDTOs { get; set; }

        [JsonProperty("warehouseAreaId")]
        public int warehouseAreaId { get; set; }

        [JsonProperty("warehouseId")]
        public int warehouseId { get; set; }

        /// <summary>
        /// The creation date is a string here, while other classes hold dates as long.
        /// </summary>
        [JsonProperty("warehouseLotCreationDate")]
        public string warehouseLotCreationDate { get; set; }

        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("warehouseSubAreaId")]
        public int warehouseSubAreaId { get; set; }

        [JsonProperty("isBagLevel")]
        public bool isBagLevel { get; set; }

        /// <summary>
        /// Starts at 80; an absent key keeps it, and a JSON null clears it.
        /// </summary>
        [JsonProperty("standardWeight")]
        public double? standardWeight { get; set; } = 80;
    }
}
