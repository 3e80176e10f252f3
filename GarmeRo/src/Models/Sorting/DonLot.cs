/*
 * One lot entry inside SaveDONLOT's donLots list. It uses the same JSON keys as
 * SaveWHLotProcessingDTO for ids, stage, quality, weights, bag summaries, quality parameters and
 * location. It lacks iconumber, lastProcessingDate, the selected bag count, bag-level, half-bag,
 * blending and parchment fields.
 */
using Newtonsoft.Json;
using GarmeRo.Models.WHLot;
using System.Collections.Generic;

namespace GarmeRo.Models.Sorting
{
    public class DonLot
    {
        [JsonProperty("assigneeLotDisplayId")]
        public string assigneeLotDisplayId { get; set; }

        [JsonProperty("certificationTypeId")]
        public int? certificationTypeId { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int? cropProduceStageId { get; set; }

        [JsonProperty("dataDirection")]
        public string dataDirection { get; set; }

        [JsonProperty("grossWeight")]
        public double? grossWeight { get; set; }

        /// <summary>
        /// Plain bool, so it is sent even when unset, as false.
        /// </summary>
        [JsonProperty("isClosed")]
        public bool isClosed { get; set; }

        [JsonProperty("netWeight")]
        public double? netWeight { get; set; }

        [JsonProperty("numberOfBags")]
        public int? numberOfBags { get; set; }

        [JsonProperty("processingStageId")]
        public int? processingStageId { get; set; }

        [JsonProperty("qualityId")]
        public int? qualityId { get; set; }

        [JsonProperty("tareWeight")]
        public double? tareWeight { get; set; }

        [JsonProperty("warehouseAreaId")]
        public int? warehouseAreaId { get; set; }

        [JsonProperty("warehouseId")]
        public int? warehouseId { get; set; }

        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("warehouseSubAreaId")]
        public int? warehouseSubAreaId { get; set; }

        /// <summary>
        /// Each summary holds per-bag-type totals and its own list of bags.
        /// </summary>
        [JsonProperty("whLotProcessingBagTypeSummaryDTOs")]
        public List<WhLotProcessingBagTypeSummaryDTO> whLotProcessingBagTypeSummaryDTOs { get; set; }

        [JsonProperty("whQualityParameters")]
        public List<WhQualityParameter> whQualityParameters { get; set; }

        /// <summary>
        /// Plain long, sent as 0 when unset, whereas WHLotLatestStatusDTO defaults the row to 1.
        /// </summary>
        [JsonProperty("warehouseLocationRow")]
        public long warehouseLocationRow { get; set; }

        [JsonProperty("warehouseLocationZone")]
        public string warehouseLocationZone { get; set; }

        /// <summary>
        /// Starts null; there is no default of 80 here.
        /// </summary>
        [JsonProperty("standardWeight")]
        public double? standardWeight { get; set; }
    }
}
