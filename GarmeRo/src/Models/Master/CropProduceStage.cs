using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A crop produce stage, the grade of a lot (master data).
    /// </summary>
    public class CropProduceStage
    {
        [JsonProperty("cropProduceStageId")]
        public int cropProduceStageId { get; set; }

        [JsonProperty("cropProduceStageName")]
        public string cropProduceStageName { get; set; }
    }
}
