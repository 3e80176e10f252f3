/*
 * View callbacks: process and warehouse-parameter rows as lists of string arrays, bag type and
 * produce stage as strings, a progress toggle, and entries for the zone and row spinners.
 */
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.InfoEdit
{
    internal interface IView
    {
        void populateProcessess(List<string[]> process);
        void populateBagtypeAndProduceStage(string bagType, string produceStage);
        void populateWHParams(List<string[]> wHparams);
        void ShowProgess(bool v);
        void PopulateZoneSpinner(List<GarmeRo.Models.Master.WhLocationZoneDTO> warehouseSubAreaList);
        void PopulateRowSpinner(List<WhLocationRowDTO> whLocationRowDTOs);
    }
}
