using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.Sorting;

namespace GarmeRo.Service
{
    public delegate void SaveDONLotDelegate(List<LatestLotStatus> latestLotStatuses, Error error, Exception exception);

    /// <summary>
    /// Saves the lots that come out of sorting (DON).
    /// </summary>
    public interface ISaveDONLotService
    {
        Task SaveDONLot(SaveDONLOT saveDONLOT, SaveDONLotDelegate del);
    }
}
