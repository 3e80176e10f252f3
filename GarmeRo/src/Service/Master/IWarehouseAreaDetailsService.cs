/*
 * Declares a task-returning request for the areas of one warehouse from a given url; the list or
 * an untyped error reaches the delegate.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models.Master;

namespace GarmeRo.Service.Master
{
    public delegate void WarehouseAreaDetailDelegate(List<WarehouseArea> warehouseAreas, object error);

    /// <summary>
    /// Lists the areas of a warehouse.
    /// </summary>
    public interface IWarehouseAreaDetailsService
    {
        Task GetWarehouseAreaDetails(string url, int warehouseId, WarehouseAreaDetailDelegate del);
    }
}
