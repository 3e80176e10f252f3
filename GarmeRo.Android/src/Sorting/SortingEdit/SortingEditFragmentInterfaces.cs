/*
 * Contracts for editing a sorted lot: the action side fetches process history for a processing
 * entry and its latest status, keeps a selected warehouse, and loads zone and row dropdowns. The
 * view shows processes and parameters as string-array rows, plus the bag type and produce stage.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;

namespace GarmeRo.Android.Views.Sorting.SortingEdit
{
    interface IUserActions
    {
        int WarehouseSelected { get; set; }
        void FetchProcessHistory(SaveWHLotProcessingDTO lot, WHLotLatestStatusDTO latestStatus);
        void GetZoneDropdown();
        void GetRowDropdown();
        
    }

    interface IView
    {
        void populateProcessess(List<String[]> process);
        void populateBagtypeAndProduceStage(String bagType, String produceStage);
        void populateWHParams(List<String[]> wHparams);
        void ShowProgess(bool v);
        void PopulateZoneSpinner(List<WhLocationZoneDTO> warehouseSubAreaList);
        void PopulateRowSpinner(List<WhLocationRowDTO> whLocationRowDTOs);
    }
}
