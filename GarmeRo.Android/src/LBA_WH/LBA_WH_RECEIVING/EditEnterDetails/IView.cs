/*
 * View callbacks that fill the certification, grade and lot spinners from CertificationTypes,
 * CropProduceStage and ActiveReceiveLots lists, plus a progress toggle.
 */
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.Master;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_RECEIVING.EditEnterDetails
{
    interface IView
    {
        void PopulateCertificationSpinner(List<CertificationTypes> certificateList);
        void PopulateGradeSpinner(List<CropProduceStage> cropProduceStageList);
        void ShowProgress(bool v);
        void populateLotSpinner(List<ActiveReceiveLots> activeLotDto);
    }
}
