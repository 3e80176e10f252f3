/*
 * Fetches the data the common processing screen needs and passes it back through the IView
 * interface. Stage lists come from the first cached entry. Lots and assignable lots come from
 * warehouse services through callbacks, each keyed by the current user's warehouse id. The two lot
 * fetches show the view's progress dialog before starting and hide it in their callbacks, and an
 * empty result ends in a toast instead of a call into the view.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using GarmeRo.Helpers;
using GarmeRo.Models.Blending;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using GarmeRo.Service;
using GarmeRo.Service.Warehouse;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDIN
{
    public class CommonDINPresenter
    {
        Context context;
        BlendingProcessingService blendingProcessingService;
        List<BlendingDINDTO> blendingDINDTOList;
        IView view;
        ActiveWarehouseLot activeWarehouseLotService;
        object whLotDisplayId;
        private int processingStageId;
        public CommonDINPresenter(Context context, IView view, BlendingProcessingService blendingProcessingService, ActiveWarehouseLot activeWarehouseLotService,int processingStageId)
        {
            this.context = context;
            this.blendingProcessingService = blendingProcessingService;
            this.view = view;
            this.activeWarehouseLotService = activeWarehouseLotService;
            this.processingStageId = processingStageId;
        }

        internal void FetchActiveLotForDIN(string qrCodeText)
        {
            view.showProgress(true);
            whLotDisplayId = qrCodeText;

            // The result arrives in OnLotsFetched.
            activeWarehouseLotService.GetActiveWarehouseLotsForDisplayId(Utils.UserUtils.UserDetails().warehouseId.Value, null, null, qrCodeText, OnLotsFetched);

        }
        private void OnLotsFetched(List<ActiveLotDTO> activeLotDTOList, object error)
        {
            // Only the first match is added; no match shows a toast, and the error argument is not
            // inspected.
            if (activeLotDTOList != null && activeLotDTOList.Count > 0)
            {
                view.refreshBlendingList(activeLotDTOList[0]);

            }
            else
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.txt_tobepickedup_lot), ToastLength.Long).Show();
            }
            view.showProgress(false);
        }

        public void getAllProcesses()
        {
            List<CacheDTO> cacheDTOList = UserUtils.CacheData();
            List<ProcessingStageDTO> newMenuList = new List<ProcessingStageDTO>();
            // Reads stages from the first cache entry, so the cache must hold at least one.
            foreach(ProcessingStageDTO dto in cacheDTOList[0].processingStageDTO)
            {
                // Keeps stages 2 to 6 plus the PFW stage; the view then puts a placeholder in
                // front.
                if((dto.processingStageId > 1 && dto.processingStageId < 7)||dto.processingStageId == ProcessingStageIdMapping.PFW)
                {
                    newMenuList.Add(dto);
                }
            }
            view.loadProcessStages(newMenuList);
        }

        public void FetchLotsForProcessing(int processingStageId)
        {

            view.showProgress(true);
            var direction = HttpUtils.Constants.DATA_DIRECTION_OUT;
            // Stages 2 and 9 ask for lots with no direction; every other stage passes
            // DATA_DIRECTION_OUT.
            if(processingStageId == 2 || processingStageId == 9)
            {
                direction = null;
            }
            activeWarehouseLotService.GetActiveWarehouseLots(Utils.UserUtils.UserDetails().warehouseId.Value, processingStageId, direction, OnActiveLotsFetched);

        }

        private void OnActiveLotsFetched(List<ActiveLotDTO> activeLotDTOList, object error)
        {
            if (activeLotDTOList != null && activeLotDTOList.Count > 0)
            {
                view.loadLots(activeLotDTOList);

            }
            else
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.txt_tobepickedup_lot), ToastLength.Long).Show();
            }
            view.showProgress(false);
        }

        public void GetAssignableLotDropdown(int? processingStageId, int cropProduceStageId)
        {
            
            AssignableLotService assignableLotService = new AssignableLotService();
            // processingStageId must be non-null, since .Value throws otherwise. The caller's
            // progress dialog is dismissed right after the request starts, and again in
            // AssignableLotsFetched.
            assignableLotService.GetAssignableLots(UserUtils.UserDetails().warehouseId.Value,
                                                         processingStageId.Value, cropProduceStageId, AssignableLotsFetched);
            view.showProgress(false);
        }

        private void AssignableLotsFetched(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList, object error)
        {
            
            // A null result becomes an empty list, so the view still gets a call and the spinner
            // an empty adapter.
            if (newWHLotDisplayIDDTOList == null)
            {
                newWHLotDisplayIDDTOList = new List<NewWHLotDisplayIDDTO>();
            }
            view.PopulateAssignableLotSpinner(newWHLotDisplayIDDTOList);
            

            view.showProgress(false);
        }
    }
}
