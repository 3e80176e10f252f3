using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// An area of a warehouse.
    /// </summary>
    public class WarehouseArea
    {
        [JsonProperty("warehouseAreaId")]
        public int warehouseAreaId { get; set; }

        [JsonProperty("warehouseAreaName")]
        public string warehouseAreaName { get; set; }
    }
}
