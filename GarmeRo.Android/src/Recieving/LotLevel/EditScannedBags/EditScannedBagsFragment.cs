/*
 * Lists the bags of the new lot held by the landing activity and forwards pencil and bin taps to
 * the presenter. The state of each row lives in two static lists that the presenter reads and
 * changes by position. Those lists must therefore keep the same length and order as the bag list.
 * After each change the presenter calls bagDetailsRecyclerView, which reads the lot totals from
 * the activity and rebinds the list.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBagLotInfo;
using GarmeRo.Models;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBags
{
    /// <summary>
    /// The bags weighed so far for the new lot. A bag's pencil makes its weight editable (shown
    /// red); tapped again it saves the typed weight and opens the bag's lot details. The bin
    /// removes the bag. The lot's totals follow every change.
    /// </summary>
    public class EditScannedBagsFragment : global::Android.Support.V4.App.Fragment, IView, IImageViewListener2
    {
        /// <summary>
        /// One entry per listed bag: 1 while its weight is being edited, and 1 once its weight
        /// was changed.
        /// </summary>
        public static List<int> imageClickCounter2 = new List<int>();
        /// <summary>
        /// Sized and trimmed together with imageClickCounter2, so position i in both lists always
        /// refers to the same bag.
        /// </summary>
        public static List<int> hasChanged2 = new List<int>();

        Context context;
        global::Android.App.Activity containerActivity;
        IUserActionsListener presenter;
        TextView noOfBags;
        TextView totalWeight;
        RecyclerView bagList;
        ProgressDialog mDialogLoading;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.edit_scanned_bags, container, false);
            presenter = new EditScannedBagsPresenter(this);
            noOfBags = view.FindViewById<TextView>(Resource.Id.no_of_bags);
            totalWeight = view.FindViewById<TextView>(Resource.Id.bags_text);
            bagList = view.FindViewById<RecyclerView>(Resource.Id.bagList);
            bagList.SetLayoutManager(new LinearLayoutManager(context));
            // The bags come from the first bag type summary of the activity's lot.
            List<WhLotProcessingBagDataDTO> bags = GetLot().whLotProcessingBagTypeSummaryDTOs[0].whLotProcessingBagDataDTOs;
            // new int[n] gives n zeros, so every row starts closed. When the view is rebuilt, for
            // example on return from the lot details screen, any open edit is lost.
            imageClickCounter2 = new List<int>(new int[bags.Count]);
            hasChanged2 = new List<int>(new int[bags.Count]);
            bagDetailsRecyclerView(bags);
            return view;
        }

        SaveWHLotDTO GetLot()
        {
            return ((LandingPageActivity)containerActivity).GetWhLotDTO();
        }

        public void bagDetailsRecyclerView(List<WhLotProcessingBagDataDTO> bagDetails)
        {
            // The count and weight come from the lot, which the presenter updates, not from the
            // list passed in.
            noOfBags.Text = GetLot().numberOfBags.ToString();
            totalWeight.Text = GetLot().grossWeight + " Kg";
            // A new adapter is set on every refresh rather than notifying the old one.
            bagList.SetAdapter(new RecievingEditRecyclerAdapter(this, bagDetails, this));
        }

        public void onEditBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editBagWeight, ImageView mPencil)
        {
            // Read before the presenter runs, because an accepted save resets the counter to 0.
            // For example, with the counter at 1 and 12.5 typed, saving is true and the counter
            // becomes 0, so navigation follows. If 0 is typed, the weight is refused, the counter
            // stays 1 and nothing opens.
            bool saving = imageClickCounter2[position] == 1;
            WhLotProcessingBagDataDTO bag = bagDetails[position];
            // The old weight is read before the presenter overwrites it; the presenter uses it to
            // shift the totals by the difference. A bag with no gross weight makes .Value throw.
            presenter.setEditClickFunctionality(position, bagDetails, editBagWeight, bag.grossWeight.Value, context, mPencil);
            // The tap that saves a weight goes on to the lot details of that bag.
            if (saving && imageClickCounter2[position] == 0)
            {
                global::Android.Support.V4.App.Fragment fragment = new EditScannedLotFragment();
                Bundle bundle = new Bundle();
                // bag is the same object the presenter just updated, so the new weight is sent.
                // The array holds the display id first, then the weight.
                bundle.PutStringArray("bagDetails", new string[] { bag.bagDisplayId, bag.grossWeight.ToString() });
                fragment.Arguments = bundle;
                global::Android.Support.V4.App.FragmentTransaction transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.content_frame, fragment);
                transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
        }

        public void onDeleteBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editedBagWeight, ImageView mDustbin)
        {
            // The presenter removes the bag from the lot's own bag list, so position must index
            // that list, which is also the one shown.
            presenter.setDeleteClickFunctionality(position, GetLot());
        }

        public global::Android.App.Activity GetContainerActivity()
        {
            // Lets the presenter reach the lot held by the landing activity.
            return containerActivity;
        }

        public void showSnackBarForError(ImageView mPencil)
        {
            // Anchored to the tapped pencil; the empty action only offers a dismiss button.
            Snackbar.Make(mPencil, context.Resources.GetString(Resource.String.invalid_bag_weight), Snackbar.LengthShort)
                .SetAction(context.Resources.GetString(Resource.String.dismiss), (v) =>
                {
                })
                .Show();
        }

        public void ShowProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                // The dialog cannot be cancelled, so it stays up until a call with false.
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.progressLoader), true);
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
