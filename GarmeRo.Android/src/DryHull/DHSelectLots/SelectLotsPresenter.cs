using System.Collections.Generic;
using System.Linq;
using GarmeRo.Helpers;
using GarmeRo.HttpUtils;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.DryHull.DHSelectLots
{
    /// <summary>
    /// Loads the stages and the lots of a stage that are ready for processing: procured (stage 2)
    /// and rebagged (stage 9) lots, and the lots that came out of the other stages.
    /// </summary>
    class SelectLotsPresenter : IUserActionsListener
    {
        private IView view;

        public SelectLotsPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Stages 2 to 6 and 10, as the processing screen offers them.
        /// </summary>
        public void getAllProcesses()
        {
            view.getDropDown(UserUtils.CacheData()[0].processingStageDTO.Where(stage => (stage.processingStageId > 1 && stage.processingStageId < 7) || stage.processingStageId == ProcessingStageIdMapping.PFW).ToList());
        }

        public void getAllLots(int processingStageId)
        {
            view.showProgress(true);
            string direction = processingStageId == 2 || processingStageId == 9 ? null : Constants.DATA_DIRECTION_OUT;
            new ActiveWarehouseLot().GetActiveWarehouseLots(UserUtils.UserDetails().warehouseId.Value, processingStageId, direction, LotsFetched);
        }

        private void LotsFetched(List<ActiveLotDTO> activeLots, object error)
        {
            view.showProgress(false);
            if (activeLots == null || activeLots.Count == 0)
            {
                view.showNoLotsError();
            }
            view.getRecyclerView(activeLots ?? new List<ActiveLotDTO>());
        }
    }
}
