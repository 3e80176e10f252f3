using GarmeRo.Models;
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Service.LbaWarehouse
{
    public delegate void LbaCollectionLotDelegate(LbaCollectionLot lbaCollectionLot, Error error);

    /// <summary>
    /// Fetches a collection lot by its display id.
    /// </summary>
    public interface ILbaCollectionLotService
    {
        void getCollectionLot(string collectionLotDisplayId, LbaCollectionLotDelegate del);
    }
}
