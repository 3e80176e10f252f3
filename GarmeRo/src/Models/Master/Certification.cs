/*
 * One certification entry. The id and the flag are non-nullable, so missing keys give 0 and false,
 * while name and value may stay null.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    public class Certification
    {
        [JsonProperty("certificationId")]
        public int certificationId { get; set; }

        [JsonProperty("certificationName")]
        public string certificationName { get; set; }

        [JsonProperty("certificationValue")]
        public string certificationValue { get; set; }

        [JsonProperty("relevantCertification")]
        public bool relevantCertification { get; set; }
    }
}
