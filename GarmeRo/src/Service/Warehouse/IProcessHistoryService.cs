using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.InfoEdit;

namespace GarmeRo.Service.Warehouse
{
    public delegate void ProcessHistoryDelegate(List<ProcessHistory> processHistory, Error error);

    /// <summary>
    /// Fetches the processing history of a lot.
    /// </summary>
    public interface IProcessHistoryService
    {
        void getProcessHistoryAsync(int warehouseId, string lotId, ProcessHistoryDelegate del);
    }
}
