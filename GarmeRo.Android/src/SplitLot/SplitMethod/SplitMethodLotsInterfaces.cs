/*
 * Contracts for picking a lot to split: load lots and processes, react to the first dropdown's
 * choice given its Spinner, and show rows, dropdown strings, progress or a no-lots error.
 */
using System.Collections.Generic;
using Android.Widget;
using GarmeRo.Models;
using GarmeRo.Models.LotsForMergeAndSplit;

namespace GarmeRo.Android.Views.SplitLot.SplitMethod
{
    interface IUserActionsListener
    {
        void getAllLots();
        void getAllProcesses();
        void onDropDown1ItemClicked(Spinner spinner);
    }

    interface IView
    {
        void getRecyclerView(List<MergeSplitLotsDTO> items);
        void getDropDown(string[] items);
        void showProgress(bool show);
        void clickedDropdown1Item();
        void showNoLotsError();
    }
}
