/*
 * View callbacks reporting success as a bool with a BlendingDINResponseDTO list, an Error, or an
 * exception, plus a progress toggle.
 */
using GarmeRo.Models;
using GarmeRo.Models.Blending;
using System;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDInConfirm
{
    public interface IView
    {

        void ShowSuccess(bool v, List<BlendingDINResponseDTO> blendingDINResponseDTO);
        void ShowWHLotError(Error error);
        void ShowWHLotException(Exception exception);
        void showProgress(bool v);
    }
}
