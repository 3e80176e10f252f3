using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A sub-area of a warehouse area.
    /// </summary>
    public class WarehouseSubArea
    {
        [JsonProperty("warehouseSubAreaId")]
        public int warehouseSubAreaId { get; set; }

        [JsonProperty("warehouseSubAreaName")]
        public string warehouseSubAreaName { get; set; }
    }
}
