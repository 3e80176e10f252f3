/*
 * A single state's id and name read from JSON; a missing id gives 0.
 */
using Newtonsoft.Json;

namespace GarmeRo.Models.State
{
    public class StateDTO
    {
        [JsonProperty("stateId")]
        public int stateId { get; set; }

        [JsonProperty("stateName")]
        public string stateName { get; set; }
    }
}
