using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.Quality;

namespace GarmeRo.Service
{
    public delegate void SaveWHLotProcessingDelegate(List<LotProcessingResponseDTO> lots, Error error, Exception exception);

    /// <summary>
    /// Saves one processing step of a warehouse lot.
    /// </summary>
    public interface ISaveWHLotProcessingService
    {
        Task SaveWhLot(SaveWHLotProcessingDTO saveWHLotProcessingDTO, SaveWHLotProcessingDelegate del);
    }
}
