using System;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;

namespace GarmeRo.Android.Views.Recieving.LotLevel.CofirmScannedNewBags
{
    /// <summary>
    /// Saves the new lot in the user's warehouse and tells the view the id it was given, or why
    /// it was not saved.
    /// </summary>
    class ConfirmScannedNewBagsPresenter : IUserActionListener
    {
        IView view;

        public ConfirmScannedNewBagsPresenter(IView view)
        {
            this.view = view;
        }

        public void saveWHLot(SaveWHLotDTO saveWHLotDTO)
        {
            view.ShowProgress(true);
            saveWHLotDTO.warehouseId = UserUtils.UserDetails().warehouseId;
            // A received lot starts at procurement, the stage of the lots it may be assigned to;
            // its label names that stage as the last processing.
            saveWHLotDTO.processingStageId = 2;
            new SaveWhLotService().SaveWhLot(saveWHLotDTO, WHLotSaved);
        }

        void WHLotSaved(NewWHLotDisplayIDDTO newWHLotDisplayIDDTO, Error error, Exception exception)
        {
            view.ShowProgress(false);
            if (newWHLotDisplayIDDTO != null)
            {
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
