using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A quality grade of a warehouse. isSelected holds screen state only.
    /// </summary>
    public class GradeDTO
    {
        [JsonProperty("qualityId")]
        public int? qualityId { get; set; }

        [JsonProperty("qualityName")]
        public string qualityName { get; set; }

        [JsonIgnore]
        public bool isSelected { get; set; }
    }
}
