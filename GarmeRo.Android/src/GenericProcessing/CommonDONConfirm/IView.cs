/*
 * Public view callbacks: a progress toggle and outcomes reported as an exception, a list of
 * LotProcessingResponseDTO, or an Error.
 */
using GarmeRo.Models;
using GarmeRo.Models.Quality;
using System;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDONConfirm
{
    public interface IView
    {

        void showProgress(bool v);
        void ShowWHLotException(Exception e);
        void ShowWHLotSuccess(List<LotProcessingResponseDTO> lotProcessingResponseDTO);
        void ShowWHLotError(Error error);
    }
}
