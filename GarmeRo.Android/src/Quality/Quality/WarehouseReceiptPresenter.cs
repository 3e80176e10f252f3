using System.Collections.Generic;
using System.Linq;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Quality.Quality
{
    /// <summary>
    /// Loads the lots waiting for quality, one processing stage of the quality menu at a time.
    /// </summary>
    public class WarehouseReceiptPresenter
    {
        private IView view;

        public WarehouseReceiptPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The stages of the quality menu ("Procurement Lots" is the stage "Procurement"), in the
        /// order of the cached reference data.
        /// </summary>
        public void GetProcessingStages()
        {
            List<NavBarItem> menu = NavBarService.GetProcessingStageForQualityList();
            view.getDropDown(UserUtils.CacheData()[0].processingStageDTO
                .Where(stage => menu.Any(item => item.name == stage.processingStageName + " Lots")).ToList());
        }

        public void GetActiveLots(int processingStageId)
        {
            view.ShowProgress(true);
            new ActiveWarehouseLot().GetActiveWarehouseLots(UserUtils.UserDetails().warehouseId.Value, processingStageId, null, ActiveLotsFetched);
        }

        private void ActiveLotsFetched(List<ActiveLotDTO> activeLots, object error)
        {
            view.ShowProgress(false);
            view.getRecyclerView(activeLots ?? new List<ActiveLotDTO>());
        }

        /// <summary>
        /// The latest status of the lot chosen, with its bags, opens the quality screens.
        /// </summary>
        public void GetLotStatus(string warehouseLotDisplayId)
        {
            view.ShowProgress(true);
            new WHLotLatestStatus().GetWHLotLatestStatus(UserUtils.UserDetails().warehouseId.Value, warehouseLotDisplayId, LotStatusFetched);
        }

        private void LotStatusFetched(WHLotLatestStatusDTO wHLotLatestStatusDTO, object error)
        {
            view.ShowProgress(false);
            if (wHLotLatestStatusDTO != null)
            {
                view.SendDirectToQualityView(wHLotLatestStatusDTO);
            }
        }
    }
}
