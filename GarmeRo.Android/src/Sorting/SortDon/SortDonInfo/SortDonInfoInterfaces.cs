/*
 * Sort detail contracts: the action side holds the chosen grade, bag type and assignable lot,
 * fetches a lot by id and loads assignable lots. Rows report edits by position.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Sorting.SortDon.SortDonInfo
{
    public interface IEditClickedListener
    {

        void editClicked(int position);
    } 

    interface IUserActionsListener
    {
        int gradeSelected { get; set; }
        int bagTypeSelected { get; set; }
        String assignableLotSelected { get; set; }

        void FetchLotDetails(String whLotID);
        /// <summary>
        /// The crop produce stage comes before the processing stage here, the reverse of the
        /// new-lot screen's order.
        /// </summary>
        void GetAssignableLotDropdown(int cropProduceStageId, int processingStageId);
    }

    interface IView
    {
        void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList);
        void ShowProgess(bool v);
        void PopulateData(WHLotLatestStatusDTO wHLotLatestStatusDTO);
        void NavigateToHome();
    }
}
