using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Disptach;

namespace GarmeRo.Service.Master
{
    public delegate void ActiveShipmentDelegate(List<ShipmentOrder> shipmentOrders, Error error);

    /// <summary>
    /// Lists the open shipment orders of a warehouse.
    /// </summary>
    public interface IActiveShipmentOrders
    {
        void GetActiveShipmentList(int warehouseId, ActiveShipmentDelegate activeShipmentDelegate);
    }
}
