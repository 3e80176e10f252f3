/*
 * View callbacks: MergeSplitLotsDTO rows for a list, dropdown items as plain strings, a progress
 * toggle, a dropdown item click, and a no-lots error.
 */
using GarmeRo.Models.LotsForMergeAndSplit;
using System.Collections.Generic;

namespace GarmeRo.Android.Views.MergeLot.MergeMethod
{
   interface IView
    {
        void getRecyclerView(List<MergeSplitLotsDTO> items);
        void getDropDown(string[] items);
        void showProgress(bool show);

        void clickedDropdown1Item();
        void showNoLotsError();
    }
}
