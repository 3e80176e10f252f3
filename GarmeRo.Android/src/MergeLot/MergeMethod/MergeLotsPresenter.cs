/*
 * Fetches the lots for the signed-in user's warehouse and supplies the fixed stage list, handing
 * each result back to the view through its IView callbacks.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using GarmeRo.HttpUtils;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Service;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.MergeLot.MergeMethod
{
    class MergeLotsPresenter : IUserActionsListener
    {
        IView view;
        List<MergeSplitLotsDTO> mergeLots;
        LotServiceImpl lotService;
        public MergeLotsPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// async void, so the caller gets no task to await, and the lots arrive through
        /// OnLotDetailsFetched rather than as the awaited result. warehouseId.Value throws
        /// InvalidOperationException when the user's warehouse id has no value.
        /// </summary>
        public async void getAllLots()
        {
            view.showProgress(true);
            lotService = new LotServiceImpl();
            await lotService.getLotsforMergeAndSplitAsync(HttpEndpoints.URL_GET_LOTS_FOR_MERGE_AND_SPLIT, UserUtils.UserDetails().warehouseId.Value, OnLotDetailsFetched);
        }

        private void OnLotDetailsFetched(List<MergeSplitLotsDTO> mergeSplitLotsDTOList, Object error)
        {
            // A null list and an empty list both show the no-lots message, and the progress dialog
            // is hidden in every case.
            if(mergeSplitLotsDTOList != null && mergeSplitLotsDTOList.Count > 0)
            {
                this.mergeLots = mergeSplitLotsDTOList;
                view.getRecyclerView(mergeLots);
            }
            else
            {
                view.showNoLotsError();
            }
            view.showProgress(false);
        }

        public void getAllProcesses()
        {
            // Each entry is a stage followed by "-Completed"; the fragment matches lots on the
            // text before the dash.
            string[] mDropdown1Items = new string[] { "Procurement-Completed",
                                                  "Drying-Completed",
                                                  "Hulling-Completed",
                                                  "Sorting-Completed",
                                                  "Blending-Completed",
                                                  "PFW-Completed"
            };

            view.getDropDown(mDropdown1Items);
        }

        public void onDropDown1ItemClicked(Spinner spinner)
        {
            view.clickedDropdown1Item();
        }
    }
}
