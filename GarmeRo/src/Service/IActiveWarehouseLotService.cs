/*
 * Declares the requests for a warehouse's active lots, one of them narrowed to a lot display id.
 * They return void, so callers learn of the lots or an error only through the delegate.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models.Quality;

namespace GarmeRo.Service
{
    public delegate void ActiveWarehouseLotDelegate(List<ActiveLotDTO> activeLots, object error);

    public delegate void ActiveWarehouseLotForDisplayIdDelegate(List<ActiveLotDTO> activeLots, object error);

    /// <summary>
    /// Lists the active lots of a warehouse; results arrive through the delegates.
    /// </summary>
    public interface IActiveWarehouseLotService
    {
        void GetActiveWarehouseLots(int warehouseId, int? processingStageId, String direction, ActiveWarehouseLotDelegate activeWarehouseLotDelegate);

        void GetActiveWarehouseLotsForDisplayId(int warehouseId, int? processingStageId, string direction, string warehouseLotDisplayId, ActiveWarehouseLotForDisplayIdDelegate activeWarehouseLotDelegate);
    }
}
