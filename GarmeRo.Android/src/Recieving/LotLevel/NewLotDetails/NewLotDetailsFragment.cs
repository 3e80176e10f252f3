/*
 * Collects the details of a new warehouse lot: received date, lot source, certification, grade,
 * warehouse area, zone, row, an optional existing lot to assign to, and, when the lot source
 * toggle is on, a source warehouse, an MTN and skip options. OnCreateView finds the views, wires
 * the handlers, then asks the presenter for dropdown data. The presenter answers by calling the
 * public Populate methods, which bind adapters and attach ItemSelected handlers. Each selection is
 * written straight into the lot DTO held by the host LandingPageActivity, and some are also kept
 * on the presenter. The start weighing button checks the MTN, copies the skip flags and, in
 * lot-level mode, swaps in ScanNewBagsFragment.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Recieving.LotLevel.ScanNewBags;
using GarmeRo.Models.Master;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Recieving.LotLevel.NewLotDetails
{
	/// <summary>
	/// Implements IView so the presenter built in OnCreateView can call back into the Populate,
	/// empty and showProgress methods.
	/// </summary>
	class NewLotDetailsFragment : global::Android.Support.V4.App.Fragment , IView
    {

        /// <summary>
        /// Set in OnCreate to the host activity; used for adapters, toasts, string resources and
        /// font assets.
        /// </summary>
        Context context;
        /// <summary>
        /// Created in OnCreateView; besides loading data it holds the selected certification,
        /// grade, area, warehouse and MTN values that handlers read later.
        /// </summary>
        IUserActionListener presenter;
        Button start_weighing;
        Spinner certifications;
        Spinner grades;
        Spinner warehouseAreas;
        Spinner warehouses;
        Spinner rows;
        Spinner zones;
        Spinner mtns;
        TextView warehouseIdLabel;
        TextView recievedlabel;
        TextView recievedDatelabel;
        TextView enterDetailsLabel;
        ToggleButton lotSource;
        TextView assignLotName;
        ImageView editMTN;
        private EditText mtn_Edit;
        CheckBox assignToLot;
        Spinner assignToLotManuallySpinner;
        RelativeLayout cherryLayout;
        ProgressDialog mDialogLoading;
        LinearLayout lt_source_warehouse;
        LinearLayout lt_mtn_id;
        RelativeLayout lt_bypass;
        /// <summary>
        /// Mirror the two bypass checkboxes; they reach the DTO only when start weighing is pressed
        /// with the lot source toggle on.
        /// </summary>
        bool isQualitySkipped = false;
        bool isProcurementSkipped = false;
        CheckBox cbxQuality;
        CheckBox cbxProcurement;

        /// <summary>
        /// Read from the host activity in OnCreateView; MoveToStartWeighing navigates only when it
        /// is true.
        /// </summary>
        bool isLotLevel;

        /// <summary>
        /// Kept as fields so each ItemSelected handler can map the spinner position back to the DTO
        /// in the list it was built from.
        /// </summary>
        CertificationsListAdapter certificationsListAdapter;
        GradeListAdapter gradeListAdapter;
        WarehouseAreaListAdapter warehouseAreaListAdapter;
        ZoneListAdapter zoneListAdapter;
        RowListAdapter rowListAdapter;
        WarehouseListAdapter warehouseListAdapter;
        MTNListAdapter mtnListAdapter;


        /// <summary>
        /// Set in OnAttach and cast to LandingPageActivity everywhere, so the fragment only works
        /// when hosted by that activity.
        /// </summary>
        global::Android.App.Activity containerActivity;

        Typeface boldTypeface;
        Typeface normalTypeface;
        AssignableLotListAdapter assignableLotListAdapter;
        /// <summary>
        /// Last non-empty assignable lot list the presenter delivered, so re-checking the assign
        /// box can rebuild the spinner without another request; it stays null until such a list
        /// arrives.
        /// </summary>
        private List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Activity is already attached at this point, so it can serve as the context for the
            // rest of the fragment's life.
            this.context = this.Activity;

            // Font files are read from the app's assets by name; a missing file would fail here
            // during creation.
            boldTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Bold.ttf");
            normalTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
        }

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            global::Android.Views.View view = inflater.Inflate(Resource.Layout.new_lot_details, container, false);
            // Relies on OnAttach having stored the host activity, which happens before
            // OnCreateView in the fragment lifecycle.
            isLotLevel = ((LandingPageActivity)containerActivity).isLotLevel;
            Log.Debug("Is Lot Level", isLotLevel.ToString());
            // The presenter must exist before HandleEvents, and FindView must run before it too,
            // because the handlers subscribe to the view fields and call the presenter.
            presenter = new NewLotDetailsPresenter(this);
            FindView(view);
            HandleEvents();

            // Stays hidden until the grade handler sees a grade named "Cherry".
            cherryLayout.Visibility = ViewStates.Gone;

            // Each request answers through the matching Populate method; the warehouse and MTN
            // lists are requested only when the lot source toggle is turned on.
            presenter.GetAssignableLotDropdown(2, 17);
            presenter.GetCertificateDropdown();
            presenter.GetGradeDropdown();
            presenter.GetWarehouseAreaDropdown();
            presenter.GetRowDropdown();
            presenter.GetZoneDropdown();
            // Runs after the handlers are wired, so the toggle's default state and the DTO's
            // receiving type agree from the start.
            PopulateData();
            
            return view;
        }

        private void PopulateData()
        {
            // Shows the current day as two-digit day, two-digit month and four-digit year
            // separated by dashes.
            recievedDatelabel.Text = DateTime.Today.ToString("dd-MM-yyyy");

            lotSource.Checked = false;
            ((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId = 2;
        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);
            // Stored for the casts to LandingPageActivity used throughout the fragment.
            containerActivity = activity;
        }

        private void HandleEvents()
        {
            // With the lot source on, an MTN is required: typed text replaces the spinner choice
            // when the text box is visible, and the DTO gets the MTN joined to the warehouse name,
            // so "M1" from warehouse "North" becomes "M1-North". An empty MTN shows a toast and
            // stays on this screen. With the source off, MTN and skip flags are not written and
            // navigation happens directly.
            start_weighing.Click += delegate
            {
                if (lotSource.Checked)
                {
                    if (mtn_Edit.Visibility == ViewStates.Visible)
                        presenter.MTNSelected = mtn_Edit.Text;
                    if (!string.IsNullOrEmpty(presenter.MTNSelected))
                    {
                        var mtnDisplayId = presenter.MTNSelected + "-" + presenter.WarehouseNameSelected;
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().mtnId = mtnDisplayId;
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().isQualitySkipped = isQualitySkipped;
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().isProcurementSkipped = isProcurementSkipped;
                        MoveToStartWeighing();
                    }
                    else 
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.title_empty_mtn), ToastLength.Short).Show();
                }
                else
                {
                    MoveToStartWeighing();
                }
            };

            lotSource.CheckedChange += RespondToLotSourceToggle;

            // Checking the box rebuilds the lot spinner from the cached list; unchecking replaces
            // it with one blank item.
            assignToLot.CheckedChange += (_sender, _args) =>
            {
                if (assignToLot.Checked)
                    PopulateAssignableLotSpinner(newWHLotDisplayIDDTOList);
                else
                    populateEmptySpinner();
            };

            // Switches between typing an MTN and picking one from the spinner.
            editMTN.Click += EditMTN_Click;

            // The flag simply tracks the checkbox; nothing else is done until start weighing is
            // pressed.
            cbxQuality.CheckedChange += (_sender, _args) =>
            {
                if (cbxQuality.Checked)
                {
                    isQualitySkipped = true;
                }
                else
                {
                    isQualitySkipped = false;
                }
            };

            cbxProcurement.CheckedChange += (_sender, _args) =>
            {
                if (cbxProcurement.Checked)
                {
                    isProcurementSkipped = true;
                }
                else
                {
                    isProcurementSkipped = false;
                }
            };
        }

        /// <summary>
        /// Only lot-level mode opens the bag scanning screen; otherwise the click has no visible
        /// effect.
        /// </summary>
        private void MoveToStartWeighing()
        {
            if (isLotLevel)
            {
                global::Android.Support.V4.App.Fragment fragment = new ScanNewBagsFragment();
                global::Android.Support.V4.App.FragmentTransaction transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.content_frame, fragment);
                transaction.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentOpen);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(fragment);
                // Adding to the back stack lets Back return to these lot details.
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
        }

        private void EditMTN_Click(object sender, EventArgs e)
        {
            // After each click exactly one of the text box and the spinner is visible, and the
            // start weighing handler uses that to choose where the MTN comes from.
            if (mtn_Edit.Visibility == ViewStates.Gone)
            {
                mtn_Edit.Visibility = ViewStates.Visible;
                mtns.Visibility = ViewStates.Gone;
            }
            else
            {
                mtn_Edit.Visibility = ViewStates.Gone;
                mtns.Visibility = ViewStates.Visible;
            }

        }

        /// <summary>
        /// On sets receiving type 1, shows the source warehouse, MTN and bypass sections and
        /// requests warehouses, whose selection then requests MTNs. Off sets type 2 and hides those
        /// sections. Both branches then re-enable the certification and grade spinners, copy the
        /// presenter's current grade and certification into the DTO and reload both lists.
        /// </summary>
        void RespondToLotSourceToggle(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (e.IsChecked)
                {
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId = 1;
                    lt_source_warehouse.Visibility = ViewStates.Visible;
                    presenter.GetWarehouseDropdown();
                    lt_mtn_id.Visibility = ViewStates.Visible;
                    lt_bypass.Visibility = ViewStates.Visible;
                }

                else
                {
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId = 2;
                    lt_source_warehouse.Visibility = ViewStates.Gone;
                    lt_mtn_id.Visibility = ViewStates.Gone;
                    lt_bypass.Visibility = ViewStates.Gone;
                }
                certifications.Enabled = true;
                grades.Enabled = true;
                ((LandingPageActivity)containerActivity).GetWhLotDTO().cropProduceStageId = presenter.gradeSelected;
                ((LandingPageActivity)containerActivity).GetWhLotDTO().certificationTypeId = presenter.certificationSelected;
                presenter.GetCertificateDropdown();
                presenter.GetGradeDropdown();
            }
            catch (Exception exception)
            {

            }

        }

        /// <summary>
        /// Binds every widget field from the new_lot_details layout; all later methods assume these
        /// fields are set.
        /// </summary>
        private void FindView(View view)
        {
            start_weighing = view.FindViewById<Button>(Resource.Id.start_weighing);
            certifications = view.FindViewById<Spinner>(Resource.Id.certifications);
            grades = view.FindViewById<Spinner>(Resource.Id.grades);
            warehouseAreas = view.FindViewById<Spinner>(Resource.Id.warehouse_areas);
            rows = view.FindViewById<Spinner>(Resource.Id.rows);
            zones = view.FindViewById<Spinner>(Resource.Id.zones);
            warehouseIdLabel = view.FindViewById<TextView>(Resource.Id.warehouse_id_label);
            recievedlabel = view.FindViewById<TextView>(Resource.Id.new_lot_details_recieved_row_label_textview);
            recievedDatelabel = view.FindViewById<TextView>(Resource.Id.new_lot_details_received_date_textview);
            enterDetailsLabel = view.FindViewById<TextView>(Resource.Id.new_lot_details_enter_details_label);
            lotSource = view.FindViewById<ToggleButton>(Resource.Id.new_lot_details_lot_source_checkbox);

            assignLotName = view.FindViewById<TextView>(Resource.Id.new_lot_details_assign_to_lot_name_textview);
            assignToLot = view.FindViewById<CheckBox>(Resource.Id.new_lot_details_assign_to_lot_checkbox);
            assignToLotManuallySpinner = view.FindViewById<Spinner>(Resource.Id.assign_to_lot_manually);
            cherryLayout = view.FindViewById<RelativeLayout>(Resource.Id.cherry_layout);
            lt_source_warehouse = view.FindViewById<LinearLayout>(Resource.Id.lt_source_warehouse);
            lt_mtn_id = view.FindViewById<LinearLayout>(Resource.Id.lt_mtn_id);
            warehouses = view.FindViewById<Spinner>(Resource.Id.warehouses);
            mtns = view.FindViewById<Spinner>(Resource.Id.mtns);
            mtn_Edit = view.FindViewById<EditText>(Resource.Id.Mtn_Edit);
            editMTN = view.FindViewById<ImageView>(Resource.Id.EditMtn);
            lt_bypass = view.FindViewById<RelativeLayout>(Resource.Id.lt_bypass);
            cbxQuality = view.FindViewById<CheckBox>(Resource.Id.skip_quality);
            cbxProcurement = view.FindViewById<CheckBox>(Resource.Id.skip_procurment);
        }

        public Button getStartWeighingButton()
        {
            return start_weighing;
        }

        /// <summary>
        /// Null or empty input leaves the spinner unchanged. Otherwise the item whose
        /// certificationTypeId is 2 is preselected, and each selection stores the id on the
        /// presenter and the DTO and passes the type name to the host activity.
        /// </summary>
        public void PopulateCertificationSpinner(List<CertificationTypes> certificateList)
        {
            if (certificateList != null && certificateList.Count > 0)
            {
                certificationsListAdapter = new CertificationsListAdapter(context, certificateList);
                certifications.Adapter = certificationsListAdapter;
                certifications.SetSelection(certificateList.FindIndex(x => x.certificationTypeId == 2));
                certifications.ItemSelected += (sender, args) =>
                {
                    presenter.certificationSelected = certificationsListAdapter.GetList()[args.Position].certificationTypeId;
                    try
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().certificationTypeId = presenter.certificationSelected;
                        ((LandingPageActivity)containerActivity).SetCertificationTypeName(certificationsListAdapter.GetList()[args.Position].certificationTypeName);
                    }
                    catch (Exception exception)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.title_error), ToastLength.Short).Show();
                    }

                };
            }
            else
            {

            }
        }

        /// <summary>
        /// Works like the certification spinner, preselecting the item whose cropProduceStageId is
        /// 2. The cherry section is shown only when the selected name equals "Cherry" exactly, case
        /// included.
        /// </summary>
        public void PopulateGradeSpinner(List<CropProduceStage> cropProduceStageList)
        {
            if (cropProduceStageList != null && cropProduceStageList.Count > 0)
            {
                gradeListAdapter = new GradeListAdapter(context, cropProduceStageList);
                grades.Adapter = gradeListAdapter;
                grades.SetSelection(cropProduceStageList.FindIndex(x => x.cropProduceStageId == 2));
                grades.ItemSelected += (sender, args) =>
                {
                    presenter.gradeSelected = gradeListAdapter.GetList()[args.Position].cropProduceStageId;
                    try
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().cropProduceStageId = presenter.gradeSelected;
                        var cropProduceStageName = gradeListAdapter.GetList()[args.Position].cropProduceStageName;
                        ((LandingPageActivity)containerActivity).SetGradeName(cropProduceStageName);
                        if (cropProduceStageName == "Cherry")
                        {
                            cherryLayout.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            cherryLayout.Visibility = ViewStates.Gone;
                        }
                    }
                    catch (Exception exception)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.title_error), ToastLength.Short).Show();
                    }

                };
            }
            else
            {

            }
        }

        /// <summary>
        /// Preselects the area whose warehouseAreaId is 3; unlike the other spinners, a failure
        /// shows the exception's own message.
        /// </summary>
        public void PopulateWarehouseAreaSpinner(List<WarehouseArea> warehouseAreaList)
        {
            if (warehouseAreaList != null && warehouseAreaList.Count > 0)
            {
                warehouseAreaListAdapter = new WarehouseAreaListAdapter(context, warehouseAreaList);
                warehouseAreas.Adapter = warehouseAreaListAdapter;
                warehouseAreas.SetSelection(warehouseAreaList.FindIndex(x => x.warehouseAreaId == 3));
                warehouseAreas.ItemSelected += (sender, args) =>
                {
                    presenter.WarehouseAreaSelected = warehouseAreaListAdapter.GetList()[args.Position].warehouseAreaId;
                    try
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().warehouseAreaId = presenter.WarehouseAreaSelected;
                        ((LandingPageActivity)containerActivity).SetWarehouseAreaName(warehouseAreaListAdapter.GetList()[args.Position].warehouseAreaName);
                    }
                    catch (Exception exception)
                    {
                        Toast.MakeText(context, exception.Message, ToastLength.Short).Show();
                    }

                };
            }
            else
            {

            }
        }

        /// <summary>
        /// No item is preselected. Selecting a warehouse stores its id and name on the presenter,
        /// where the name later forms the MTN display id, and requests the MTN list for that
        /// warehouse, which arrives in PopulateMTNSpinner.
        /// </summary>
        public void PopulateWarehouseSpinner(List<WarehouseDTO> warehouseList)
        {
            if (warehouseList != null && warehouseList.Count > 0)
            {
                warehouseListAdapter = new WarehouseListAdapter(context, warehouseList);
                warehouses.Adapter = warehouseListAdapter;
                warehouses.ItemSelected += (sender, args) =>
                {
                    presenter.WarehouseSelected = warehouseListAdapter.GetList()[args.Position].warehouseId;
                    presenter.WarehouseNameSelected = warehouseListAdapter.GetList()[args.Position].warehouseName;
                    presenter.GetMTNDropdown(presenter.WarehouseSelected);

                };
            }
            else
            {

            }
        }

        /// <summary>
        /// Stores the zone's name rather than an id in the DTO, and passes the same name to the
        /// host activity.
        /// </summary>
        public void PopulateZoneSpinner(List<WhLocationZoneDTO> warehouseSubAreaList)
        {
            if (warehouseSubAreaList != null && warehouseSubAreaList.Count > 0)
            {
                zoneListAdapter = new ZoneListAdapter(context, warehouseSubAreaList);
                zones.Adapter = zoneListAdapter;
                zones.ItemSelected += (sender, args) =>
                {
                    try
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().warehouseLocationZone = zoneListAdapter.GetList()[args.Position].warehouseLocationZoneName;
                        ((LandingPageActivity)containerActivity).SetWarehouseSubAreaName(zoneListAdapter.GetList()[args.Position].warehouseLocationZoneName);
                    }
                    catch (Exception exception)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.title_error), ToastLength.Short).Show();
                    }
                };
            }
            else
            {

            }
        }

        /// <summary>
        /// Replaces the adapter with an empty list so no grades can be chosen; the existing
        /// ItemSelected handler stays attached.
        /// </summary>
        public void emptyGradeSpinner()
        {
            List<CropProduceStage> empty = new List<CropProduceStage>();
            gradeListAdapter = new GradeListAdapter(context, empty);
            grades.Adapter = gradeListAdapter;
        }

        /// <summary>
        /// Same as emptyGradeSpinner, for certifications.
        /// </summary>
        public void emptyCertificationSpinner()
        {
            List<CertificationTypes> empty = new List<CertificationTypes>();
            certificationsListAdapter = new CertificationsListAdapter(context, empty);
            certifications.Adapter = certificationsListAdapter;
        }

        /// <summary>
        /// Keeps at most one dialog: a call with show true and no dialog creates a non-cancelable
        /// one, and a call with show false dismisses it and clears the field. A call with show
        /// false and no dialog does nothing.
        /// </summary>
        public void showProgress(bool show)
        {
            if (show && this.mDialogLoading == null)
            {
                this.mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.title_loading), true);
                this.mDialogLoading.SetCancelable(false);
                this.mDialogLoading.Show();
            }
            else if (this.mDialogLoading != null)
            {
                this.mDialogLoading.Dismiss();
                this.mDialogLoading = null;
            }
        }

        /// <summary>
        /// Writes the row number of the selected row into the DTO; nothing is preselected.
        /// </summary>
        public void PopulateRowSpinner(List<WhLocationRowDTO> rowList)
        {
            if (rowList != null && rowList.Count > 0)
            {
                rowListAdapter = new RowListAdapter(context, rowList);
                rows.Adapter = rowListAdapter;
                rows.ItemSelected += (sender, args) =>
                {
                    try
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().warehouseLocationRow = rowListAdapter.GetList()[args.Position].warehouseLocationRowNo;
                    }
                    catch (Exception exception)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.title_error), ToastLength.Short).Show();
                    }
                };
            }
            else
            {

            }
        }

        /// <summary>
        /// Null or empty input changes nothing, including the cache. The handler writes the chosen
        /// lot's display id only while the assign box is checked and writes an empty string
        /// otherwise.
        /// </summary>
        public void PopulateAssignableLotSpinner(List<NewWHLotDisplayIDDTO> newWHLotDisplayIDDTOList)
        {
            if (newWHLotDisplayIDDTOList != null && newWHLotDisplayIDDTOList.Count > 0)
            {
                this.newWHLotDisplayIDDTOList = newWHLotDisplayIDDTOList;
                assignableLotListAdapter = new AssignableLotListAdapter(context, newWHLotDisplayIDDTOList);
                assignToLotManuallySpinner.Adapter = assignableLotListAdapter;
                assignToLotManuallySpinner.ItemSelected += (sender, args) =>
                {
                    try
                    {
                        if (assignToLot.Checked)
                            ((LandingPageActivity)containerActivity).GetWhLotDTO().assignedToLotDisplayId = assignableLotListAdapter.GetList()[args.Position].warehouseLotDisplayId;
                        else
                            ((LandingPageActivity)containerActivity).GetWhLotDTO().assignedToLotDisplayId = "";
                    }
                    catch (Exception exception)
                    {
                        Toast.MakeText(context, context.Resources.GetString(Resource.String.title_error), ToastLength.Short).Show();
                    }
                };
            }
            else
            {

            }
        }
        /// <summary>
        /// A single blank item makes the spinner show nothing rather than the previous lot list.
        /// </summary>
        private void populateEmptySpinner()
        {
            var items = new[] { "" };
            var adapter = new ArrayAdapter<string>(context, Resource.Layout.support_simple_spinner_dropdown_item, items);
            assignToLotManuallySpinner.Adapter = adapter;
        }

        /// <summary>
        /// A non-empty list switches to spinner entry and shows the edit icon so the user can still
        /// type instead. An empty list forces typed entry, hides the icon while keeping its space,
        /// and shows a toast.
        /// </summary>
        public void PopulateMTNSpinner(List<MtnDTO> mtnList)
        {
            if (mtnList != null && mtnList.Count > 0)
            {
                this.mtn_Edit.Visibility = ViewStates.Gone;
                mtns.Visibility = ViewStates.Visible;
                this.editMTN.Visibility = ViewStates.Visible;
                mtnListAdapter = new MTNListAdapter(context, mtnList);
                mtns.Adapter = mtnListAdapter;
                mtns.ItemSelected += (sender, args) =>
                {
                    try
                    {
                        // Kept on the presenter; the start weighing handler uses it unless the
                        // typed MTN box is visible.
                        presenter.MTNSelected = mtnListAdapter.GetList()[args.Position].mtnid;
                    }
                    catch (Exception exception)
                    {
                        Toast.MakeText(context, exception.Message, ToastLength.Short).Show();
                    }
                };

            }
            else
            {
                this.mtn_Edit.Visibility = ViewStates.Visible;
                mtns.Visibility = ViewStates.Gone;
                this.editMTN.Visibility = ViewStates.Invisible;
                Toast.MakeText(context, "MTN list empty", ToastLength.Short).Show();

            }
        }
    }
}
