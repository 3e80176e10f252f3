/*
 * Declares a task-returning request that saves a batch of lots entering blending; the saved lots,
 * an Error or an Exception reach the delegate as separate arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.Blending;

namespace GarmeRo.Service.Warehouse
{
    public delegate void SaveBlendingDINLOTDelegate(List<BlendingDINResponseDTO> lots, Error error, Exception exception);

    /// <summary>
    /// Saves the lots put into blending (DIN).
    /// </summary>
    public interface IBlendingProcessingService
    {
        Task SaveBlendingDINLot(List<BlendingDINDTO> blendingDINDTO, SaveBlendingDINLOTDelegate del);
    }
}
