using System;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Models.MergeLot;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.MergeLot.SelectedLotsForMerge
{
    /// <summary>
    /// Shows the lots picked for a merge and merges them into the lot whose id is chosen in the
    /// dropdown.
    /// </summary>
    class SelectedLotsForMergePresenter : IUserActionsListener
    {
        IView view;
        MergeService mergeService;

        public SelectedLotsForMergePresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The display id the merged lot keeps: one of the selected lots, chosen in the dropdown.
        /// </summary>
        public string newLotDisplayId { get; set; }

        public void getSelectedItems(List<MergeSplitLotsDTO> mergeSplitLotsDTOList)
        {
            view.getSelectedItemsRecyclerView(mergeSplitLotsDTOList);
        }

        public void getSelectedLots(List<MergeSplitLotsDTO> mergeSplitLotsDTOList)
        {
            List<String> selectedLots = new List<String>();
            foreach (MergeSplitLotsDTO item in mergeSplitLotsDTOList)
            {
                selectedLots.Add(item.warehouseLotDisplayId);
            }
            view.getSelectedLotDropDown2(selectedLots);
        }

        public async void onConfirmButtonClick(List<MergeSplitLotsDTO> mergeSplitLotsDTOList)
        {
            view.showProgress(true);
            MergeLotDTO request = new MergeLotDTO();
            request.warehouseId = (long)UserUtils.UserDetails().warehouseId;
            request.newLotDisplayId = newLotDisplayId;
            request.warehouseDisplayDTOs = new List<WarehouseDisplayDTO>();
            foreach (MergeSplitLotsDTO item in mergeSplitLotsDTOList)
            {
                WarehouseDisplayDTO warehouseDisplayDTO = new WarehouseDisplayDTO();
                warehouseDisplayDTO.warehouseLotDisplayId = item.warehouseLotDisplayId;
                request.warehouseDisplayDTOs.Add(warehouseDisplayDTO);
            }
            mergeService = new MergeService();
            await mergeService.MergeLot("", request, OnLotsMerged);
        }

        /// <summary>
        /// A null status means the merge failed, whatever the error; the progress dialog is closed
        /// in either case.
        /// </summary>
        private void OnLotsMerged(LatestLotStatus latestLotStatus, Object error)
        {
            view.showProgress(false);
            if (latestLotStatus != null)
            {
                view.mergeSuccessfulMessage(latestLotStatus);
            }
            else
            {
                view.mergeUnsuccessfulMessage();
            }
        }
    }
}
