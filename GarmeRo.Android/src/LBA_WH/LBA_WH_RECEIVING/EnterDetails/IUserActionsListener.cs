/*
 * Actions to fetch collection lot details by display id and to fill the added-to-lot spinner.
 */
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_RECEIVING.EnterDetails
{
    interface IUserActionsListener
    {
        void getCollectionLotDetails(string lotDisplayId);
        void populateAddedToLotSpinner(LbaCollectionLot collectionLotDTO);

    }
}
