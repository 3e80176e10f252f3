/*
 * Callback for reporting a merge lot's checked state and list position.
 */
using GarmeRo.Models.LotsForMergeAndSplit;

namespace GarmeRo.Android.Views.MergeLot.MergeMethod
{
    public interface MergeMethodListener
    {
        void LotSelectedForMerge(MergeSplitLotsDTO mergeSplitLotsDTO, bool isChecked, int position);
    }
}
