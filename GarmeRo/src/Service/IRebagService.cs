using System.Threading.Tasks;
using GarmeRo.Models.Rebag;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Service
{
    public delegate void RebagLotDelegate(NewWHLotDisplayIDDTO newWHLotDisplayIDDTO, object error);

    /// <summary>
    /// Rebags lots into a new lot.
    /// </summary>
    public interface IRebagService
    {
        Task RebagLot(RebagLotDTO rebagLotDTO, RebagLotDelegate del);
    }
}
