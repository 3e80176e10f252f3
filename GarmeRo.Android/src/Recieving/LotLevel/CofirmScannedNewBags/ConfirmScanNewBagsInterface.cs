/*
 * Contracts for saving newly scanned bags as a warehouse lot, reporting the new lot id, a returned
 * Error or a thrown Exception.
 */
using System;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Recieving.LotLevel.CofirmScannedNewBags
{
    public interface IUserActionListener
    {
        void saveWHLot(SaveWHLotDTO saveWHLotDTO);
    }

    public interface IView
    {
        void ShowWHLotSuccess(String LOTID);
        void ShowWHLotError(Error error);
        void ShowWHLotException(Exception exception);
        void ShowProgress(bool v);
    }
}
