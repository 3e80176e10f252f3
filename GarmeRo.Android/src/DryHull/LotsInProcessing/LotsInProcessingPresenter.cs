/*
 * Supplies LotsInProcessingFragment with its stage choices and, for each stage, the lots with
 * direction IN at the user's warehouse. getAllProcesses filters the cached stages synchronously.
 * getLotsInProcessing shows progress and fetches asynchronously; LotsFetched then hides progress,
 * shows a toast on an empty or null result and always hands the view a list.
 */
using System.Collections.Generic;
using System.Linq;
using GarmeRo.Helpers;
using GarmeRo.HttpUtils;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.DryHull.LotsInProcessing
{
    /// <summary>
    /// Loads the stages lots are put into and the lots in processing (direction IN) of a stage.
    /// </summary>
    class LotsInProcessingPresenter : IUserActionsListener
    {
        private IView view;

        public LotsInProcessingPresenter(IView view)
        {
            this.view = view;
        }

        public void getAllProcesses()
        {
            // The spinner shows these stages in the cached list's order, because Where keeps the
            // source order and not the order of this array.
            int[] processes = { ProcessingStageIdMapping.DRYING, ProcessingStageIdMapping.HULLING, ProcessingStageIdMapping.SORTING, ProcessingStageIdMapping.BLENDING, ProcessingStageIdMapping.PFW };
            view.getDropDown(UserUtils.CacheData()[0].processingStageDTO.Where(stage => processes.Contains(stage.processingStageId)).ToList());
        }

        public void getLotsInProcessing(int processingStageId)
        {
            view.showProgress(true);
            // warehouseId.Value throws if the user details hold no warehouse.
            new ActiveWarehouseLot().GetActiveWarehouseLots(UserUtils.UserDetails().warehouseId.Value, processingStageId, Constants.DATA_DIRECTION_IN, LotsFetched);
        }

        private void LotsFetched(List<ActiveLotDTO> activeLots, object error)
        {
            view.showProgress(false);
            if (activeLots == null || activeLots.Count == 0)
            {
                view.showNoLotsError();
            }
            // A null result becomes an empty list, so the rows of the previous stage are cleared
            // rather than left on screen.
            view.getRecyclerView(activeLots ?? new List<ActiveLotDTO>());
        }
    }
}
