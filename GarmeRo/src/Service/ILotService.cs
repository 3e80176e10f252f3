using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models.LotsForMergeAndSplit;

namespace GarmeRo.Service
{
    public delegate void LotServiceDelegate(List<MergeSplitLotsDTO> lots, object error);

    /// <summary>
    /// Lists the lots of a warehouse that can be merged or split.
    /// </summary>
    public interface ILotService
    {
        Task getLotsforMergeAndSplitAsync(String url, int warehouseId, LotServiceDelegate del);
    }
}
