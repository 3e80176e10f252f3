using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Master;

namespace GarmeRo.Service.Master
{
    public delegate void CacheDelegate(List<CacheDTO> cacheDTOs, Error error);

    /// <summary>
    /// Fetches the master-data cache of a warehouse.
    /// </summary>
    public interface ICacheService
    {
        void GetCacheData(int warehouseId, int cropId, CacheDelegate cacheDelegate);
    }
}
