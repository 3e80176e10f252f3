using GarmeRo.Models.WHLot;

namespace GarmeRo.Models.LbaWH
{
    /// <summary>
    /// Reply to saving an LBA warehouse lot: the display id of the lot.
    /// </summary>
    public class LbaWHLotResponseDTO : NewWHLotDisplayIDDTO
    {
    }
}
