using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A processing stage of the warehouse (master data).
    /// </summary>
    public class ProcessingStageDTO
    {
        [JsonProperty("processingStageId")]
        public int processingStageId { get; set; }

        [JsonProperty("processingStageName")]
        public string processingStageName { get; set; }
    }
}
