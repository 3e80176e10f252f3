using Newtonsoft.Json;

namespace GarmeRo.Models.Disptach
{
    /// <summary>
    /// An open shipment order, known by its ICO number (shown as such in a spinner).
    /// </summary>
    public class ShipmentOrder
    {
        [JsonProperty("icoNumber")]
        public string icoNumber { get; set; }

        public override string ToString()
        {
            return icoNumber;
        }
    }
}
