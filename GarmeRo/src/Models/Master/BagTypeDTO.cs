/*
 * Holds one bag type as a JSON object: an id, a name and three weight values, each nullable, so a
 * missing or null key leaves it null.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    public class BagTypeDTO
    {
        [JsonProperty("bagTypeId")]
        public int? bagTypeId { get; set; }

        [JsonProperty("bagTypeName")]
        public string bagTypeName { get; set; }

        [JsonProperty("maxWeight")]
        public double? maxWeight { get; set; }

        [JsonProperty("adjustWeight")]
        public double? adjustWeight { get; set; }

        [JsonProperty("weightTolerance")]
        public double? weightTolerance { get; set; }
    }
}
