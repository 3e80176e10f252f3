using System.Collections.Generic;
using GarmeRo.Models.Master;
using GarmeRo.Models.WHLot;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Recieving.LotLevel.NewLotDetails
{
    /// <summary>
    /// Fills the dropdowns of a new lot: certifications, grades, warehouse areas and assignable
    /// lots from the services, rows, zones, source warehouses and MTNs from the master data cached
    /// at login. A failed request hands the view a null list, which leaves its spinner as it was.
    /// </summary>
    class NewLotDetailsPresenter : IUserActionListener
    {
        IView view;

        public int WarehouseAreaSelected { get; set; }
        public int WarehouseSubAreaSelected { get; set; }
        public int gradeSelected { get; set; }
        public int certificationSelected { get; set; }
        public int WarehouseSelected { get; set; }
        public string MTNSelected { get; set; }
        public string WarehouseNameSelected { get; set; }

        public NewLotDetailsPresenter(IView view)
        {
            this.view = view;
        }

        public void GetWarehouseDropdown()
        {
            view.PopulateWarehouseSpinner(UserUtils.CacheData()[0].warehouseDTOs);
        }

        public void GetCertificateDropdown()
        {
            new CertificationTypeService().GetAllCertificationTypes("", CertificationTypesFetched);
        }

        void CertificationTypesFetched(List<CertificationTypes> certificationTypeList, object error)
        {
            view.PopulateCertificationSpinner(certificationTypeList);
        }

        public void GetGradeDropdown()
        {
            new CropProduceStageService().GetCropProduceStages("", 1, CropProduceFetched);
        }

        void CropProduceFetched(List<CropProduceStage> cropProduceStageList, object error)
        {
            view.PopulateGradeSpinner(cropProduceStageList);
        }

        public void GetWarehouseAreaDropdown()
        {
            new WarehouseAreaDetailsService().GetWarehouseAreaDetails("", (int)UserUtils.UserDetails().warehouseId, WarehouseAreaFetched);
        }

        void WarehouseAreaFetched(List<WarehouseArea> warehouseAreaList, object error)
        {
            view.PopulateWarehouseAreaSpinner(warehouseAreaList);
        }

        public void GetRowDropdown()
        {
            view.PopulateRowSpinner(UserUtils.CacheData()[0].whLocationRowDTOs);
        }

        public void GetZoneDropdown()
        {
            view.PopulateZoneSpinner(UserUtils.CacheData()[0].whLocationZoneDTOs);
        }

        public void GetAssignableLotDropdown(int? processingStageId, int cropProduceStageId)
        {
            new AssignableLotService().GetAssignableLots((int)UserUtils.UserDetails().warehouseId, processingStageId.GetValueOrDefault(), cropProduceStageId, AssignableLotsFetched);
        }

        void AssignableLotsFetched(List<NewWHLotDisplayIDDTO> assignableLots, object error)
        {
            view.PopulateAssignableLotSpinner(assignableLots);
        }

        /// <summary>
        /// The MTNs are the ones addressed to this warehouse, as cached at login; an MTN does not
        /// name the warehouse it comes from, so every source warehouse is offered the same list.
        /// </summary>
        public void GetMTNDropdown(int warehouseId)
        {
            view.PopulateMTNSpinner(UserUtils.CacheData()[0].mtnDTOs);
        }
    }
}
