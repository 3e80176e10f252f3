/*
 * Supplies SplitLotsFragment with the lots for the user's warehouse and a fixed list of stage
 * entries for its spinner. getAllLots shows progress and starts the service call, which reports
 * through OnLotDetailsFetched. That callback passes a non-empty list to the view or shows the
 * no-lots error, and it hides the progress dialog in both cases.
 */
using Android.Widget;
using GarmeRo.HttpUtils;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Service;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.SplitLot.SplitMethod
{
    class SplitLotsPresenter : IUserActionsListener
    {

        private IView view;
        private LotServiceImpl lotService;
        private List<MergeSplitLotsDTO> splitLots;

        public SplitLotsPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; the result comes back only through the
        /// callback.
        /// </summary>
        public async void getAllLots()
        {
            view.showProgress(true);
            lotService = new LotServiceImpl();
            // warehouseId is nullable, and .Value requires it to be set.
            await lotService.getLotsforMergeAndSplitAsync(HttpEndpoints.URL_GET_LOTS_FOR_MERGE_AND_SPLIT, UserUtils.UserDetails().warehouseId.Value, OnLotDetailsFetched);
        }

        void OnLotDetailsFetched(List<MergeSplitLotsDTO> mergeSplitLotsDTOList, object error)
        {

            // A null list and an empty list are both treated as no lots; the error argument is not
            // read.
            if (mergeSplitLotsDTOList != null && mergeSplitLotsDTOList.Count > 0)
            {
                splitLots = mergeSplitLotsDTOList;
                view.getRecyclerView(splitLots);
            }
            else
            {
                view.showNoLotsError();
            }
            view.showProgress(false);
        }

        public void getAllProcesses()
        {
            // The fragment keeps only the text before '-' of the chosen entry as the stage name to
            // match.
            string[] items = new string[] { "Procurement-Completed", "Drying-Completed", "Hulling-Completed", "Sorting-Completed", "Blending-Completed", "PFW-Completed" };
            view.getDropDown(items);
        }

        public void onDropDown1ItemClicked(Spinner spinner)
        {
            view.clickedDropdown1Item();
        }

    }
    
}
