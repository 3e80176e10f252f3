/*
 * Contracts for entering the details of a new receiving lot. The action side holds the current
 * warehouse, area, sub-area, grade and certification as ints, and the MTN and warehouse name as
 * strings, and it loads each dropdown. The view fills the matching spinners, can empty the grade
 * and certification spinners, and exposes the start-weighing button.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Recieving.LotLevel.NewLotDetails
{
    interface IUserActionListener
    {

        int WarehouseAreaSelected { get; set; }
        int WarehouseSubAreaSelected { get; set; }
        int gradeSelected { get; set; }
        int certificationSelected { get; set; }
        int WarehouseSelected { get; set; }
        String MTNSelected { get; set; }
        String WarehouseNameSelected { get; set; }

        void GetWarehouseDropdown();
        void GetCertificateDropdown();
        void GetGradeDropdown();
        void GetWarehouseAreaDropdown();
        void GetRowDropdown();
        void GetZoneDropdown();
        /// <summary>
        /// Here the processing stage is nullable and comes first, whereas the sort screen's version
        /// takes the crop stage first and both stages as plain ints.
        /// </summary>
        void GetAssignableLotDropdown(int? processingStageId, int cropProduceStageId);
        /// <summary>
        /// MTN choices are requested per warehouse id.
        /// </summary>
        void GetMTNDropdown(int warehouseId);
    }

    interface IView
    {
        Button getStartWeighingButton();
        void PopulateWarehouseSpinner(List<WarehouseDTO> warehouseList);
        void PopulateMTNSpinner(List<MtnDTO> mtnList);
        void PopulateCertificationSpinner(List<CertificationTypes> certificateList);
        void PopulateGradeSpinner(List<CropProduceStage> cropProduceStageList);
        void PopulateWarehouseAreaSpinner(List<WarehouseArea> warehouseAreaList);
        void PopulateRowSpinner(List<WhLocationRowDTO> rowList);
        void PopulateZoneSpinner(List<WhLocationZoneDTO> warehouseSubAreaList);
        void emptyGradeSpinner();
        void emptyCertificationSpinner();
        void showProgress(bool show);
        void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList);
    }
}
