/*
 * Fills a spinner with the quality stages the presenter returns, and each stage selection asks the
 * presenter for that stage's active lots, which replace the list's adapter. Typing in the search
 * box filters whatever adapter is current. Tapping a row asks the presenter for that lot's latest
 * status, and SendDirectToQualityView then opens the bag screen with it.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.LOTSelection.DHScan;
using GarmeRo.Android.Views.Quality.WarehouseQualityBagDetails;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using Newtonsoft.Json;

namespace GarmeRo.Android.Views.Quality.Quality
{
    /// <summary>
    /// Home of quality users: the lots of a processing stage waiting for quality, searchable by
    /// lot id.
    /// </summary>
    [Activity(Label = "VEGA")]
    public class WarehouseReceiptActivity : Activity, IView, IRowClickListener
    {
        private WarehouseReceiptPresenter presenter;
        /// <summary>
        /// Null until the first lot list arrives; it is replaced whenever a new stage's lots load.
        /// </summary>
        private QualityLotRecyclerAdapter adapter;
        private RecyclerView lotList;
        private Spinner stageSpinner;
        private SearchView searchLot;
        private ProgressDialog mDialogLoading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WarehouseReceiptLayout);
            lotList = FindViewById<RecyclerView>(Resource.Id.lotList);
            stageSpinner = FindViewById<Spinner>(Resource.Id.stageSpinner);
            searchLot = FindViewById<SearchView>(Resource.Id.searchLot);
            lotList.SetLayoutManager(new LinearLayoutManager(this));
            // The QR icon opens the scan screen, as an alternative to picking a lot from the list.
            FindViewById<ImageView>(Resource.Id.qrImage).Click += (sender, e) => StartActivity(typeof(DHScanActivity));
            searchLot.QueryTextChange += (sender, e) =>
            {
                // Text typed before any lots have loaded is ignored.
                if (adapter != null)
                {
                    // Only the current adapter is filtered; when a new stage loads, its fresh
                    // adapter starts unfiltered even if the box still holds text.
                    adapter.Filter.InvokeFilter(e.NewText);
                }
            };
            presenter = new WarehouseReceiptPresenter(this);
            presenter.GetProcessingStages();
        }

        public void getDropDown(List<ProcessingStageDTO> menuProcessingStageDTOList)
        {
            stageSpinner.Adapter = new ProcessingStageAdapter(this, menuProcessingStageDTOList);
            // e.Position indexes the same list the spinner adapter was built from, so the stage
            // sent matches the row shown.
            stageSpinner.ItemSelected += (sender, e) => presenter.GetActiveLots(menuProcessingStageDTOList[e.Position].processingStageId);
        }

        public void getRecyclerView(List<ActiveLotDTO> WarehouseReceiptsList)
        {
            // The presenter and this activity go to the adapter, which calls onRowClicked when a
            // row is tapped.
            adapter = new QualityLotRecyclerAdapter(this, WarehouseReceiptsList, presenter, this);
            lotList.SetAdapter(adapter);
        }

        public void onRowClicked()
        {
            // Only the first lot of the adapter's selection is used, so a row click must set that
            // selection before calling here.
            presenter.GetLotStatus(adapter.getSelectedWarehouseLot[0].warehouseLotDisplayId);
        }

        /// <summary>
        /// The lot, with its bags as stored, travels to the bag screen as JSON.
        /// </summary>
        public void SendDirectToQualityView(WHLotLatestStatusDTO wHLotLatestStatusDTO)
        {
            Intent intent = new Intent(this, typeof(WarehouseQualityBagActivity));
            intent.PutExtra("LOT", JsonConvert.SerializeObject(wHLotLatestStatusDTO));
            // Read under the same "LOT" key by WarehouseQualityBagActivity, which deserializes it
            // back to WHLotLatestStatusDTO.
            StartActivity(intent);
        }

        public void ShowProgress(bool v)
        {
            // Guarded like the other screens: repeated shows keep one dialog, and hiding with none
            // open does nothing.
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
