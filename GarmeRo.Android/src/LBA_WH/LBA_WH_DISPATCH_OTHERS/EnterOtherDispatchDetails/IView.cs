/*
 * Single view callback that fills the grade spinner from CropProduceStage entries.
 */
using GarmeRo.Models.Master;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_OTHERS.EnterOtherDispatchDetails
{
    interface IView
    {

        void PopulateGradeSpinner(List<CropProduceStage> cropProduceStageList);

    }
}
