/*
 * Contracts for editing a lot's quality parameters and saving the lot. The view both displays the
 * parameters, with a flag for whether remarks are present, and returns the edited list on request.
 * Save results arrive as a lot id, an Error or an Exception.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Quality.QualityParametersDetails
{
    public interface IUserActionsListener
    {
        void setTypeOfParameters();
        void saveWHLot(WHLotLatestStatusDTO wHLotLatestStatusDTO);
    }

    public interface IView
    {
        void getEditDetailsRecyclerView(List<WHQualityParameterDTO> QualityParameters, bool IsRemarksPresent);
        List<WHQualityParameterDTO> getQualityParametersfromRecyclerView();
        void ShowWHLotSuccess(string LOTID);
        void ShowWHLotError(Error error);
        void ShowWHLotException(Exception exception);
        void ShowProgress(bool v);
    }
}
