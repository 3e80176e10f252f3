/*
 * Presenter for the split screen. It creates the empty split rows and reports split results back
 * to the IView.
 */
using System.Collections.Generic;
using GarmeRo.Models;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Models.MergeLot;
using GarmeRo.Models.SplitLot;

namespace GarmeRo.Android.Views.SplitLot.SplittedLots
{
    class SplittedLotsPresenter : IUserActionsListener
    {
        IView view;
        private bool checkForHalfBagValue = false;

        public SplittedLotsPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Adds splitNumber empty rows to the caller's list, then passes that same list to
        /// view.getRecyclerView, so both sides share it. A zero or negative count adds none.
        /// </summary>
        public void getLotsBasedOnSplit(int splitNumber,List<SplittedLotDTO> splittedItems)
    {
        for (int i = 0; i < splitNumber; i++)
        {

            splittedItems.Add(new SplittedLotDTO());
        }
        view.getRecyclerView(splittedItems);
    }

        /// <summary>
        /// True whenever the bags do not exactly fill the total. For example, 80 × 10 against 800
        /// gives false, and against 755 gives true.
        /// </summary>
        public bool checkForHalfBag(int totalWeight,int standardWeight,int numberOfBags)
        {
            int availableBagWeight = standardWeight * numberOfBags;
            if (availableBagWeight == totalWeight)
            {
                return false;
    }
            else
                return true;
}


        public async void onConfirmButtonClick(string selectedBagCount)
        {
            view.showProgress(true);
        }

        /// <summary>
        /// Success needs a non-null, non-empty list. The progress dialog is closed either way.
        /// </summary>
        void OnLotSplitted(List<WarehouseDisplayDTO> warehouseDisplayDTOList,object error)
        {
            if (warehouseDisplayDTOList!= null && warehouseDisplayDTOList.Count>0)
            {
                view.showSuccessfulSplit();
            }
            else
            {
                view.showUnsuccessfulSplit();
            }
            view.showProgress(false);
        }

    }


}
