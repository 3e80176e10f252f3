/*
 * Collects and checks the dispatch details for the lot held by Lba_wh_activity, then moves on to
 * the confirmation screen. On each resume it fills the closed-lot spinner and shows the lot id,
 * destination, current date and time, certification and the lot's gross weight. It also asks the
 * presenter for grades, which come back through PopulateGradeSpinner. Spinner selections write
 * straight into the shared dispatch object and the activity's fields. Proceed checks the weight
 * and warns when it is above the lot's gross weight or is zero; otherwise it stores the weight,
 * lot id and truck number and replaces this fragment with DranorioDispatchConfirmFragment.
 * Confirming either warning also marks the lot closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.ConfirmDispatchDetails;
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.Master;
using GarmeRo.Utils;
using Android.Support.V4.App;
using Fragment = Android.Support.V4.App.Fragment;

namespace GarmeRo.Android.Views.LBA_WH.LBA_WH_DISPATCH_DRANORIO.EnterDispatchDetails
{
    /// <summary>
    /// Acts as the IView of DranorioDispatchEnterDetailsPresenter. The shared lot objects are
    /// changed in place and written back to the container activity before navigating on.
    /// </summary>
    public class DranorioDispatchEnterDetailsFragment : Fragment, IView
    {
        private Context context;
        private Activity containerActivity;
        private IUserActionsListener presenter;
        private Typeface boldTypeface, normalTypeface, lightTypeFace;


        TextView lotSelectedID;
        TextView destination;
        TextView dateDispatched;
        TextView timeDispatched;
        TextView certificationType;
        EditText weight;
        EditText TruckNo;
        Spinner gradeName;
        Spinner closeLot;
        Button proceedDispatch;
        /// <summary>
        /// lbaDispatchDto collects what the user enters; activeReceiveLotsDto supplies the lot's
        /// recorded values and also receives the chosen grade id.
        /// </summary>
        LbaDispatchLot lbaDispatchDto;
        ActiveReceiveLots activeReceiveLotsDto;

        GradeListAdapter gradeListAdapter;
        LbaIsClosedAdapter lbaIsClosedAdapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            context = Activity;
            boldTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Bold.ttf");
            normalTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
            lightTypeFace = Typeface.CreateFromAsset(context.Assets, "Montserrat-Light.ttf");

            // OnAttach has already set containerActivity. The presenter is built here because it
            // needs this view for its callback.
            lbaDispatchDto = ((Lba_wh_activity)containerActivity).GetLbaDispatchLot();
            activeReceiveLotsDto = ((Lba_wh_activity)containerActivity).GetActiveReceiveLots();
            presenter = new DranorioDispatchEnterDetailsPresenter(this);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);

            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.LBA_WH_DISPATCH_DRANORIO_ENTER_DISPATCH_DETAILS_FRAGMENT, container, false);

            FindViews(view);
            HandleEvents();

            return view;
        }

        /// <summary>
        /// Runs on every resume, so the date, the time and the weight field are refreshed each time
        /// the screen comes back into view.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            PopulateCloseLotSpinner();
            populateDispatchDetails();
            presenter.GetGradeDropdown();
        }

        private void populateDispatchDetails()
        {
            lotSelectedID.Text = activeReceiveLotsDto.warehouseLotDisplayId;
            destination.Text = lbaDispatchDto.destination;

            // The format gives the date, a literal '-', then the 12-hour time. Splitting at '-'
            // puts the date in [0] and the time in [1], to which AM or PM is added using the
            // invariant culture. Both values are also stored on the activity as currentDate and
            // currentTime.
            var dateAndTime = System.DateTime.Now.ToString("dd MMMM yyyy-hh:mm");

            string[] date_time = null;
            if (dateAndTime.Contains('-'))
            {
                date_time = dateAndTime.Split('-');
            }

            else
            {
                date_time = dateAndTime.Split('/');
            }


            dateDispatched.Text = date_time[0];
            timeDispatched.Text = date_time[1] + System.DateTime.Now.ToString(" tt", System.Globalization.CultureInfo.InvariantCulture);


            ((Lba_wh_activity)containerActivity).currentDate = dateDispatched.Text;
            ((Lba_wh_activity)containerActivity).currentTime = timeDispatched.Text;

            certificationType.Text = activeReceiveLotsDto.certificationName;          
            // The weight starts at the lot's full gross weight; the Proceed check compares the
            // edited value against it.
            weight.Text = activeReceiveLotsDto.grossWeight.ToString();

        }

        private void HandleEvents()
        {
            proceedDispatch.Click += (s, e) =>
            {
                if (ValidateWeight())
                {
                    if (activeReceiveLotsDto.grossWeight < Convert.ToDouble(weight.Text))
                    {
                        WeightMoreAlertDialog();
                        return;
                    }

                    else if(Convert.ToDouble(weight.Text) == 0)
                    {
                        ZeroWeightDialog();
                        return;
                    }


                    else
                    {
                        // On this path isClosedLot keeps the spinner's value; both warning dialogs
                        // set it to true instead.
                        lbaDispatchDto.warehouseLotDisplayId = lotSelectedID.Text;
                        lbaDispatchDto.grossWeight = Convert.ToDouble(weight.Text);
                        lbaDispatchDto.truckNumber = TruckNo.Text;

                        ((Lba_wh_activity)containerActivity).SetLbaDispatchLot(lbaDispatchDto);

                        // AddToBackStack lets Back return here from the confirmation screen.
                        var ft = FragmentManager.BeginTransaction();
                        global::Android.Support.V4.App.Fragment fragment = new DranorioDispatchConfirmFragment();
                        ft.Replace(Resource.Id.content_frame_lba_wh, fragment);
                        ft.AddToBackStack(null);
                        ft.Commit();
                    }
                }

                else
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.DranorioDispatchEnterDetailsMessage), ToastLength.Long).Show();
                }
            };
        }

        /// <summary>
        /// Confirming a zero weight follows the same steps as the normal Proceed path, but first
        /// marks the lot as closed.
        /// </summary>
        private void ZeroWeightDialog()
        {
            AlertDialog alert = new AlertDialog.Builder(context).Create();
            alert.SetTitle(context.Resources.GetString(Resource.String.AlertCaption));
            string message = "";
            message = message + context.Resources.GetString(Resource.String.You_Are_Dispatching) + weight.Text + " kg" +"\n";
            message = message + context.Resources.GetString(Resource.String.AreYouSure);


            alert.SetMessage(message);

            alert.SetButton(context.Resources.GetString(Resource.String.AlertCaption), (c, ev) =>
            {
                lbaDispatchDto.isClosedLot = true;
                lbaDispatchDto.warehouseLotDisplayId = lotSelectedID.Text;
                lbaDispatchDto.grossWeight = Convert.ToDouble(weight.Text);
                lbaDispatchDto.truckNumber = TruckNo.Text;
                ((Lba_wh_activity)containerActivity).SetLbaDispatchLot(lbaDispatchDto);


                var ft = FragmentManager.BeginTransaction();
                global::Android.Support.V4.App.Fragment fragment = new DranorioDispatchConfirmFragment();
                ft.Replace(Resource.Id.content_frame_lba_wh, fragment);
                ft.AddToBackStack(null);
                ft.Commit();
                alert.Cancel();
            });

            alert.SetButton2(context.Resources.GetString(Resource.String.Cancel), (c, ev) =>
            {
                alert.Cancel();
            });

            alert.Show();
        }

        private bool ValidateWeight()
        {
            try
            {
                double lotWeightEntered = Double.Parse(weight.Text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void FindViews(View view)
        {
            lotSelectedID = view.FindViewById<TextView>(Resource.Id.tv_lot_id_number);
            destination = view.FindViewById<TextView>(Resource.Id.tv_name_and_initial);
            dateDispatched = view.FindViewById<TextView>(Resource.Id.tv_dispatch_date);
            timeDispatched = view.FindViewById<TextView>(Resource.Id.tv_dispatch_time);
            certificationType = view.FindViewById<TextView>(Resource.Id.tv_certification_type);
            gradeName = view.FindViewById<Spinner>(Resource.Id.grade_spinner);
            weight = view.FindViewById<EditText>(Resource.Id.tv_lot_weight);
            closeLot = view.FindViewById<Spinner>(Resource.Id.is_closed_spinner);
            TruckNo = view.FindViewById<EditText>(Resource.Id.truck_number_field);
            proceedDispatch = view.FindViewById<Button>(Resource.Id.btn_proceed);
        }

        /// <summary>
        /// A null or empty list is ignored and the spinner gets no adapter. The first selection is
        /// the grade whose id matches the lot's current grade; when none matches, FindIndex returns
        /// -1 and that value is passed to SetSelection as it is.
        /// </summary>
        public void PopulateGradeSpinner(List<CropProduceStage> cropProduceStageList)
        {
            if (cropProduceStageList != null && cropProduceStageList.Count > 0)
            {
                gradeListAdapter = new GradeListAdapter(context, cropProduceStageList);
                gradeName.Adapter = gradeListAdapter;
                gradeName.SetSelection(cropProduceStageList.FindIndex(x => x.cropProduceStageId
                                             == activeReceiveLotsDto.cropProduceStageId)
                                       );

                // Each selection stores the grade id in the presenter and in both shared lot
                // objects. It also stores the grade name in the activity's gradeValue, which the
                // printing screen puts on the label.
                gradeName.ItemSelected += (sender, args) =>
                {
                    presenter.gradeSelected = gradeListAdapter.GetList()[args.Position].cropProduceStageId;

                    try
                    {
                        lbaDispatchDto.cropProduceStageId = activeReceiveLotsDto.cropProduceStageId = gradeListAdapter.GetList()[args.Position].cropProduceStageId;
                        ((Lba_wh_activity)containerActivity).gradeValue = gradeListAdapter.GetList()[args.Position].cropProduceStageName;
                    }
                    catch (Exception)
                    {

                    }
                };
            }
        }

        /// <summary>
        /// The closed flag follows the text of the chosen entry: only an entry equal to "YES" sets
        /// it to true.
        /// </summary>
        public void PopulateCloseLotSpinner()
        {
            lbaIsClosedAdapter = new LbaIsClosedAdapter(context);
            closeLot.Adapter = lbaIsClosedAdapter;
            closeLot.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
            {
                try
                {
                    lbaDispatchDto.isClosedLot = (lbaIsClosedAdapter.GetList()[args.Position].Equals("YES")) ? true : false;
                }
                catch (Exception)
                {

                }
            };
            closeLot.SetSelection(0);
        }

        /// <summary>
        /// Shown when the entered weight is above the lot's gross weight, and the message includes
        /// both values. Confirming proceeds the same way as ZeroWeightDialog, which also marks the
        /// lot as closed.
        /// </summary>
        public void WeightMoreAlertDialog()
        {
            AlertDialog alert = new AlertDialog.Builder(context).Create();
            alert.SetTitle(context.Resources.GetString(Resource.String.ErrorCaption));
            string message = "";
            message = context.Resources.GetString(Resource.String.DRANORIO_WH_WAREHOUSE_WEIGHT_MESSAGE1) + activeReceiveLotsDto.grossWeight + "\n";
            message = message + context.Resources.GetString(Resource.String.You_Are_Dispatching) + weight.Text + "\n";
            message = message + context.Resources.GetString(Resource.String.AreYouSure);


            alert.SetMessage(message);

            alert.SetButton(context.Resources.GetString(Resource.String.AlertCaption), (c, ev) =>
            {
                lbaDispatchDto.isClosedLot = true;
                lbaDispatchDto.warehouseLotDisplayId = lotSelectedID.Text;
                lbaDispatchDto.grossWeight = Convert.ToDouble(weight.Text);
                lbaDispatchDto.truckNumber = TruckNo.Text;
                ((Lba_wh_activity)containerActivity).SetLbaDispatchLot(lbaDispatchDto);


                var ft = FragmentManager.BeginTransaction();
                global::Android.Support.V4.App.Fragment fragment = new DranorioDispatchConfirmFragment();
                ft.Replace(Resource.Id.content_frame_lba_wh, fragment);
                ft.AddToBackStack(null);
                ft.Commit();
                alert.Cancel();
            });

            alert.SetButton2(context.Resources.GetString(Resource.String.Cancel), (c, ev) =>
            {
                alert.Cancel();
            });

            alert.Show();
        }
    }

    /// <summary>
    /// Keeps the selected grade id and passes the cached grade list back to the view, without
    /// filtering it.
    /// </summary>
    class DranorioDispatchEnterDetailsPresenter : IUserActionsListener
    {
        /// <summary>
        /// Set by the fragment's grade spinner handler.
        /// </summary>
        public int gradeSelected { get; set; }

        private IView view;

        public DranorioDispatchEnterDetailsPresenter(IView view)
        {
            this.view = view;
        }

        public void GetGradeDropdown()
        {
            // Requires CacheData() to return at least one entry. Its cropProduceStageDTO list may
            // be null or empty, and PopulateGradeSpinner then does nothing.
            view.PopulateGradeSpinner(UserUtils.CacheData()[0].cropProduceStageDTO);
        }
    }
}
