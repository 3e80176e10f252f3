using GarmeRo.Models;
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Service.LbaWarehouse
{
    public delegate void SaveLbaWHLotDelegate(LbaWHLotResponseDTO lbaWHLotResponseDTO, Error error);

    /// <summary>
    /// Saves a lot received into an LBA warehouse.
    /// </summary>
    public interface ISaveLbaWHLotService
    {
        void saveLbaWHLot(LbaWHLot lbaWHLot, SaveLbaWHLotDelegate del);
    }
}
