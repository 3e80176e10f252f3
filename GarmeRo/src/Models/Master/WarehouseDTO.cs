using Newtonsoft.Json;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A warehouse that lots can be moved to (MTN).
    /// </summary>
    public class WarehouseDTO
    {
        [JsonProperty("warehouseId")]
        public int warehouseId { get; set; }

        [JsonProperty("warehouseName")]
        public string warehouseName { get; set; }
    }
}
