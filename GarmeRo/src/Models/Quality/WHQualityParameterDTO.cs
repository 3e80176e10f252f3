/*
 * One quality parameter with its id, name, type, value and limits. The value, minimum and maximum
 * are all strings, so any numeric comparison needs parsing by the caller.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.Quality
{
    public class WHQualityParameterDTO
    {
        [JsonProperty("qualityParameterId")]
        public int? qualityParameterId { get; set; }

        [JsonProperty("qualityParameterValue")]
        public string qualityParameterValue { get; set; }

        [JsonProperty("qualityParameterName")]
        public string qualityParameterName { get; set; }

        [JsonProperty("qualityParameterType")]
        public string qualityParameterType { get; set; }

        [JsonProperty("maxValue")]
        public string maxValue { get; set; }

        [JsonProperty("minValue")]
        public string minValue { get; set; }
    }
}
