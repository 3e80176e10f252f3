/*
 * Contracts for editing or removing scanned bags of a receiving lot. Row icons report edit and
 * delete with the bag list and widgets. The action side edits using the current bag weight and an
 * Android Context, and deletes by position from a SaveWHLotDTO rather than from a list.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Widget;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBags
{
    public interface IImageViewListener2
    {
        void onEditBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editBagWeight, ImageView mPencil);
        void onDeleteBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editedBagWeight, ImageView mDustbin);
    }
    interface IUserActionsListener
    {
        void setEditClickFunctionality(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editWeight, double selectedBagWeight, Context context, ImageView mPencil);
        void setDeleteClickFunctionality(int position, SaveWHLotDTO lotDTO);
    }

    interface IView
    {
        void ShowProgress(bool v);
        void bagDetailsRecyclerView(List<WhLotProcessingBagDataDTO> bagDetails);
        Activity GetContainerActivity();
        void showSnackBarForError(ImageView mPencil);
    }
}
