/*
 * Declares GetActiveReceiveLots, the screen's single parameterless request.
 */
namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot
{
    interface IUserActionsListener
    {
        void GetActiveReceiveLots();
    }
}
