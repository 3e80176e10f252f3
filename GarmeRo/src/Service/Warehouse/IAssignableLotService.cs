using System.Collections.Generic;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Service.Warehouse
{
    public delegate void AssignableLotDelegate(List<NewWHLotDisplayIDDTO> assignableLots, object error);

    /// <summary>
    /// Lists the lots that the output of a stage can be assigned to.
    /// </summary>
    public interface IAssignableLotService
    {
        void GetAssignableLots(int warehouseId, int processingStageId, int cropProduceStageId, AssignableLotDelegate assignableLotDelegate);
    }
}
