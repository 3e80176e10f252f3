/*
 * Declares a task-returning request for the sub-areas of one warehouse area, keyed by area id, not
 * warehouse id; the list or an untyped error reaches the delegate.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models.Master;

namespace GarmeRo.Service.Master
{
    public delegate void WarehouseSubAreaDetailDelegate(List<WarehouseSubArea> warehouseSubAreas, object error);

    /// <summary>
    /// Lists the sub-areas of a warehouse area.
    /// </summary>
    public interface IWarehouseSubAreaDetailsService
    {
        Task GetWarehouseSubAreaDetails(string url, int warehouseAreaId, WarehouseSubAreaDetailDelegate del);
    }
}
