using GarmeRo.Models.Quality;

namespace GarmeRo.Models.Master
{
    /// <summary>
    /// A quality parameter of the master-data cache: the same shape as WHQualityParameterDTO.
    /// </summary>
    public class QualityParameterDTO : WHQualityParameterDTO
    {
    }
}
