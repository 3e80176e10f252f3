/*
 * Shows the lot that the landing activity holds, so it can be checked before saving. The fields
 * are filled once, when the view is made. Confirm passes the activity's lot to the presenter,
 * which calls ShowProgress and then one of ShowWHLotSuccess, ShowWHLotError or ShowWHLotException.
 * These view methods rely on context, set in OnCreate, and on the hosting activity, set in
 * OnAttach.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Recieving.LotLevel.SaveWHLotSuccess;
using GarmeRo.Models;
using Newtonsoft.Json;

namespace GarmeRo.Android.Views.Recieving.LotLevel.CofirmScannedNewBags
{
    /// <summary>
    /// Shows the new lot as it will be saved (bags, weight, grade, certification, place); Confirm
    /// saves it and opens the success screen, which prints its label.
    /// </summary>
    public class ConfirmScannedNewBagsFragment : global::Android.Support.V4.App.Fragment, IView
    {
        Context context;
        global::Android.App.Activity containerActivity;
        IUserActionListener presenter;
        ProgressDialog mDialogLoading;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Kept for the dialogs and resource strings used by ShowFailure and ShowProgress.
            context = Activity;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            // Kept for the casts to LandingPageActivity, so this fragment must be hosted by that
            // activity or those casts throw.
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.confirm_scanned_new_bags, container, false);
            // A new presenter is made each time the view is created.
            presenter = new ConfirmScannedNewBagsPresenter(this);
            LandingPageActivity activity = (LandingPageActivity)containerActivity;
            SaveWHLotDTO lot = activity.GetWhLotDTO();
            view.FindViewById<TextView>(Resource.Id.no_of_bags).Text = lot.numberOfBags.ToString();
            // The weight is shown as the number with a Kg suffix, e.g. 42.5 Kg.
            view.FindViewById<TextView>(Resource.Id.bags_text).Text = lot.grossWeight + " Kg";
            view.FindViewById<TextView>(Resource.Id.gradeName).Text = activity.GetGradeName();
            view.FindViewById<TextView>(Resource.Id.certificationName).Text = activity.GetCertificationTypeName();
            view.FindViewById<TextView>(Resource.Id.warehouseAreaName).Text = activity.GetWarehouseAreaName();
            view.FindViewById<TextView>(Resource.Id.zoneName).Text = lot.warehouseLocationZone;
            view.FindViewById<TextView>(Resource.Id.rowNumber).Text = lot.warehouseLocationRow.ToString();
            view.FindViewById<Button>(Resource.Id.confirmButton).Click += delegate
            {
                // The lot is fetched again when Confirm is tapped rather than reusing the one
                // shown, so whatever the activity holds at that moment is what gets saved.
                presenter.saveWHLot(activity.GetWhLotDTO());
            };
            return view;
        }

        /// <summary>
        /// The success screen reads the saved lot ("LOT", as JSON) and its id ("LOTID") from its
        /// arguments for the label.
        /// </summary>
        public void ShowWHLotSuccess(String LOTID)
        {
            global::Android.Support.V4.App.Fragment fragment = new SaveWHLotSuccessFragment(LOTID);
            Bundle bundle = new Bundle();
            // The lot is serialized to JSON from the activity at the moment of success, after the
            // presenter has set its warehouse and stage ids.
            bundle.PutString("LOT", JsonConvert.SerializeObject(((LandingPageActivity)containerActivity).GetWhLotDTO()));
            bundle.PutString("LOTID", LOTID);
            fragment.Arguments = bundle;
            global::Android.Support.V4.App.FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.content_frame, fragment);
            transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
            ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
            // Back returns to this confirm screen.
            transaction.AddToBackStack(null);
            transaction.Commit();
        }

        public void ShowWHLotError(Error error)
        {
            ShowFailure(error.message);
        }

        public void ShowWHLotException(Exception exception)
        {
            ShowFailure(exception.Message);
        }

        void ShowFailure(string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(context.Resources.GetString(Resource.String.confirm_failed_title));
            alert.SetMessage(message);
            // The OK button has no handler of its own; pressing it simply closes the dialog.
            alert.SetPositiveButton(context.Resources.GetString(Resource.String.alert_ok), (sender, args) =>
            {
            });
            alert.Create().Show();
        }

        public void ShowProgress(bool v)
        {
            if (v && mDialogLoading == null)
            {
                // The dialog cannot be cancelled, so it stays up until the save callback calls
                // ShowProgress(false).
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.saving_details), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                // Cleared so that the next call with true builds a fresh dialog.
                mDialogLoading = null;
            }
        }
    }
}
