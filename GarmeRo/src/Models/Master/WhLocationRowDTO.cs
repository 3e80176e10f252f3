using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A row of the warehouse's location grid.
    /// </summary>
    public class WhLocationRowDTO
    {
        [JsonProperty("warehouseLocationRowNo")]
        public long warehouseLocationRowNo { get; set; }
    }
}
