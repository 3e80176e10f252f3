/*
 * Single action, saveToLbaWhLot, which is given the LbaWHLot to save.
 */
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_RECEIVING.ConfirmDetails
{
    interface IUserActionsListener
    {
        void saveToLbaWhLot(LbaWHLot lbaWhlot);

    }
}
