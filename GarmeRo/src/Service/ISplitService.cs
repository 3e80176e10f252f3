/*
 * Declares a lot-split request from a SplitLotDTO; the resulting lots, typed as blending DIN
 * replies, or an Error reach the delegate.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.Blending;
using GarmeRo.Models.SplitLot;

namespace GarmeRo.Service
{
    public delegate void SplitLotDelegate(List<BlendingDINResponseDTO> lots, Error error);

    /// <summary>
    /// Splits a lot into several.
    /// </summary>
    public interface ISplitService
    {
        Task SplitLot(SplitLotDTO splitLotDTO, SplitLotDelegate del);
    }
}
