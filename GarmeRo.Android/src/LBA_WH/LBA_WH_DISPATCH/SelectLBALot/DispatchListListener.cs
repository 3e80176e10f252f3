/*
 * Callback carrying the list position of the selected radio button.
 */
using GarmeRo.Models.LbaWH;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot
{
    public interface DispatchListListener
    {
        void onRadioSelected(int position);

    }
}
