using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Service.LbaWarehouse
{
    public delegate void ActiveLotsDelegate(List<ActiveReceiveLots> activeReceiveLots, Error error);

    /// <summary>
    /// Lists the receiving lots of an LBA warehouse.
    /// </summary>
    public interface IActiveReceiveLotsService
    {
        void getActiveReceiveLots(long warehouseId, long? certificationTypeId, long? cropProduceStageId, ActiveLotsDelegate del);
    }
}
