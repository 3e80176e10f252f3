using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Master;

namespace GarmeRo.Service.Master
{
    public delegate void GradeDelegate(List<GradeDTO> grades, Error error);

    /// <summary>
    /// Lists the grades of a warehouse.
    /// </summary>
    public interface IGradeService
    {
        void GetGradeData(int warehouseId, GradeDelegate gradeDelegate);
    }
}
