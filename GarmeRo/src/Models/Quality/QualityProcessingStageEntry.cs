/*
 * Groups a list of ActiveLotDTO under one processing stage id and name, with no JSON attributes.
 */
using GarmeRo.Models.Sorting;

namespace GarmeRo.Models.Quality
{
    public class QualityProcessingStageEntry
    {
        public int? processingStageId { get;set; }
        public string processingStageName { get; set; }
        public System.Collections.Generic.List<ActiveLotDTO> activeLotDTOList { get; set; }
    }
}
