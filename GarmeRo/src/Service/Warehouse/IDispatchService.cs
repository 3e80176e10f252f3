/*
 * Declares a task-returning lot dispatch request; the reply, an Error or an Exception reach the
 * delegate as separate arguments.
 */
using System;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.Disptach;

namespace GarmeRo.Service.Warehouse
{
    public delegate void DispatchDelegate(DispatchResponseDTO dispatchResponseDTO, Error error, Exception exception);

    /// <summary>
    /// Dispatches a lot.
    /// </summary>
    public interface IDispatchService
    {
        Task DispatchLOT(DispatchDTO dispatchDTO, DispatchDelegate del);
    }
}
