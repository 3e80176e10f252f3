using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Service
{
    public delegate void SaveWHLotDelegate(NewWHLotDisplayIDDTO newWHLotDisplayIDDTO, Error error, Exception exception);

    public delegate void SaveWHLotMultipleDelegate(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOs, Error error, Exception exception);

    /// <summary>
    /// Saves warehouse lots, one or a batch, and reports their display ids.
    /// </summary>
    public interface ISaveWhLotService
    {
        Task SaveWhLot(SaveWHLotDTO saveWHLotDTO, SaveWHLotDelegate del);

        Task saveWHLotDataMuliple(List<SaveWHLotDTO> saveWHLotDTOList, SaveWHLotMultipleDelegate del);
    }
}
