using System.Collections.Generic;
using System.Threading.Tasks;
using GarmeRo.Models.Master;

namespace GarmeRo.Service.Master
{
    public delegate void CropProduceStageDelegate(List<CropProduceStage> cropProduceStages, object error);

    /// <summary>
    /// Lists the produce stages (grades) of a crop.
    /// </summary>
    public interface ICropProduceStageService
    {
        Task GetCropProduceStages(string url, int cropId, CropProduceStageDelegate del);
    }
}
