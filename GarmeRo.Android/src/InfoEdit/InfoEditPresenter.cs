/*
 * Turns one lot and the cached master data into display strings for the info edit view.
 * FetchProcessHistory stores the lot and synchronously pushes bag type, produce stage and quality
 * parameters to the view. It then starts an asynchronous history request, whose callback turns
 * each record into a label and date row. The zone and row dropdown calls pass cached lists
 * straight to the view. WarehouseSelected carries the chosen area id from the view's spinner to
 * its save.
 */
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.Service.Warehouse;
using GarmeRo.ServiceImpl.Warehouse;
using GarmeRo.Utils;
using System;
using System.Collections.Generic;
using GarmeRo.Helpers;

namespace GarmeRo.Android.Views.InfoEdit
{
    class InfoEditPresenter : IUserActionsListener
    {
        private IView view;
        private ProcessHistoryService processHistoryService = new ProcessHistoryService();
        List<string[]> processes = new List<string[]>();
        List<string[]> whString = new List<string[]>();
        WHLotLatestStatusDTO lot;
        public int WarehouseSelected { get; set; }

        public InfoEditPresenter(IView view)
        {
            this.view = view;
        }

        public void FetchProcessHistory(WHLotLatestStatusDTO lot)
        {
            // Must be set first, because both helpers read this.lot.
            this.lot = lot;
            getCropProduceStageAndBagType();
            getWhParameters();
            // The history is keyed by the logged-in user's warehouse id and the lot's display id.
            // The results arrive in onHistoryFetched.
            processHistoryService.getProcessHistoryAsync((int)UserUtils.UserDetails().warehouseId,
            lot.warehouseLotDisplayId.ToString(), onHistoryFetched);
        }

        private void getWhParameters()
        {
            whString = new List<string[]>();
            // A null parameter list throws here, outside the per-item try.
            foreach (WHQualityParameterDTO whParam in lot.wHQualityParameterDTO)
            {
                try
                {
                    // Only values that parse as a long above zero are listed. For example, "12"
                    // becomes [name, "12%"], while "0" is dropped. "12.5" makes long.Parse throw
                    // and is skipped by the empty catch, as is a parameter whose id is missing
                    // from the cache.
                    if (whParam.qualityParameterValue != null && long.Parse(whParam.qualityParameterValue) > 0)
                    {
                        string name = "";
                        name = UserUtils.CacheData()[0].qualityParameterDTOs.Find(x => x.qualityParameterId == whParam.qualityParameterId).qualityParameterName;
                        whString.Add(new string[] { name, (whParam.qualityParameterValue) + "%" });
                    }

                }
                catch (Exception e) { }
            }
            view.populateWHParams(whString);
        }

        private void getCropProduceStageAndBagType()
        {
            String bagType = "-";
            String produce = "-";

            // The bag type comes from the first summary entry only, and stays "-" when there is
            // none. If Find matches no cached stage, reading the name throws.
            if (lot.whLotProcessingBagTypeSummaryDTOs!= null && lot.whLotProcessingBagTypeSummaryDTOs.Count > 0)
            {
                bagType = UserUtils.CacheData()[0].processingCropProduceStageDTO.Find(x => x.inBagTypeId == lot.whLotProcessingBagTypeSummaryDTOs[0].bagTypeId).inBagTypeName;

            }

            // Produce stage has no "-" fallback in practice. A lot whose stage is missing from the
            // cache makes Find return null, and reading the name throws.
            produce = UserUtils.CacheData()[0].cropProduceStageDTO.Find(x => x.cropProduceStageId == lot.cropProduceStageId).cropProduceStageName;

            view.populateBagtypeAndProduceStage(bagType, produce);

        }


        private void onHistoryFetched(List<GarmeRo.Models.InfoEdit.ProcessHistory> dtos, GarmeRo.Models.Error error)
        {
            // Rebuilt from scratch on each callback, with one [label, date] row per record in the
            // order received.
            processes = new List<string[]>();

            string direction = "";
            long processId;
            string processName = "";
            string processInfo = "";
            string processDate = "";
            foreach (GarmeRo.Models.InfoEdit.ProcessHistory infoEdit in dtos)
            {
                direction = infoEdit.dataDirection;
                processId = infoEdit.processingStageId;
                // Stages 2, 7 and 8 get fixed labels. Any other id is named from the cached
                // processing stages, so a stage named X gives "X started" for inbound data and "X
                // completed" for outbound data.
                if (processId == 2)
                {
                    processInfo = "Procured";
                    processDate = DateUtils.FromUnixTime(infoEdit.date).ToString("dd MMMM yyyy");
                    processes.Add(new string[] { processInfo, processDate });
                }
                else if (processId == 7)
                {
                    processInfo = "Dispatched";
                    processDate = DateUtils.FromUnixTime(infoEdit.date).ToString("dd MMMM yyyy");
                    processes.Add(new string[] { processInfo, processDate });
                }
                else if (processId == 8)
                {
                    processInfo = "Receiving";
                    processDate = DateUtils.FromUnixTime(infoEdit.date).ToString("dd MMMM yyyy");
                    processes.Add(new string[] { processInfo, processDate });
                }
                else
                {

                    processName = UserUtils.CacheData()[0].processingStageDTO.Find(x => x.processingStageId == processId).processingStageName;

                    if (infoEdit.dataDirection == Constants.DATA_DIRECTION_IN) processInfo = processName + " started";
                    if (infoEdit.dataDirection == Constants.DATA_DIRECTION_OUT) processInfo = processName + " completed";
                    processDate = DateUtils.FromUnixTime(infoEdit.date).ToString("dd MMMM yyyy");
                    processes.Add(new string[] { processInfo, processDate });
                }

            }

            view.populateProcessess(processes);
        }

        public void GetZoneDropdown()
        {
            view.PopulateZoneSpinner(UserUtils.CacheData()[0].whLocationZoneDTOs);
        }

        public void GetRowDropdown()
        {
            view.PopulateRowSpinner(UserUtils.CacheData()[0].whLocationRowDTOs);
        }
    }
}
