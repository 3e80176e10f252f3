/*
 * Rebag list contracts: load all lots and processes. The view shows MergeSplitLotsDTO rows,
 * processing and produce dropdowns as plain string arrays, progress, or a no-lots error.
 */
using System.Collections.Generic;
using GarmeRo.Android.Views.SplitLot.SplitMethod;
using GarmeRo.Models.LotsForMergeAndSplit;

namespace GarmeRo.Android.Views.Rebagging.RebagList
{
    interface IUserActionsListener
    {
        void getAllLots();
        void getAllProcesses();
    }

    interface IView
    {
        void getRecyclerView(List<MergeSplitLotsDTO> items);
        void showProgress(bool show);
        void showNoLotsError();
        void getProcessingDropDown(string[] items);
        void getProduceDropdown(string[] items);
    }
}
