/*
 * Holds string arrays of warehouse display ids, rows and zones.
 */
namespace GarmeRo.Android.Models
{
    public class DryingSelected
    {
        public string[] WarehouseDisplayIds { get; set; }
        public string[] Rows { get; set; }
        public string[] Zones { get; set; }
    }
}
