using Newtonsoft.Json;

namespace GarmeRo.Models.Disptach
{
    /// <summary>
    /// Request body that dispatches a lot: a sale (container and invoice) or, with isMTN, a
    /// transfer to another warehouse (truck and destination).
    /// </summary>
    public class DispatchDTO
    {
        [JsonProperty("warehouseLotDisplayId")]
        public string warehouseLotDisplayId { get; set; }

        [JsonProperty("warehouseId")]
        public int? warehouseId { get; set; }

        [JsonProperty("warehouseAreaId")]
        public int? warehouseAreaId { get; set; }

        [JsonProperty("icoNumber")]
        public string icoNumber { get; set; }

        [JsonProperty("isMTN")]
        public bool isMTN { get; set; }

        [JsonProperty("containerNumber")]
        public string containerNumber { get; set; }

        [JsonProperty("invoiceNumber")]
        public string invoiceNumber { get; set; }

        [JsonProperty("truckNumber")]
        public string truckNumber { get; set; }

        [JsonProperty("destination")]
        public string destination { get; set; }

        [JsonProperty("destinationWarehouseId")]
        public int? destinationWarehouseId { get; set; }
    }
}
