using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Widget;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using RecyclerView = Android.Support.V7.Widget.RecyclerView;
using static GarmeRo.Android.Views.Quality.WarehouseQualityBagDetails.WarehouseQualityBagActivity;

namespace GarmeRo.Android.Views.Quality.WarehouseQualityBagDetails
{
    /// <summary>
    /// Edits the bags of the lot under quality check in place: the lot's bag count, weights and
    /// first bag type summary follow every change, so the lot handed on carries them.
    /// </summary>
    public class WarehouseQualityBagPresenter : IUserActionsListener
    {
        private IView view;
        private WHLotLatestStatusDTO wHLotLatestStatusDTO;

        public WarehouseQualityBagPresenter(IView view, WHLotLatestStatusDTO wHLotLatestStatusDTO)
        {
            this.view = view;
            this.wHLotLatestStatusDTO = wHLotLatestStatusDTO;
        }

        /// <summary>
        /// The bags are those of the lot's first bag type summary, as the other screens read them.
        /// </summary>
        public void getBagDetailsFromSelectedLot()
        {
            view.bagDetailsRecyclerView(wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs);
        }

        /// <summary>
        /// The first tap opens the row's weight for editing; the second takes the weight typed.
        /// Only one bag is edited at a time, and the weight must be a number above zero.
        /// </summary>
        public void setEditClickFunctionality(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editWeight, TextView selectedLotWeight, Activity context, ImageView mPencil)
        {
            if (imageClickCounter == 1 && lastClickedPosition != position)
            {
                view.showSnackBarForError(mPencil);
                return;
            }
            if (imageClickCounter == 0)
            {
                lastClickedPosition = position;
                imageClickCounter = 1;
                editWeight.Enabled = true;
                editWeight.RequestFocus();
                return;
            }
            double weight;
            if (!double.TryParse(editWeight.Text, out weight) || weight <= 0)
            {
                view.showSnackBarForError(mPencil);
                return;
            }
            bagDetails[position].grossWeight = weight;
            bagDetails[position].netWeight = Math.Round(weight - (bagDetails[position].tareWeight ?? 0), 2);
            imageClickCounter = 0;
            UpdateTotals(bagDetails);
            selectedLotWeight.Text = wHLotLatestStatusDTO.grossWeight.ToString();
            view.bagDetailsRecyclerView(bagDetails);
        }

        public void setDeleteClickFunctionality(int position, List<WhLotProcessingBagDataDTO> bagDetails, RecyclerView mRecyclerView, TextView selecetdLotBagCount, TextView selectedLotWeight, EditText bagWeight, Activity context, ImageView mDustbin)
        {
            bagDetails.RemoveAt(position);
            lastClickedPosition = -1;
            imageClickCounter = 0;
            UpdateTotals(bagDetails);
            selecetdLotBagCount.Text = wHLotLatestStatusDTO.noOfBags.ToString();
            selectedLotWeight.Text = wHLotLatestStatusDTO.grossWeight.ToString();
            mRecyclerView.GetAdapter().NotifyDataSetChanged();
        }

        private void UpdateTotals(List<WhLotProcessingBagDataDTO> bagDetails)
        {
            WhLotProcessingBagTypeSummaryDTO summary = wHLotLatestStatusDTO.whLotProcessingBagTypeSummaryDTOs[0];
            summary.numberOfBags = bagDetails.Count;
            summary.totalGrossWeight = Math.Round(bagDetails.Sum(b => b.grossWeight ?? 0), 2);
            summary.totalTareWeight = Math.Round(bagDetails.Sum(b => b.tareWeight ?? 0), 2);
            summary.totalNetWeight = Math.Round(summary.totalGrossWeight.Value - summary.totalTareWeight.Value, 2);
            wHLotLatestStatusDTO.noOfBags = summary.numberOfBags;
            wHLotLatestStatusDTO.grossWeight = summary.totalGrossWeight;
            wHLotLatestStatusDTO.tareWeight = summary.totalTareWeight;
            wHLotLatestStatusDTO.netWeight = summary.totalNetWeight;
        }
    }
}
