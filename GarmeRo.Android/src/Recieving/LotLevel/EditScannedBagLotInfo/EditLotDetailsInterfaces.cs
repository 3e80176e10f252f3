/*
 * Contracts for editing the lot details of scanned bags. The action side keeps the chosen
 * warehouse, sub-area, grade and certification as int properties and loads each dropdown. The view
 * fills the spinners and can restore saved choices.
 */
using System.Collections.Generic;
using Android.Widget;
using GarmeRo.Models;
using GarmeRo.Models.Master;

namespace GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBagLotInfo
{
    interface IUserActionsListener
    {
        int WarehouseSelected { get; set; }
        int WarehouseSubAreaSelected { get; set; }
        int gradeSelected { get; set; }
        int certificationSelected { get; set; }
         
        void fillBagDetails();
        void GetCertificateDropdown();
        void GetGradeDropdown();
        void GetWarehouseDropdown();
        void GetRowDropdown();
        void GetZoneDropdown();
    }

    interface IView
    {
        void PopulateCertificationSpinner(List<CertificationTypes> certificateList);
        void PopulateGradeSpinner(List<CropProduceStage> cropProduceStageList);
        void PopulateWarehouseSpinner(List<WarehouseArea> warehouseAreaList);
        void PopulateZoneSpinner(List<WhLocationZoneDTO> warehouseSubAreaList);
        void populateBagDetails();
        /// <summary>
        /// There are two PopulateRowSpinner overloads that differ only by parameters: the
        /// parameterless one returns a Spinner, and the list one populates rows.
        /// </summary>
        Spinner PopulateRowSpinner();
        void PopulateRowSpinner(List<WhLocationRowDTO> whLocationRowDTOs);
        void SetSavedInformationToDropdowns();
        void showProgress(bool show);
    }
}
