using GarmeRo.Models.Quality;

namespace GarmeRo.Models.Blending
{
    /// <summary>
    /// Reply for each lot of a blending DIN or a split: the same as a lot processing reply.
    /// </summary>
    public class BlendingDINResponseDTO : LotProcessingResponseDTO
    {
    }
}
