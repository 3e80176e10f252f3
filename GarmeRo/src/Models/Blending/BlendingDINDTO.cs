using GarmeRo.Models.Quality;

namespace GarmeRo.Models.Blending
{
    /// <summary>
    /// One lot put into blending (DIN): the processing of a warehouse lot, sent in a list.
    /// </summary>
    public class BlendingDINDTO : SaveWHLotProcessingDTO
    {
    }
}
