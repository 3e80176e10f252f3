/*
 * Turns a warehouse lot's latest status into a SaveWHLotProcessingDTO, sends it to
 * SaveWHLotProcessingService, and reports the result to the IView. SaveDonLot maps the grade,
 * copies weights, quality parameters and location, and marks the lot closed with an outbound data
 * direction. It then saves with OnLotSaved as the callback. The save is sent only when the lot has
 * at least one bag type summary. Each path in SaveDonLot that does not send turns the progress
 * indicator off, and OnLotSaved does so as well.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Newtonsoft.Json;
using GarmeRo.Android.Views.Cherry.CherryDon.CherryDonConformation;
using GarmeRo.HttpUtils;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;
using Android.Content;
using Android.Graphics;
using Android.Views;
using GarmeRo.Android.Utilities;
using Android.Util;

namespace GarmeRo.Android.Views.Cherry.CherryDon.CherryDonConformation
{
    class PFWDonConfirmPresenter : IUserActionsListener
    {
        private IView view;

        private Boolean isBagLevel;

        private Context context;

        public PFWDonConfirmPresenter(IView view, Boolean isBagLevel, Context context)
        {
            this.view = view;
            this.isBagLevel = isBagLevel;
            this.context = context;
        }

        /// <summary>
        /// currentProcessingStageId replaces the lot's own stage id in the record that is sent. An
        /// empty or null assignedToLotDisplayId leaves the record with no assignee.
        /// </summary>
        internal void SaveDonLot(WHLotLatestStatusDTO wHLotLatestStatusDTO, int currentProcessingStageId, String assignedToLotDisplayId, WHLotLatestStatusDTO wHLotLatestStatusDTOCopy)
        {
            try
            {
                var donLot = new SaveWHLotProcessingDTO();
                donLot.warehouseLotDisplayId = wHLotLatestStatusDTO.warehouseLotDisplayId;

                // The grade comes from the pair of stage id and crop produce stage id. If no
                // mapping exists, the exception thrown below is caught and shown through
                // ShowWHLotException.
                donLot.cropProduceStageId = UserUtils.GetGradeForCombination(wHLotLatestStatusDTO.processingStageId, wHLotLatestStatusDTO.cropProduceStageId);

                if (!donLot.cropProduceStageId.HasValue)
                {
                    throw new Exception("No Mapping Present for grade");
                }
                donLot.processingStageId = wHLotLatestStatusDTO.processingStageId;
                donLot.numberOfBags = wHLotLatestStatusDTO.noOfBags;
                // Every bag is counted as selected, so the whole lot is processed.
                donLot.numberOfSelectedBags = wHLotLatestStatusDTO.noOfBags;
                donLot.grossWeight = wHLotLatestStatusDTO.grossWeight;
                donLot.dataDirection = Constants.DATA_DIRECTION_OUT;
                donLot.qualityId = wHLotLatestStatusDTO.qualityId;
                donLot.whLotProcessingBagTypeSummaryDTOs = wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs;
                donLot.netWeight = wHLotLatestStatusDTO.netWeight;
                donLot.grossWeight = wHLotLatestStatusDTO.grossWeight;
                donLot.isBagLevel = isBagLevel;
                donLot.tareWeight = wHLotLatestStatusDTO.tareWeight;
                donLot.wetParchment = wHLotLatestStatusDTO.wetParchment;
                donLot.floaterWetParchment = wHLotLatestStatusDTO.floaterWetParchment;
                donLot.whQualityParameters = new List<WhQualityParameter>();
                // A null parameter list, or a parameter whose qualityParameterId has no value,
                // throws here. The catch below then shows that exception.
                foreach (var item in wHLotLatestStatusDTO.wHQualityParameterDTO)
                {
                    WhQualityParameter whQualityParameter = new WhQualityParameter();
                    whQualityParameter.qualityParameterId = item.qualityParameterId.Value;
                    whQualityParameter.qualityParameterValue = item.qualityParameterValue;

                    donLot.whQualityParameters.Add(whQualityParameter);
                }

                // Totals are written only onto the first summary entry. The .Value reads throw if
                // any of the three weights is null.
                if (donLot.whLotProcessingBagTypeSummaryDTOs != null && donLot.whLotProcessingBagTypeSummaryDTOs.Count > 0)
                {
                    donLot.whLotProcessingBagTypeSummaryDTOs[0].totalGrossWeight = wHLotLatestStatusDTO.grossWeight.Value;
                    donLot.whLotProcessingBagTypeSummaryDTOs[0].totalNetWeight = wHLotLatestStatusDTO.netWeight.Value;
                    donLot.whLotProcessingBagTypeSummaryDTOs[0].totalTareWeight = wHLotLatestStatusDTO.tareWeight.Value;

                    // This overwrites the processing stage id copied from the lot earlier.
                    donLot.processingStageId = currentProcessingStageId;
                    donLot.warehouseId = UserUtils.UserDetails().warehouseId;
                    donLot.warehouseAreaId = wHLotLatestStatusDTO.warehouseAreaId;
                    donLot.warehouseSubAreaId = wHLotLatestStatusDTO.warehouseSubAreaId;
                    donLot.lastProcessingDate = wHLotLatestStatusDTO.lastProcessingDate;
                    donLot.certificationTypeId = wHLotLatestStatusDTO.certificationTypeId;
                    donLot.warehouseLocationZone = wHLotLatestStatusDTO.warehouseLocationZone;
                    donLot.warehouseLocationRow = wHLotLatestStatusDTO.warehouseLocationRow;
                    donLot.isClosed = true;
                    if (assignedToLotDisplayId != null && !assignedToLotDisplayId.Equals(""))
                    {
                        donLot.assigneeLotDisplayId = assignedToLotDisplayId;
                    }

                    else
                    {
                        donLot.assigneeLotDisplayId = null;
                    }

                    var saveWHLotProcessingService = new SaveWHLotProcessingService();
                    // The result arrives through OnLotSaved rather than as a return value.
                    saveWHLotProcessingService.SaveWhLot(donLot, OnLotSaved);
                }
                else
                {
                    // With no bag type summaries, nothing is sent; the user sees the invalidType
                    // message and progress is hidden.
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.invalidType), ToastLength.Short).Show();
                    view.showProgress(false);
                }
            }
            catch (Exception exception)
            { 
                    view.ShowWHLotException(exception);
                view.showProgress(false);
            }
        }

        /// <summary>
        /// Success is reported only when both error and exception are null. If both are set, only
        /// the error is shown. Progress is hidden in every case.
        /// </summary>
        void OnLotSaved(List<LotProcessingResponseDTO> lotProcessingResponseDTO, GarmeRo.Models.Error error, System.Exception exception)
        {
            if (error == null && exception == null)
            {
                view.ShowWHLotSuccess(lotProcessingResponseDTO);
               
            }
            else if (error != null)
            {
                view.ShowWHLotError(error);
            }
            else if (exception != null)
            {
                view.ShowWHLotException(exception);
            }
            view.showProgress(false);
        }
    }
}
