/*
 * Describes one lot read from JSON, plus fields that exist only on the client for selection and
 * blending input. Mapped properties carry JsonProperty keys. Those marked JsonIgnore are never
 * read from or written to JSON, so they return to their defaults after each deserialization.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.Quality
{
    public class ActiveLotDTO
    {
        [JsonProperty("assignedDisplayId")]
        public string assignedDisplayId { get; set; }

        [JsonProperty("assignedStatusId")]
        public int? assignedStatusId { get; set; }

        [JsonProperty("cropProduceStageId")]
        public int? cropProduceStageId { get; set; }

        [JsonProperty("cropProduceStageName")]
        public string cropProduceStageName { get; set; }

        [JsonProperty("direction")]
        public string direction { get; set; }

        [JsonProperty("iconumber")]
        public string iconumber { get; set; }

        [JsonProperty("isClosed")]
        public bool isClosed { get; set; }

        [JsonProperty("latestLotStatus")]
        public LatestLotStatus latestLotStatus { get; set; }

        [JsonProperty("lastProcessingDate")]
        public long? lastProcessingDate { get; set; }

        [JsonProperty("numberOfBags")]
        public int? numberOfBags { get; set; }

        [JsonProperty("processingStageId")]
        public int? processingStageId { get; set; }

        [JsonProperty("processingStageName")]
        public string processingStageName { get; set; }

        [JsonProperty("qastatus")]
        public string qastatus { get; set; }

        [JsonProperty("qualityId")]
        public int? qualityId { get; set; }

        [JsonProperty("qualityName")]
        public string qualityName { get; set; }

        [JsonProperty("receivingTypeId")]
        public int? receivingTypeId { get; set; }

        [JsonProperty("totalWeight")]
        public double? totalWeight { get; set; }

        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("warehouseReceipt")]
        public string warehouseReceipt { get; set; }

        /// <summary>
        /// Has no JsonIgnore, so unlike the client-only fields below it is written under its own
        /// name and read back if present.
        /// </summary>
        public bool isSelected {
            get;
            set;
        }

        /// <summary>
        /// Returns the constant 1 for every instance; methods take no part in serialization.
        /// </summary>
        public int GetItemType ()
        {
            return 1;
        }

        /// <summary>
        /// Null after deserialization until the client sets it.
        /// </summary>
        [JsonIgnore]
        public int? numberOfBagsSelected { get; set; }

        [JsonIgnore]
        public bool isBlendAll { get; set; }

        [JsonIgnore]
        public bool isHalfBag { get; set;}

        [JsonIgnore]
        public double selectedWeight { get; set; }

        /// <summary>
        /// Starts at 80 and keeps that when the key is absent; a JSON null replaces it with null,
        /// since no NullValueHandling is set.
        /// </summary>
        public double? standardWeight { get; set; } = 80;
    }
}
