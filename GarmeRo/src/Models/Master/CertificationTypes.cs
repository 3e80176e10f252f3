using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A certification type of lots (master data).
    /// </summary>
    public class CertificationTypes
    {
        [JsonProperty("certificationTypeId")]
        public int certificationTypeId { get; set; }

        [JsonProperty("certificationTypeName")]
        public string certificationTypeName { get; set; }
    }
}
