/*
 * View callbacks: a progress toggle, a not-saved notice, or a saved result carrying an
 * LbaWHLotResponseDTO.
 */
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_RECEIVING.ConfirmDetails
{
    interface IView
    {
        void detailsNotSaved();
        void ShowProgress(bool v);
        void detailsSaved(LbaWHLotResponseDTO responseDto);
    }
}
