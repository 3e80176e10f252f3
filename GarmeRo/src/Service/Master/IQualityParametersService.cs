using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models.Quality;

namespace GarmeRo.Service.Master
{
    public delegate void QualityParameterDelegate(List<WHQualityParameterDTO> qualityParameters, object error);

    /// <summary>
    /// Lists the quality parameters of a crop.
    /// </summary>
    public interface IQualityParametersService
    {
        Task GetAllQualityParameters(int cropId, QualityParameterDelegate del);
    }
}
