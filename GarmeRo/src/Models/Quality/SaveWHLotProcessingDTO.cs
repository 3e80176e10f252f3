/*
 * Outgoing processing record for a warehouse lot: lot and assignee ids, stage and quality, bag and
 * weight figures, location, per-bag-type summaries and quality parameter values. Most value fields
 * are nullable, so under default settings an unset one is sent as null. A few are plain value
 * types and are sent even when unassigned, as 0 or false.
 */
using Newtonsoft.Json;
using GarmeRo.Models.WHLot;
using System.Collections.Generic;

namespace GarmeRo.Models.Quality
{
    public class SaveWHLotProcessingDTO
    {
        [JsonProperty("assigneeLotDisplayId")]
        public string assigneeLotDisplayId { get; set; }

        [JsonProperty("iconumber")]
        public string iconumber { get; set; }

        [JsonProperty("certificationTypeId")]
        public int? certificationTypeId { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int? cropProduceStageId { get; set; }

        [JsonProperty("dataDirection")]
        public string dataDirection { get; set; }

        [JsonProperty("grossWeight")]
        public double? grossWeight { get; set; }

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

        /// <summary>
        /// A separate key from numberOfBags; both are sent side by side.
        /// </summary>
        [JsonProperty("numberOfSelectedBags")]
        public int? numberOfSelectedBags { get; set; }

        [JsonProperty("tareWeight")]
        public double? tareWeight { get; set; }

        [JsonProperty("warehouseAreaId")]
        public int? warehouseAreaId { get; set; }

        [JsonProperty("warehouseId")]
        public int? warehouseId { get; set; }

        [JsonProperty("lastProcessingDate")]
        public long? lastProcessingDate { get; set; }

        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("warehouseSubAreaId")]
        public int? warehouseSubAreaId { get; set; }

        /// <summary>
        /// Nullable bool, so three states can reach the JSON: true, false or null.
        /// </summary>
        [JsonProperty("isBagLevel")]
        public bool? isBagLevel { get; set; }

        [JsonProperty("whLotProcessingBagTypeSummaryDTOs")]
        public List<WhLotProcessingBagTypeSummaryDTO> whLotProcessingBagTypeSummaryDTOs { get; set; }

        [JsonProperty("whQualityParameters")]
        public List<WhQualityParameter> whQualityParameters { get; set; }

        /// <summary>
        /// A plain long, not nullable: left unset it is sent as 0, not omitted.
        /// </summary>
        [JsonProperty("warehouseLocationRow")]
        public long warehouseLocationRow { get; set; }

        [JsonProperty("warehouseLocationZone")]
        public string warehouseLocationZone { get; set; }

        /// <summary>
        /// Plain double, sent as 0 when unset.
        /// </summary>
        [JsonProperty("halfBagWeight")]
        public double halfBagWeight { get; set; }

        /// <summary>
        /// Serialized under the key isBlendingDon exactly as written.
        /// </summary>
        [JsonProperty("isBlendingDon")]
        public bool isBlendingDon { get; set; }

        [JsonProperty("wetParchment")]
        public double? wetParchment { get; set; }

        [JsonProperty("floaterWetParchment")]
        public double? floaterWetParchment { get; set; }

        /// <summary>
        /// Has no default here, unlike ActiveLotDTO and SplitLotDTO where it starts at 80, so it
        /// must be copied across or it goes out as null.
        /// </summary>
        [JsonProperty("standardWeight")]
        public double? standardWeight { get; set; }

    }
}
