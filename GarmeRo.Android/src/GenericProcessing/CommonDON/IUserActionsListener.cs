/*
 * Actions to fetch lot details by id and load an assignable-lot dropdown for an optional stage id,
 * plus settable int grade and bag-type selections.
 */
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDON
{
    internal interface IUserActionsListener
    {
        void FetchLotDetails(string whLotID);
        int gradeSelected { get; set; }
        int bagTypeSelected { get; set; }
        void GetAssignableLotDropdown(int? processingStageId, int cropProduceStageId);
    }
}
