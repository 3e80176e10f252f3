/*
 * Runs two request flows for the parameters screen. Each flow opens the view's progress dialog,
 * calls a service and closes the dialog first thing in its callback before branching on the
 * outcome. Loading builds the parameter list. Saving needs that list already in place, because it
 * reads the typed values back from the view, and it needs a non-null lot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarmeRo.Models;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using GarmeRo.ServiceImpl;
using GarmeRo.ServiceImpl.Master;

namespace GarmeRo.Android.Views.Quality.QualityParametersDetails
{
    /// <summary>
    /// Lists the quality parameters of the crop and saves the lot again, under its own id, with its
    /// bags, totals, place and the parameter values entered.
    /// </summary>
    public class QualityParametersPresenter : IUserActionsListener
    {
        /// <summary>
        /// Every result and every progress change goes back through this view.
        /// </summary>
        private IView view;

        public QualityParametersPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The crop is the one the reference data is cached for (MainActivity asks the cache for
        /// CacheNames.LOV).
        /// </summary>
        public void setTypeOfParameters()
        {
            view.ShowProgress(true);
            // The enum's numeric value is sent as the crop id.
            new QualityParametersService().GetAllQualityParameters((int)CacheNames.LOV, QualityParametersFetched);
        }

        private void QualityParametersFetched(List<WHQualityParameterDTO> qualityParameters, object error)
        {
            // Closed before branching, so a success, an Error and an Exception all clear the
            // dialog.
            view.ShowProgress(false);
            if (qualityParameters != null)
            {
                // The remarks flag is case-sensitive: a parameter named "Remarks" sets it, while
                // "remark" does not.
                view.getEditDetailsRecyclerView(qualityParameters, qualityParameters.Exists(p => p.qualityParameterName.StartsWith("Remark")));
            }
            else if (error is Exception exception)
            {
                view.ShowWHLotException(exception);
            }
            else
            {
                view.ShowWHLotError((Error)error);
            }
        }

        /// <summary>
        /// Sends the parameters that have a value; warehouseReceivingLotDisplayId names the lot, so
        /// it is saved again rather than received as a new one.
        /// </summary>
        public void saveWHLot(WHLotLatestStatusDTO wHLotLatestStatusDTO)
        {
            // Closed again in OnLotSaved, whatever the save's outcome.
            view.ShowProgress(true);
            // Everything but the parameters is copied unchanged from the lot. Blank and null
            // values are dropped, so rows holding "12", "" and null send one WhQualityParameter.
            SaveWHLotDTO saveWHLotDTO = new SaveWHLotDTO
            {
                warehouseReceivingLotDisplayId = wHLotLatestStatusDTO.warehouseLotDisplayId,
                warehouseId = wHLotLatestStatusDTO.warehouseId,
                processingStageId = wHLotLatestStatusDTO.processingStageId,
                cropProduceStageId = wHLotLatestStatusDTO.cropProduceStageId,
                certificationTypeId = wHLotLatestStatusDTO.certificationTypeId,
                qualityId = wHLotLatestStatusDTO.qualityId,
                numberOfBags = wHLotLatestStatusDTO.noOfBags,
                grossWeight = wHLotLatestStatusDTO.grossWeight,
                netWeight = wHLotLatestStatusDTO.netWeight,
                tareWeight = wHLotLatestStatusDTO.tareWeight,
                warehouseAreaId = wHLotLatestStatusDTO.warehouseAreaId,
                warehouseSubAreaId = wHLotLatestStatusDTO.warehouseSubAreaId,
                warehouseLocationZone = wHLotLatestStatusDTO.warehouseLocationZone,
                warehouseLocationRow = wHLotLatestStatusDTO.warehouseLocationRow,
                whLotProcessingBagTypeSummaryDTOs = wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs,
                whQualityParameters = view.getQualityParametersfromRecyclerView()
                    .Where(p => !string.IsNullOrEmpty(p.qualityParameterValue))
                    .Select(p => new WhQualityParameter { qualityParameterId = p.qualityParameterId, qualityParameterValue = p.qualityParameterValue })
                    .ToList()
            };
            // The service reports a result, a server Error or an Exception as separate arguments.
            new SaveWhLotService().SaveWhLot(saveWHLotDTO, OnLotSaved);
        }

        private void OnLotSaved(NewWHLotDisplayIDDTO newWHLotDisplayIDDTO, Error error, Exception exception)
        {
            view.ShowProgress(false);
            // The order matters: with no result and no Error, the exception branch is taken.
            if (newWHLotDisplayIDDTO != null)
            {
                // The success dialog shows the lot id the server returns.
                view.ShowWHLotSuccess(newWHLotDisplayIDDTO.warehouseLotDisplayId);
            }
            else if (error != null)
            {
                view.ShowWHLotError(error);
            }
            else
            {
                view.ShowWHLotException(exception);
            }
        }
    }
}
