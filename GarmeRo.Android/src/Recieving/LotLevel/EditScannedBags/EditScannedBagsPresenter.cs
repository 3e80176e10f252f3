using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBags
{
    /// <summary>
    /// Edits and deletes the weighed bags of the new lot held by the landing activity, keeping
    /// the bag-type summary and the lot totals in step with the bags.
    /// </summary>
    class EditScannedBagsPresenter : IUserActionsListener
    {
        IView view;

        public EditScannedBagsPresenter(IView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The first tap opens the row's weight for typing; the next one saves a weight above 0
        /// (anything else is refused and the row stays open).
        /// </summary>
        public void setEditClickFunctionality(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editWeight, double selectedBagWeight, Context context, ImageView mPencil)
        {
            if (EditScannedBagsFragment.imageClickCounter2[position] == 0)
            {
                EditScannedBagsFragment.imageClickCounter2[position] = 1;
                editWeight.Enabled = true;
                editWeight.SetTextColor(Color.Red);
                editWeight.RequestFocus();
                return;
            }
            double weight;
            if (!double.TryParse(editWeight.Text, out weight) || weight <= 0)
            {
                view.showSnackBarForError(mPencil);
                return;
            }
            SaveWHLotDTO lot = ((LandingPageActivity)view.GetContainerActivity()).GetWhLotDTO();
            WhLotProcessingBagDataDTO bag = bagDetails[position];
            double change = weight - selectedBagWeight;
            bag.grossWeight = weight;
            bag.netWeight = weight - bag.tareWeight;
            lot.whLotProcessingBagTypeSummaryDTOs[0].totalGrossWeight += change;
            lot.whLotProcessingBagTypeSummaryDTOs[0].totalNetWeight += change;
            lot.grossWeight += change;
            lot.netWeight += change;
            EditScannedBagsFragment.imageClickCounter2[position] = 0;
            EditScannedBagsFragment.hasChanged2[position] = 1;
            view.bagDetailsRecyclerView(bagDetails);
        }

        public void setDeleteClickFunctionality(int position, SaveWHLotDTO lotDTO)
        {
            WhLotProcessingBagTypeSummaryDTO summary = lotDTO.whLotProcessingBagTypeSummaryDTOs[0];
            WhLotProcessingBagDataDTO bag = summary.whLotProcessingBagDataDTOs[position];
            summary.whLotProcessingBagDataDTOs.RemoveAt(position);
            EditScannedBagsFragment.imageClickCounter2.RemoveAt(position);
            EditScannedBagsFragment.hasChanged2.RemoveAt(position);
            // Bags are named by their place in the list, as weighing names the next one.
            for (int i = 0; i < summary.whLotProcessingBagDataDTOs.Count; i++)
            {
                summary.whLotProcessingBagDataDTOs[i].bagDisplayId = "Bag " + (i + 1);
            }
            summary.numberOfBags = summary.whLotProcessingBagDataDTOs.Count;
            summary.totalGrossWeight -= bag.grossWeight;
            summary.totalNetWeight -= bag.netWeight;
            summary.totalTareWeight -= bag.tareWeight;
            lotDTO.numberOfBags -= 1;
            lotDTO.grossWeight -= bag.grossWeight;
            lotDTO.netWeight -= bag.netWeight;
            lotDTO.tareWeight -= bag.tareWeight;
            view.bagDetailsRecyclerView(summary.whLotProcessingBagDataDTOs);
        }
    }
}
