/*
 * Declares a void LBA lot dispatch request; the lot's state after it, as ActiveReceiveLots, or an
 * Error reach the delegate.
 */
using GarmeRo.Models;
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Service.LbaWarehouse
{
    public delegate void DispatchLbaWHLotDelegate(ActiveReceiveLots activeReceiveLots, Error error);

    /// <summary>
    /// Dispatches an LBA warehouse lot.
    /// </summary>
    public interface ILbaDispatchLotService
    {
        void dispatchLbaWHLot(LbaDispatchLot lbaDispatchLot, DispatchLbaWHLotDelegate del);
    }
}
