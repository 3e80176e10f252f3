/*
 * Callback carrying the list position of the row whose icon was clicked.
 */
namespace GarmeRo.Android.Views.DryHull.LotsInProcessing
{
    public interface GotoInfoListener
    {
        void OnIconClicked(int position);
    }
}
