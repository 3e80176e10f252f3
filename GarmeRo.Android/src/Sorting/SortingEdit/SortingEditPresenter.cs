/*
 * Builds the display data for SortingEditFragment from a lot, its latest status and the first
 * entry of the cached master data, then pushes it back through IView callbacks.
 * FetchProcessHistory stores the lot and status, then sends the bag type and produce stage names,
 * and then the list of positive quality parameters. The zone and row dropdown requests hand the
 * cached lists straight to the view. onHistoryFetched turns process history entries into {label,
 * date} rows for populateProcessess.
 */
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl.Warehouse;
using System;
using System.Collections.Generic;
using GarmeRo.Utils;
using Android.OS;
using GarmeRo.Models;
using GarmeRo.Helpers;
using GarmeRo.HttpUtils;
using GarmeRo.Models.InfoEdit;
using GarmeRo.Models.Master;

namespace GarmeRo.Android.Views.Sorting.SortingEdit
{
    class SortingEditPresenter : IUserActions
    {
        private IView view;
        private ProcessHistoryService processHistoryService = new ProcessHistoryService();
        private SaveWHLotProcessingDTO lot;
        public WHLotLatestStatusDTO latestStatus;
        /// <summary>
        /// Set by the fragment from the lot or from the warehouse spinner; the dropdown methods
        /// here do not read it.
        /// </summary>
        public int WarehouseSelected { get; set; }

        private List<String[]> processes = new List<String[]>();
        private List<String[]> whString = new List<String[]>();
        public SortingEditPresenter(IView view)
        {
            this.view = view;
        }
        /// <summary>
        /// Both fields must be assigned before the two helpers run, because the helpers read them.
        /// </summary>
        public void FetchProcessHistory(SaveWHLotProcessingDTO lot, WHLotLatestStatusDTO latestStatus)
        {
            this.lot = lot;
            this.latestStatus = latestStatus;
            getCropProduceStageAndBagType();
            getWhParameters();
        }

        /// <summary>
        /// A parameter becomes {name, value plus percent sign} only when its value parses as an
        /// integer above zero: "12" gives {name, "12%"}, while "0" is skipped. A non-numeric value
        /// or an id missing from the cache throws inside the try, and that parameter is dropped
        /// silently. The view gets the list even when it is empty.
        /// </summary>
        private void getWhParameters()
        {
            whString = new List<String[]>();
            foreach (WHQualityParameterDTO whParam in latestStatus.wHQualityParameterDTO)
            {
                try
                {
                    if(whParam.qualityParameterValue != null)
                    {
                        if(Int64.Parse(whParam.qualityParameterValue) > 0 )
                        {
                            string whParamName = "";
                            whParamName = UserUtils.CacheData()[0].qualityParameterDTOs.Find(x => x.qualityParameterId== whParam.qualityParameterId ).qualityParameterName;
                            whString.Add(new String[] { whParamName, whParam.qualityParameterValue+"%" });

                        }
                    }
                    
                }
                catch (Exception e)
                {

                }

            }
            
            view.populateWHParams(whString);
        }

        /// <summary>
        /// Reads only the first bag type summary, so an empty summary list throws. A null bag type
        /// id gives the fixed label Plastic; otherwise the name comes from the first cached
        /// processing entry with a matching in-bag type id.
        /// </summary>
        private void getCropProduceStageAndBagType()
        {
            String bagtype = "-";
            String produce = "-";
            if (lot.whLotProcessingBagTypeSummaryDTOs[0].bagTypeId == null)
            {
                bagtype ="Plastic";
            }
            else
            {
                bagtype = UserUtils.CacheData()[0].processingCropProduceStageDTO.Find(x => x.inBagTypeId == lot.whLotProcessingBagTypeSummaryDTOs[0].bagTypeId).inBagTypeName;
            }
             // A produce stage id missing from the cache makes Find return null, and reading the
             // name throws.
             produce = UserUtils.CacheData()[0].cropProduceStageDTO.Find(x => x.cropProduceStageId == lot.cropProduceStageId). cropProduceStageName;
            view.populateBagtypeAndProduceStage(bagtype,produce);
            

        }
        /// <summary>
        /// Stage ids 2, 7 and 8 get fixed labels. Every other stage uses the name of the history
        /// entry's stage.
        /// </summary>
        void onHistoryFetched(List<ProcessHistory> dtos, Error error)
        {
            // Rebuilt on each call, so rows from an earlier call are discarded.
            processes = new List<String[]>();
            long processId;
            String processName = "";
            string process = "";
            string date = "";
            foreach (ProcessHistory processHistory in dtos)
            {
                processId = processHistory.processingStageId;
                if (processId.Equals(2L))
                {
                    process = "Procured";
                    date = DateUtils.FromUnixTime(processHistory.date).ToString("dd MMMM yyyy");
                    processes.Add(new String[] { process, date });

                }
                else if (processId.Equals(7L))
                {
                    process = "Dispatched";
                    date = DateUtils.FromUnixTime(processHistory.date).ToString("dd MMMM yyyy");
                    processes.Add(new String[] { process, date });

                }
                else if (processId.Equals(8L))
                {
                    process = "Receiving";
                    date = DateUtils.FromUnixTime(processHistory.date).ToString("dd MMMM yyyy");
                    processes.Add(new String[] { process, date });

                }
                else
                {
                    processName = UserUtils.CacheData()[0].processingStageDTO.Find(x => x.processingStageId == processHistory.processingStageId).processingStageName;

                    // The data direction decides whether the stage name gets "started" or
                    // "completed".
                    if (processHistory.dataDirection == Constants.DATA_DIRECTION_IN)
                        process = processName + " started";
                    if (processHistory.dataDirection == Constants.DATA_DIRECTION_OUT)
                        process = processName + " completed";

                    // Unix time formatted as a two-digit day, the full month name and a four-digit
                    // year, as on the fragment.
                    date = DateUtils.FromUnixTime(processHistory.date).ToString("dd MMMM yyyy");
                    processes.Add(new String[] { process, date });
                }




            }
            view.populateProcessess(processes);
        }

        /// <summary>
        /// Passes the whole cached zone list, without filtering by WarehouseSelected.
        /// </summary>
        public void GetZoneDropdown()
        {
           
            view.PopulateZoneSpinner(UserUtils.CacheData()[0].whLocationZoneDTOs);
        }

        /// <summary>
        /// Passes the whole cached row list, again without filtering by warehouse.
        /// </summary>
        public void GetRowDropdown()
        {

            view.PopulateRowSpinner(UserUtils.CacheData()[0].whLocationRowDTOs);
        }
    }

}
