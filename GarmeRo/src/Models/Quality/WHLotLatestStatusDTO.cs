/*
 * Latest status of one warehouse lot as read from JSON. It holds weights and bag counts for the
 * lot and a second set suffixed DIN, plus quality parameter values, sorting status entries,
 * bag-type summaries and location. Location row and zone fall back to 1 and "A" when the JSON
 * omits them or sends null. The last two properties have no JsonProperty and, under default
 * settings, match by their own names.
 */
using Newtonsoft.Json;
using GarmeRo.Models.WHLot;
using System.Collections.Generic;

namespace GarmeRo.Models.Quality
{
    public class WHLotLatestStatusDTO
    {
        [JsonProperty("assignedToLotDisplayId")]
        public string assignedToLotDisplayId { get; set; }

        [JsonProperty("certificationTypeId")]
        public int? certificationTypeId { get; set; }

        [JsonProperty("certificationTypeName")]
        public string certificationTypeName { get; set; }

        [JsonProperty("comments")]
        public string comments { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int? cropProduceStageId { get; set; }

        /// <summary>
        /// Non-nullable long: a missing key leaves 0.
        /// </summary>
        [JsonProperty("currentDate")]
        public long currentDate { get; set; }

        [JsonProperty("direction")]
        public string direction { get; set; }

        [JsonProperty("grnNo")]
        public string grnNo { get; set; }

        [JsonProperty("grossWeight")]
        public double? grossWeight { get; set; }

        [JsonProperty("grossWeightofDIN")]
        public double? grossWeightofDIN { get; set; }

        [JsonProperty("iconumber")]
        public string iconumber { get; set; }

        [JsonProperty("lastProcessingDate")]
        public long? lastProcessingDate { get; set; }

        [JsonProperty("latestStatusForSortingDTOs")]
        public List<LatestStatusForSortingDTO> latestStatusForSortingDTOs { get; set; }

        [JsonProperty("netWeight")]
        public double? netWeight { get; set; }

        [JsonProperty("netWeightofDIN")]
        public double? netWeightofDIN { get; set; }

        [JsonProperty("noOfBags")]
        public int? noOfBags { get; set; }

        [JsonProperty("numberOfBagsInDIN")]
        public int? numberOfBagsInDIN { get; set; }

        /// <summary>
        /// The key is open, not isClosed as in the other lot classes; a missing key reads as false.
        /// </summary>
        [JsonProperty("open")]
        public bool open { get; set; }

        [JsonProperty("pricePaid")]
        public double? pricePaid { get; set; }

        [JsonProperty("processingStageId")]
        public int? processingStageId { get; set; }

        [JsonProperty("qualityId")]
        public int? qualityId { get; set; }

        [JsonProperty("qualityName")]
        public string qualityName { get; set; }

        [JsonProperty("tareWeight")]
        public double? tareWeight { get; set; }

        [JsonProperty("tareWeightOfDIN")]
        public double? tareWeightOfDIN { get; set; }

        /// <summary>
        /// Its elements keep values and limits as strings.
        /// </summary>
        [JsonProperty("wHQualityParameterDTO")]
        public List<WHQualityParameterDTO> wHQualityParameterDTO { set; get; }

        [JsonProperty("warehouseAreaId")]
        public int? warehouseAreaId { get; set; }

        [JsonProperty("warehouseId")]
        public int? warehouseId { get; set; }

        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        /// <summary>
        /// NullValueHandling.Ignore skips a JSON null on reading, so a null row keeps 1 instead of
        /// failing to fit a long. On writing it has no effect, because a long is never null.
        /// </summary>
        [JsonProperty("warehouseLocationRow", NullValueHandling = NullValueHandling.Ignore)]
        public long warehouseLocationRow { get; set; } = 1;

        /// <summary>
        /// Same rule: an absent or null zone keeps "A", and a zone set to null in code is left out
        /// of the output.
        /// </summary>
        [JsonProperty("warehouseLocationZone", NullValueHandling = NullValueHandling.Ignore)]
        public string warehouseLocationZone { get; set; } = "A";

        [JsonProperty("warehouseSubAreaId")]
        public int? warehouseSubAreaId { get; set; }

        [JsonProperty("whLotProcessingBagTypeSummaryDTOs")]
        public List<WhLotProcessingBagTypeSummaryDTO> whLotProcessingBagTypeSummaryDTOs { get; set; }
        
        /// <summary>
        /// When null, the key is omitted on writing instead of being sent as null.
        /// </summary>
        [JsonProperty("wetParchment", NullValueHandling = NullValueHandling.Ignore)]
        public double? wetParchment { get; set; }

        [JsonProperty("floaterWetParchment", NullValueHandling = NullValueHandling.Ignore)]
        public double? floaterWetParchment { get; set; }

        /// <summary>
        /// Not mapped with JsonProperty; under default settings it still round-trips as
        /// selectedNoOfBags.
        /// </summary>
        public int? selectedNoOfBags { get; set; }

        public double? standardWeight { get; set; }
    }
}
