using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Quality.QualityParametersDetails;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;
using Newtonsoft.Json;

namespace GarmeRo.Android.Views.Quality.WarehouseQualityBagDetails
{
    /// <summary>
    /// The bags of the lot chosen for quality: a bag's weight is edited with its pencil (first tap
    /// opens the weight, second tap takes it) and a bag is dropped with its dustbin. The lot, with
    /// its edited bags and totals, goes on to the quality parameters.
    /// </summary>
    [Activity(Label = "VEGA")]
    public class WarehouseQualityBagActivity : Activity, IView, IimageViewListener
    {
        /// <summary>
        /// The row whose pencil was tapped last, and the taps on it so far: 1 while its weight is
        /// being edited, 0 once the weight is taken. QualityBagRecyclerAdapter colours that row by them.
        /// </summary>
        public static int lastClickedPosition = -1;
        public static int imageClickCounter;

        private WarehouseQualityBagPresenter presenter;
        private WHLotLatestStatusDTO wHLotLatestStatusDTO;
        private TextView lotId;
        private TextView bagCount;
        private TextView lotWeight;
        private RecyclerView bagList;
        private ProgressDialog mDialogLoading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WarehouseQualityBagLayout);
            lotId = FindViewById<TextView>(Resource.Id.lotId);
            bagCount = FindViewById<TextView>(Resource.Id.bagCount);
            lotWeight = FindViewById<TextView>(Resource.Id.lotWeight);
            bagList = FindViewById<RecyclerView>(Resource.Id.bagList);
            bagList.SetLayoutManager(new LinearLayoutManager(this));
            lastClickedPosition = -1;
            imageClickCounter = 0;
            wHLotLatestStatusDTO = JsonConvert.DeserializeObject<WHLotLatestStatusDTO>(Intent.GetStringExtra("LOT"));
            lotId.Text = wHLotLatestStatusDTO.warehouseLotDisplayId;
            bagCount.Text = wHLotLatestStatusDTO.noOfBags.ToString();
            lotWeight.Text = wHLotLatestStatusDTO.grossWeight.ToString();
            FindViewById<Button>(Resource.Id.btnProceed).Click += (sender, e) =>
            {
                Intent intent = new Intent(this, typeof(QualityParametersActivity));
                intent.PutExtra("LOT_ID", wHLotLatestStatusDTO.warehouseLotDisplayId);
                intent.PutExtra("LOT", JsonConvert.SerializeObject(wHLotLatestStatusDTO));
                StartActivity(intent);
            };
            presenter = new WarehouseQualityBagPresenter(this, wHLotLatestStatusDTO);
            presenter.getBagDetailsFromSelectedLot();
        }

        public void bagDetailsRecyclerView(List<WhLotProcessingBagDataDTO> bagDetails)
        {
            bagList.SetAdapter(new QualityBagRecyclerAdapter(this, bagDetails, this));
        }

        public void onEditBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editBagWeight, ImageView mPencil)
        {
            presenter.setEditClickFunctionality(position, bagDetails, editBagWeight, lotWeight, this, mPencil);
        }

        public void onDeleteBagsClicked(int position, List<WhLotProcessingBagDataDTO> bagDetails, EditText editedBagWeight, ImageView mDustbin)
        {
            presenter.setDeleteClickFunctionality(position, bagDetails, bagList, bagCount, lotWeight, editedBagWeight, this, mDustbin);
        }

        public void showSnackBarForError(ImageView mPencil)
        {
            Snackbar.Make(mPencil, Resources.GetString(Resource.String.quality_bag_weight_error), Snackbar.LengthShort).Show();
        }

        public void ShowProgress(bool v)
        {
            if (v && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.loading), true);
                mDialogLoading.SetCancelable(false);
            }
            else if (!v && mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }
    }
}
