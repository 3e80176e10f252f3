/*
 * Home screen of the LBA warehouse flow. Its button puts the lot-selection screen into the
 * activity's content frame.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH.SelectLBALot;
using Fragment = Android.Support.V4.App.Fragment;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_HOME
{
    /// <summary>
    /// Home of the LBA warehouse: dispatching a lot starts here with the choice of the lot.
    /// </summary>
    public class LbaWhHomeFragment : Fragment, IView
    {
        private ProgressDialog mDialogLoading;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.lba_wh_home, container, false);

            view.FindViewById<Button>(Resource.Id.dispatchLotButton).Click += (s, e) =>
            {
                // Added to the back stack so that Back from lot selection returns to this home
                // screen.
                var ft = FragmentManager.BeginTransaction();
                ft.Replace(Resource.Id.content_frame_lba_wh, new SelectLBALotFragment());
                ft.AddToBackStack(null);
                ft.Commit();
            };

            return view;
        }

        /// <summary>
        /// Builds the dialog from the host Activity, since this fragment keeps no context field. A
        /// true call with no dialog shows one; any other call dismisses a shown dialog.
        /// </summary>
        public void ShowProgress(bool v)
        {
            if (v && mDialogLoading == null)
            {
                // Not cancelable, so Back cannot close it.
                mDialogLoading = ProgressDialog.Show(Activity, "", Activity.Resources.GetString(Resource.String.loading), true);
                mDialogLoading.SetCancelable(false);
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }
    }
}
