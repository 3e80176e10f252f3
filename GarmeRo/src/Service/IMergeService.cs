using System;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.MergeLot;

namespace GarmeRo.Service
{
    public delegate void MergeLotDelegate(LatestLotStatus latestLotStatus, object error);

    /// <summary>
    /// Merges lots into a new lot.
    /// </summary>
    public interface IMergeService
    {
        Task MergeLot(String url, MergeLotDTO mergeLotDTO, MergeLotDelegate del);
    }
}
