/*
 * Two independent loads start in OnCreate. The lot comes either from the "LOT" extra or from a
 * fetch by id, and LotFetched stores it and enables Save. The parameter list comes from the
 * presenter and fills the adapter. Save hands the held lot to the presenter, which reads the typed
 * values back through getQualityParametersfromRecyclerView and reports through ShowWHLotSuccess,
 * ShowWHLotError or ShowWHLotException.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Quality.Quality;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl;
using GarmeRo.Utils;
using Newtonsoft.Json;

namespace GarmeRo.Android.Views.Quality.QualityParametersDetails
{
    /// <summary>
    /// The quality parameters of one lot ("LOT_ID"): the values typed in the list are saved with
    /// the lot. The bag screen hands on the lot with its edited bags ("LOT", as JSON); a scanned QR
    /// code gives only the lot id, so the lot is then fetched as it is stored.
    /// </summary>
    [Activity(Label = "VEGA")]
    public class QualityParametersActivity : Activity, IView
    {
        private QualityParametersPresenter presenter;
        private QualityParameterRecyclerAdapter adapter;
        /// <summary>
        /// Null until LotFetched runs and again if the fetch fails; Save stays disabled while it is
        /// null.
        /// </summary>
        private WHLotLatestStatusDTO wHLotLatestStatusDTO;
        private TextView lotId;
        private RecyclerView parameterList;
        private Button btnSave;
        private ProgressDialog mDialogLoading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.QualityParametersLayout);
            lotId = FindViewById<TextView>(Resource.Id.lotId);
            parameterList = FindViewById<RecyclerView>(Resource.Id.parameterList);
            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            parameterList.SetLayoutManager(new LinearLayoutManager(this));
            // Besides being displayed, this text is the id used to fetch the lot when no "LOT"
            // extra came.
            lotId.Text = Intent.GetStringExtra("LOT_ID");
            presenter = new QualityParametersPresenter(this);
            // The lambda reads the field when clicked, so it sends whatever lot LotFetched stored
            // last, not the value at subscription time.
            btnSave.Click += (sender, e) => presenter.saveWHLot(wHLotLatestStatusDTO);
            string lot = Intent.GetStringExtra("LOT");
            if (lot != null)
            {
                // The extra goes through the same callback with no error, so both sources share
                // the Save enabling and error handling.
                LotFetched(JsonConvert.DeserializeObject<WHLotLatestStatusDTO>(lot), null);
            }
            else
            {
                new WHLotLatestStatus().GetWHLotLatestStatus(UserUtils.UserDetails().warehouseId.Value, lotId.Text, LotFetched);
            }
            // The parameter request does not wait for the lot; the two finish in either order.
            presenter.setTypeOfParameters();
        }

        private void LotFetched(WHLotLatestStatusDTO wHLotLatestStatusDTO, object error)
        {
            this.wHLotLatestStatusDTO = wHLotLatestStatusDTO;
            // A failed fetch leaves Save disabled, so the button never passes a null lot to the
            // presenter.
            btnSave.Enabled = wHLotLatestStatusDTO != null;
            // An exception from the request is checked first; any other non-null error is cast to
            // the server's Error.
            if (error is Exception exception)
            {
                ShowWHLotException(exception);
            }
            else if (error != null)
            {
                ShowWHLotError((GarmeRo.Models.Error)error);
            }
        }

        public void getEditDetailsRecyclerView(List<WHQualityParameterDTO> QualityParameters, bool IsRemarksPresent)
        {
            // The adapter is given the RecyclerView itself as well as the parameters.
            adapter = new QualityParameterRecyclerAdapter(this, QualityParameters, parameterList);
            parameterList.SetAdapter(adapter);
        }

        public List<WHQualityParameterDTO> getQualityParametersfromRecyclerView()
        {
            // Valid only after getEditDetailsRecyclerView has set the adapter; the returned values
            // are what the user typed into the rows.
            return adapter.getData();
        }

        /// <summary>
        /// OK goes back to the lots waiting for quality, closing the screens opened on the way.
        /// </summary>
        public void ShowWHLotSuccess(string LOTID)
        {
            AlertDialog dialog = new AlertDialog.Builder(this).Create();
            dialog.SetTitle(Resources.GetString(Resource.String.confirm_success_title));
            dialog.SetMessage(LOTID);
            dialog.SetButton(Resources.GetString(Resource.String.alert_ok), (s, ev) =>
            {
                // With ClearTop and the standard launch mode, the receipt screen already in the
                // task is brought back, and the screens above it are finished.
                StartActivity(new Intent(this, typeof(WarehouseReceiptActivity)).AddFlags(ActivityFlags.ClearTop));
                Finish();
            });
            dialog.Show();
        }

        public void ShowWHLotError(GarmeRo.Models.Error error)
        {
            // Server errors and exceptions both end in the same failure dialog, differing only in
            // where the message comes from.
            ShowFailure(error.message);
        }

        public void ShowWHLotException(Exception exception)
        {
            ShowFailure(exception.Message);
        }

        private void ShowFailure(string message)
        {
            AlertDialog dialog = new AlertDialog.Builder(this).Create();
            dialog.SetTitle(Resources.GetString(Resource.String.confirm_failed_title));
            dialog.SetMessage(message);
            // OK only closes the dialog, so the user stays on this screen and can try Save again.
            dialog.SetButton(Resources.GetString(Resource.String.alert_ok), (s, ev) => dialog.Cancel());
            dialog.Show();
        }

        public void ShowProgress(bool v)
        {
            // Same guard as the other screens: one dialog at most, and hiding with none open does
            // nothing.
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
