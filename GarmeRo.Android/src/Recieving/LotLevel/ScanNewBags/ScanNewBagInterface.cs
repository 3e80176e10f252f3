/*
 * Bag scanning contracts: the action side takes a current weight; the view refreshes bags, exposes
 * its Activity and shows a snackbar.
 */
using Android.App;

namespace GarmeRo.Android.Views.Recieving.LotLevel.ScanNewBags
{
    interface IUserActionListener
    {
        void PullWeight(double currentWeight);
    }

    public interface IView
    {
        void UpdateBagDetails();
        Activity GetContainerActivity();
        void showSnackBar();
    }
}
