/*
 * Callback carrying a row position and its new checked state.
 */
namespace GarmeRo.Android.Views.DryHull.DHSelectLots
{
    public interface BlendingLotSelectListener
    {
        void onBlendingBagSelected(int position, bool isChecked);
    }
}
