namespace GarmeRo.Models.Disptach
{
    /// <summary>
    /// The lot being dispatched and the details entered for it, carried between the dispatch
    /// screens; it becomes a DispatchDTO on confirmation.
    /// </summary>
    public class DispatchLotDTO
    {
        public string warehouseLotDisplayId { get; set; }

        public int bags { get; set; }

        public double weight { get; set; }

        public int? warehouseAreaId { get; set; }

        public int? warehouseSubAreaId { get; set; }

        public LatestLotStatus latestLotSatus { get; set; }

        public ShipmentOrder activeShipmentOrder { get; set; }

        public string icoNumber { get; set; }

        public bool isMTN { get; set; }

        public string containerNumber { get; set; }

        public string invoiceNumber { get; set; }

        public string truckNumber { get; set; }

        public string destination { get; set; }

        public int? destinationWarehouseId { get; set; }
    }
}
