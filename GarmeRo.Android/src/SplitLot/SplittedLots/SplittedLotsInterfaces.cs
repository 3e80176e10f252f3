/*
 * Contracts for distributing a lot across splits: build SplittedLotDTO rows for a split count,
 * test half-bag cases from integer weights and a bag count, and confirm with the selected bag
 * counts as one string. Outcomes are reported as success, failure, an error alert or an exception.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using GarmeRo.Models.SplitLot;

namespace GarmeRo.Android.Views.SplitLot.SplittedLots
{
    interface IUserActionsListener
    {
        void getLotsBasedOnSplit(int splitNumber, List<SplittedLotDTO> splittedItems);
        Boolean checkForHalfBag(int totalWeight, int standardWeight, int numberOfBags);
        void onConfirmButtonClick(String selectedBagsCounts);
    }

    interface IView
    {
        void getRecyclerView(List<SplittedLotDTO> items);
        void setSelectedLotDetails();
        void showSuccessfulSplit();
        void showErrorAlert();
        void showUnsuccessfulSplit();
        void showProgress(Boolean show);
        void showExceptionThrownMessage(Exception e);
    }

    public interface SplittedLotListener
    {
        /// <summary>
        /// Each row reports its bag and weight labels, its half-bag radio button, its bag count and
        /// its position whenever values change.
        /// </summary>
        void OnValuesChanged(TextView bags, TextView weight, RadioButton halfbag, int numberOfBags, int position);
    }
}
