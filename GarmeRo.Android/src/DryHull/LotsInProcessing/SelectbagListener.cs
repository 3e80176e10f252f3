/*
 * Callback carrying a row position and whether that row is now checked.
 */
using Android.Widget;

namespace GarmeRo.Android.Views.DryHull.LotsInProcessing
{
    public interface SelectbagListener
    {
        void onBagSelected(int position, bool isChecked);
    }
}
