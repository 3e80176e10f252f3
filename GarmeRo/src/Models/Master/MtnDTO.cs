using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A material transfer note id.
    /// </summary>
    public class MtnDTO
    {
        [JsonProperty("mtnid")]
        public string mtnid { get; set; }
    }
}
