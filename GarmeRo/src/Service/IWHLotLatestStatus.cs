using GarmeRo.Models.Quality;

namespace GarmeRo.Service
{
    public delegate void WHLotLatestStatusDelegate(WHLotLatestStatusDTO wHLotLatestStatusDTO, object error);

    /// <summary>
    /// Fetches the latest status of one warehouse lot.
    /// </summary>
    public interface IWHLotLatestStatus
    {
        void GetWHLotLatestStatus(int warehouseId, string warehouseLotDisplayId, WHLotLatestStatusDelegate wHLotLatestStatusDelegate);
    }
}
