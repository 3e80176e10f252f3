using Newtonsoft.Json;

namespace GarmeRo.Models.InfoEdit
{
    /// <summary>
    /// One step in the history of a lot: a stage it went into (IN) or came out of (OUT), and when,
    /// in milliseconds since 1970.
    /// </summary>
    public class ProcessHistory
    {
        [JsonProperty("processingStageId")]
        public int processingStageId { get; set; }

        [JsonProperty("dataDirection")]
        public string dataDirection { get; set; }

        [JsonProperty("date")]
        public long date { get; set; }
    }
}
