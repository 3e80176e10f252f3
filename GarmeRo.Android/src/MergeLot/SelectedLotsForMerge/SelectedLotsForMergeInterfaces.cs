/*
 * Presenter and view contracts for reviewing lots chosen for merging and confirming the merge. The
 * action side receives the chosen MergeSplitLotsDTO list. The view gets back the selected items,
 * lot names as strings and a progress flag, then either a success carrying a LatestLotStatus or a
 * failure with no details.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.LotsForMergeAndSplit;

namespace GarmeRo.Android.Views.MergeLot.SelectedLotsForMerge
{
    interface IUserActionsListener
    {
        void getSelectedItems(List<MergeSplitLotsDTO> mergeSplitLotsDTOList);
        void getSelectedLots(List<MergeSplitLotsDTO> mergeSplitLotsDTOList);
        void onConfirmButtonClick(List<MergeSplitLotsDTO> mergeSplitLotsDTOList);
    }

    interface IView
    {
        void showProgress(bool show);
        void getSelectedItemsRecyclerView(List<MergeSplitLotsDTO> selectedItems);
        void getSelectedLotDropDown2(List<String> selectedLots);
        void mergeSuccessfulMessage(LatestLotStatus latestLotStatusDTo);
        void mergeUnsuccessfulMessage();
    }
}
