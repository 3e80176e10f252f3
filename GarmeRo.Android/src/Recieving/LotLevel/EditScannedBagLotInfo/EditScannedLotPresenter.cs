/*
 * Fetches the dropdown lists for the lot editing screen and hands each one to its IView.
 * Certification, grade and warehouse-area lists arrive through service callbacks, while rows and
 * zones are read synchronously from the first entry of the cached data. The selected-id properties
 * are written by the fragment's spinner handlers and read back when the lot source is toggled.
 * Callback errors are not inspected: whatever list arrives, possibly null, is passed on, and the
 * view ignores null or empty lists.
 */
using System;
using System.Collections.Generic;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.Models.Master;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBagLotInfo
{
    class EditScannedLotPresenter : IUserActionsListener
    {
        /// <summary>
        /// Receives every result; it is set once in the constructor.
        /// </summary>
        IView view;



        public int WarehouseSelected { get; set; }
        public int WarehouseSubAreaSelected { get; set; }

        public int gradeSelected { get; set; }
        public int certificationSelected { get; set; }

        public EditScannedLotPresenter(IView view)
        {
            this.view = view;

        }

        public void fillBagDetails()
        {
            view.populateBagDetails();
        }

        public void GetCertificateDropdown()
        {


            CertificationTypeService certificationTypeService = new CertificationTypeService();

            certificationTypeService.GetAllCertificationTypes("", CertificationTypesFetched);
        }

        void CertificationTypesFetched(List<CertificationTypes> certificationTypeList, object error)
        {
            view.PopulateCertificationSpinner(certificationTypeList);
        }

        public void GetGradeDropdown()
        {
            CropProduceStageService cropProduceStageService = new CropProduceStageService();

            cropProduceStageService.GetCropProduceStages("", 1, CropProduceFetched);

        }

        void CropProduceFetched(List<CropProduceStage> cropProduceStageList, object error)
        {
            view.PopulateGradeSpinner(cropProduceStageList);
        }

        public void GetRowDropdown()
        {
            
            // Index 0 of the cached data must exist, or this throws before the view is reached.
            view.PopulateRowSpinner(UserUtils.CacheData()[0].whLocationRowDTOs);
        }

        public void GetWarehouseDropdown()
        {
            WarehouseAreaDetailsService areaDetailsServiceImpl = new WarehouseAreaDetailsService();
            
            // Areas are requested for the logged-in user's warehouse, with its id cast to int.
            areaDetailsServiceImpl.GetWarehouseAreaDetails("", (int)UserUtils.UserDetails().warehouseId, WarehouseAreaFetched);

        }

        void WarehouseAreaFetched(List<WarehouseArea> warehouseAreaList, object error)
        {
            view.PopulateWarehouseSpinner(warehouseAreaList);
        }

        public void GetZoneDropdown()
        {

            view.PopulateZoneSpinner(UserUtils.CacheData()[0].whLocationZoneDTOs);


        }

        void WarehouseAreaFetched(List<WarehouseSubArea> warehouseSubAreaList, Object error)
        {
          
        }


    }
}
