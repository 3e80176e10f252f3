/*
 * View callbacks: a progress toggle, and outcomes reported as an exception, a list of
 * LotProcessingResponseDTO, or an Error.
 */
using System;
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.Quality;

namespace GarmeRo.Android.Views.Cherry.CherryDon.CherryDonConformation
{
    internal interface IView
    {
        void showProgress(bool v);
        void ShowWHLotException(Exception e);
        void ShowWHLotSuccess(List<LotProcessingResponseDTO> lotProcessingResponseDTO);
        void ShowWHLotError(Error error);
    }
}
