/*
 * Contracts for reviewing a warehouse lot's bags during quality: loading the bag list, editing a
 * bag's weight and deleting a bag, plus showing an error snackbar tied to the edit icon.
 */
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Quality.WarehouseQualityBagDetails
{
    interface IUserActionsListener
    {
        void getBagDetailsFromSelectedLot();
        void setEditClickFunctionality(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editWeight, TextView selectedLotWeight, Activity context, ImageView mPencil);
        /// <summary>
        /// Delete also receives the RecyclerView and the lot's bag-count and weight labels, beyond
        /// what edit takes.
        /// </summary>
        void setDeleteClickFunctionality(int position, List<WhLotProcessingBagDataDTO> bagDetails, global::Android.Support.V7.Widget.RecyclerView mRecyclerView, TextView selecetdLotBagCount, TextView selectedLotWeight, EditText bagWeight, Activity context, ImageView mDustbin);
    }

    public interface IView
    {
        void bagDetailsRecyclerView(List<WhLotProcessingBagDataDTO> bagDetails);
        void ShowProgress(bool v);
        void showSnackBarForError(ImageView mPencil);
    }
    /// <summary>
    /// Row-level callbacks that carry the same position, bag list and widgets as the action-side
    /// methods, but no Activity.
    /// </summary>
    public interface IimageViewListener
    {
        void onEditBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editBagWeight, ImageView mPencil);
        void onDeleteBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editedBagWeight, ImageView mDustbin);
    }
}
