using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A zone of the warehouse's location grid.
    /// </summary>
    public class WhLocationZoneDTO
    {
        [JsonProperty("warehouseLocationZoneName")]
        public string warehouseLocationZoneName { get; set; }
    }
}
