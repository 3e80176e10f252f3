/*
 * Getter and setter pairs for a SaveWHLotDTO and for four display names as strings: certification
 * type, grade, warehouse area and warehouse sub-area.
 */
using GarmeRo.Models;

namespace GarmeRo.Android.Contracts.NewLot
{
    public interface NewLotContract
    {
        SaveWHLotDTO GetWhLotDTO();
        void SetWhLotDTO(SaveWHLotDTO saveWHLotDTO);
        string GetCertificationTypeName();
        void SetCertificationTypeName(string certificationTypeName);
        string GetGradeName();
        void SetGradeName(string gradeName);

        string GetWarehouseAreaName();
        void SetWarehouseAreaName(string warehouseAreaName);
        string GetWarehouseSubAreaName();
        void SetWarehouseSubAreaName(string warehouseSubAreaName);
    }
}
