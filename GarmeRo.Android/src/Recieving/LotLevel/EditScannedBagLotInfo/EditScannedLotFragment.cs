/*
 * Shows one scanned bag's number and weight and lets the user set the lot's source, certification,
 * grade, warehouse area, row and zone. Each choice is written straight into the lot object held by
 * the LandingPageActivity. OnCreateView reads the bag details from the fragment arguments, builds
 * the presenter, wires the views and then asks the presenter for each list. The presenter calls
 * back into the Populate methods, which bind an adapter, reselect the name the activity last
 * stored and subscribe a handler that records later choices. The save button only moves on to the
 * confirmation fragment, because the handlers have already written the choices into the lot
 * object.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LandingPage;
using Android.Graphics;
using System.Collections.Generic;
using GarmeRo.Service.Master;
using GarmeRo.Models.Master;
using System;
using GarmeRo.ServiceImpl.Master;
using GarmeRo.Android.Views.Recieving.LotLevel.CofirmScannedNewBags;
using GarmeRo.Utils;



namespace GarmeRo.Android.Views.Recieving.LotLevel.EditScannedBagLotInfo
{
    /// <summary>
    /// Serves as the IView the presenter drives. Every handler casts containerActivity to
    /// LandingPageActivity, so the fragment must be hosted by that activity.
    /// </summary>
    public class EditScannedLotFragment : global::Android.Support.V4.App.Fragment, IView
    {
        /// <summary>
        /// Set in OnCreate to the hosting activity and used for adapters, toasts and the loading
        /// dialog.
        /// </summary>
        Context context;
        IUserActionsListener presenter;

        TextView bagValue;
        TextView weightValue;

        Spinner certificationSpinner;
        Spinner gradeSpinner;
        Spinner warehouseIdSpinner;
        Spinner rowSpinner;
        Spinner zoneSpinner;

        Button saveButton;

        ToggleButton lotSource;

        /// <summary>
        /// Holds the bag value at index 0 and the weight at index 1, read from the "bagDetails"
        /// argument.
        /// </summary>
        String[] bagDetails;

        /// <summary>
        /// Held so showProgress can dismiss the same dialog it opened; it is null whenever no
        /// dialog is held.
        /// </summary>
        private ProgressDialog mDialogLoading;

        CertificationsListAdapter certificationsListAdapter;
        GradeListAdapter gradeListAdapter;
        WarehouseAreaListAdapter warehouseAreaListAdapter;
        RowListAdapter rowListAdapter;
        ZoneListAdapter zoneListAdapter;

        Typeface boldTypeface;
        Typeface normalTypeface;
        Typeface lightTypeface;

        /// <summary>
        /// Stored in OnAttach and cast to LandingPageActivity wherever the lot object or the saved
        /// selection names are read or written.
        /// </summary>
        global::Android.App.Activity containerActivity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            context = this.Activity;

            boldTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Bold.ttf");
            normalTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
            lightTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Light.ttf");

        }

        public override void OnAttach(global::Android.App.Activity activity)
        {
            base.OnAttach(activity);

            containerActivity = activity;

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.edit_scanned_bag_lot_info, container, false);

            //Bundle has the bag information from the previous screen
            bagDetails = Arguments.GetStringArray("bagDetails");

            // The presenter must exist before HandleEvents, which calls it for the certification
            // and grade lists.
            presenter = new EditScannedLotPresenter(this);

            // Views must be found before HandleEvents subscribes to them and before any Populate
            // method binds an adapter.
            FindViews(view);
            HandleEvents();

            // The presenter calls populateBagDetails back, which fills the bag and weight labels.
            presenter.fillBagDetails();

            // Warehouse areas arrive through a service callback, while rows and zones are bound at
            // once from cached data.
            presenter.GetWarehouseDropdown();
            presenter.GetRowDropdown();
            presenter.GetZoneDropdown();

            return view;
        }

        void HandleEvents()
        {
            // Saving writes nothing here, because the spinner handlers already put each choice
            // into the lot object. It shows the confirmation fragment in content_frame and keeps
            // this one on the back stack so Back returns to it.
            saveButton.Click += (object sender,EventArgs e) =>
            {
                global::Android.Support.V4.App.Fragment frag;
                frag = new ConfirmScannedNewBagsFragment();

                var activity1 = (LandingPageActivity)containerActivity;

                global::Android.Support.V4.App.FragmentTransaction ft = FragmentManager.BeginTransaction();
                ft.Replace(Resource.Id.content_frame, frag);
                ft.SetTransition(global::Android.Support.V4.App.FragmentTransaction.TransitFragmentFade);
                //making the current fragment active
                activity1.activeCenterFragments.Add(frag);
                ft.AddToBackStack(null);
                ft.Commit();

            };

            // Subscribed before the Toggle below, so flipping the button runs the handler, which
            // sets receivingTypeId and enables the spinners.
            lotSource.CheckedChange += RespondToLotSourceToggle;

            // A lot already marked as received from a supplier (1) flips the toggle. If the button
            // starts unchecked, Toggle makes it checked and the handler runs with IsChecked true,
            // writing 1 back. Both branches then request the certification and grade lists.
            if (((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId == 1)
            {
                lotSource.Toggle();
                presenter.GetCertificateDropdown();
                presenter.GetGradeDropdown();
            }
            else
            {
                presenter.GetCertificateDropdown();
                presenter.GetGradeDropdown();
            }
            

        }
        /// <summary>
        /// Maps the toggle to receivingTypeId: checked gives 1 (from a supplier) and unchecked
        /// gives 2 (internal). It then copies the presenter's current grade and certification ids
        /// into the lot and reloads both lists.
        /// </summary>
        void RespondToLotSourceToggle(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The lot takes the tapped source first, so the toggle below is set to what it shows
            // and raises no second CheckedChange.
            ((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId = e.IsChecked ? 1 : 2;
            if (((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId == 1)
            {
                lotSource.Checked = true;
            }
            else
            {
                lotSource.Checked = false;
            }

            // Any exception in the branches is swallowed, so the toggle keeps its new state even
            // if the lot update or a reload throws.
            try
            {
                // The two branches differ only in the receivingTypeId they write; both enable both
                // spinners and reload both lists.
                if (e.IsChecked)
                {
                    //Supplier,Internal==> received from supplier

                    //This is needed so that when you save it as such
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId = 1;

                    //Enable each component
                    //1.Certification Dropdown
                    certificationSpinner.Enabled = true;

                    //2.Grade Dropdown
                    gradeSpinner.Enabled = true;

                    //Add values to lot object
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().cropProduceStageId = presenter.gradeSelected;
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().certificationTypeId = presenter.certificationSelected;

                    //Populate spinners from service
                    presenter.GetCertificateDropdown();
                    presenter.GetGradeDropdown();

                }
                else
                {
                    //Not Supplier==>generated internally
                    //This is needed so that when you save it as such
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().receivingTypeId = 2;

                    //1.Certification Dropdown
                    certificationSpinner.Enabled = true;

                    //2.Grade Dropdown
                    gradeSpinner.Enabled = true;

                    //Add values to lot object
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().cropProduceStageId = presenter.gradeSelected;
                    ((LandingPageActivity)containerActivity).GetWhLotDTO().certificationTypeId = presenter.certificationSelected;
                    //Populate spinners from service

                    presenter.GetCertificateDropdown();
                    presenter.GetGradeDropdown();
                }

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Looks up every view this fragment uses. It is called once from OnCreateView, before any
        /// handler or adapter touches them.
        /// </summary>
        private void FindViews(View view)
        {
            //Incoming Bag Details that need to be editted
            bagValue = view.FindViewById<TextView>(Resource.Id.bagValue);
            weightValue =view.FindViewById<TextView>(Resource.Id.weightValue);

            //Editable fields for this fragment

            //Each bag can be given Certification and grade values

            certificationSpinner = view.FindViewById<Spinner>(Resource.Id.certificationSpinner);
            gradeSpinner = view.FindViewById<Spinner>(Resource.Id.gradeSpinner);

            //each bag can have a different warehouseId ,sub area, row and zone

            warehouseIdSpinner = view.FindViewById<Spinner>(Resource.Id.warehouseIdSpinner);
            rowSpinner = view.FindViewById<Spinner>(Resource.Id.rowSpinner);
            zoneSpinner = view.FindViewById<Spinner>(Resource.Id.zoneSpinner);

            //Save button => the saved data to be added to the Actual Bag list
            saveButton = view.FindViewById<Button>(Resource.Id.saveButton);

            //lot Source
            lotSource = view.FindViewById<ToggleButton>(Resource.Id.lotSource);


        }

        /// <summary>
        /// Binds the certification list. A null or empty list leaves the spinner and its previous
        /// adapter as they were.
        /// </summary>
        public void PopulateCertificationSpinner(List<CertificationTypes> certificateList)
        {


            if (certificateList != null && certificateList.Count > 0)
            {
                certificationsListAdapter = new CertificationsListAdapter(context, certificateList);

                certificationSpinner.Adapter = certificationsListAdapter;

                //to select previously chosen certification
                for (int i = 0; i < certificationsListAdapter.Count; i++)
                {
                    // Compares each adapter entry with the certification name the activity saved
                    // from an earlier selection. The first match is selected and the loop stops;
                    // with no match the spinner keeps its default selection.
                    if (certificationsListAdapter[i].Equals(((LandingPageActivity)containerActivity).GetCertificationTypeName()))
                    {
                        certificationSpinner.SetSelection(i);
                        break;
                    }
                }


                // Each selection stores the id on the presenter and the id and name in the
                // activity. A reload of the list, or a later visit to this screen, can then
                // reselect the choice by name.
                certificationSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {
                    presenter.certificationSelected = certificationsListAdapter.GetList()[args.Position].certificationTypeId;

                    try
                    {

                        ((LandingPageActivity)containerActivity).GetWhLotDTO().certificationTypeId = presenter.certificationSelected;
                        ((LandingPageActivity)containerActivity).SetCertificationTypeName(certificationsListAdapter.GetList()[args.Position].certificationTypeName);

                    }
                    catch (System.Exception)
                    {

                        Toast.MakeText(context, context.Resources.GetString(Resource.String.generic_error), ToastLength.Short).Show();
                    }
                };

            }
            else
            {

            }

        }

        /// <summary>
        /// Follows the certification pattern: it matches on the saved grade name, and a selection
        /// stores cropProduceStageId both on the presenter and in the lot.
        /// </summary>
        public void PopulateGradeSpinner(List<CropProduceStage> cropProduceStageList)
        {



            if (cropProduceStageList != null && cropProduceStageList.Count > 0)
            {
                gradeListAdapter = new GradeListAdapter(context, cropProduceStageList);

                gradeSpinner.Adapter = gradeListAdapter;

                //to select previously chosen grade
                for (int i = 0; i < gradeListAdapter.Count; i++)
                {
                    if (gradeListAdapter[i].Equals(((LandingPageActivity)containerActivity).GetGradeName()))
                    {
                        gradeSpinner.SetSelection(i);
                        break;
                    }
                }




                gradeSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {
                    presenter.gradeSelected = gradeListAdapter.GetList()[args.Position].cropProduceStageId;

                    try
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().cropProduceStageId = presenter.gradeSelected;

                        ((LandingPageActivity)containerActivity).SetGradeName(gradeListAdapter.GetList()[args.Position].cropProduceStageName);
                    }
                    catch (Exception)
                    {

                        Toast.MakeText(context, context.Resources.GetString(Resource.String.generic_error), ToastLength.Short).Show();
                    }
                };// ends here

            }
            else
            {

            }

        }

        /// <summary>
        /// Follows the same pattern for warehouse areas. A selection also reloads the zone spinner
        /// before the area id and name are saved.
        /// </summary>
        public void PopulateWarehouseSpinner(List<WarehouseArea> warehouseAreaList)
        {


            if (warehouseAreaList != null && warehouseAreaList.Count > 0)
            {
                warehouseAreaListAdapter = new WarehouseAreaListAdapter(context, warehouseAreaList);

                warehouseIdSpinner.Adapter = warehouseAreaListAdapter;

                //to select previously chosen warehouse area
                for (int i = 0; i < warehouseAreaListAdapter.Count; i++)
                {
                    if (warehouseAreaListAdapter[i].Equals(((LandingPageActivity)containerActivity).GetWarehouseAreaName()))
                    {
                        warehouseIdSpinner.SetSelection(i);
                        break;
                    }
                }


                warehouseIdSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {

                    presenter.WarehouseSelected = warehouseAreaListAdapter.GetList()[args.Position].warehouseAreaId;

                    // Rebinds the zone spinner from cached data, and the rebind reselects the
                    // saved zone name. No area is passed to this call.
                    presenter.GetZoneDropdown();

                    try
                    {
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().warehouseAreaId = presenter.WarehouseSelected;
                        ((LandingPageActivity)containerActivity).SetWarehouseAreaName(warehouseAreaListAdapter.GetList()[args.Position].warehouseAreaName);

                    }
                    catch (Exception)
                    {

                        Toast.MakeText(context, context.Resources.GetString(Resource.String.generic_error), ToastLength.Short).Show();
                    }
                };// ends here

            }
            else
            {

            }
           
        }

        /// <summary>
        /// Zones are matched and stored by name: the lot's warehouseLocationZone receives
        /// warehouseLocationZoneName, not an id.
        /// </summary>
        public void PopulateZoneSpinner(List<WhLocationZoneDTO> warehouseSubAreaList)
        {


            if (warehouseSubAreaList != null && warehouseSubAreaList.Count > 0)
            {
                zoneListAdapter = new ZoneListAdapter(context, warehouseSubAreaList);

                zoneSpinner.Adapter = zoneListAdapter;

                //to select previously chosen zone
                for (int i = 0; i < zoneListAdapter.Count; i++)
                {
                    if (zoneListAdapter[i].Equals(((LandingPageActivity)containerActivity).GetWarehouseSubAreaName()))
                    {
                        zoneSpinner.SetSelection(i);
                        break;
                    }
                }




                zoneSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {

                    try
                    {
                        ((LandingPageActivity)containerActivity).SetWarehouseSubAreaName(zoneListAdapter.GetList()[args.Position].warehouseLocationZoneName);
                        ((LandingPageActivity)containerActivity).GetWhLotDTO().warehouseLocationZone= zoneListAdapter.GetList()[args.Position].warehouseLocationZoneName;
                    }
                    catch (System.Exception)
                    {

                        Toast.MakeText(context, context.Resources.GetString(Resource.String.generic_error), ToastLength.Short).Show();
                    }
                };// ends here

            }
            else
            {

            }
           
        }

        /// <summary>
        /// Called through presenter.fillBagDetails. bagDetails must hold at least two entries, the
        /// bag at 0 and the weight at 1, or the index throws.
        /// </summary>
        public void populateBagDetails()
        {
          
            bagValue.Text = bagDetails[0];
            weightValue.Text = bagDetails[1];

        }

        /// <summary>
        /// Swaps in an adapter over an empty list, which clears the grade choices. The saved grade
        /// name and the lot's grade id are left untouched.
        /// </summary>
        public void emptyGradeSpinner()
        {
            List<CropProduceStage> emptyCropProduceStageList = new List<CropProduceStage> { } ;

            gradeListAdapter = new GradeListAdapter(context, emptyCropProduceStageList);

            gradeSpinner.Adapter = gradeListAdapter;


        }

        /// <summary>
        /// Clears the certification choices in the same way, leaving the saved name and the lot's
        /// certification id as they were.
        /// </summary>
        public void emptyCertificationSpinner()
        {

            List<CertificationTypes> emptyCertificationTypeList = new List<CertificationTypes> { };

            certificationsListAdapter = new CertificationsListAdapter(context, emptyCertificationTypeList);

            certificationSpinner.Adapter = certificationsListAdapter;

            
        }
        public void SetSavedInformationToDropdowns()
        {
        }

        /// <summary>
        /// At most one dialog is held at a time. A dialog is created only when show is true and
        /// none is held, and it cannot be dismissed by the user. A false call with a dialog held
        /// dismisses it and clears the field.
        /// </summary>
        public void showProgress(bool show)
        {

            if (show && mDialogLoading == null)
            {

                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.progressLoader), true);
                mDialogLoading.SetCancelable(false);

                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }

        }

        /// <summary>
        /// Binds nothing; it only returns the row spinner.
        /// </summary>
        public Spinner PopulateRowSpinner()
        {
            return rowSpinner;
        }

        /// <summary>
        /// Unlike the other lists, no earlier row is reselected, so the spinner starts at its
        /// default position. A selection writes warehouseLocationRowNo into the lot.
        /// </summary>
        public void PopulateRowSpinner(List<WhLocationRowDTO> rowList)
        {


            if (rowList != null && rowList.Count > 0)
            {
                rowListAdapter = new RowListAdapter(context, rowList);

                rowSpinner.Adapter = rowListAdapter;


                rowSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {

                    try
                    {

                        ((LandingPageActivity)containerActivity).GetWhLotDTO().warehouseLocationRow = rowListAdapter.GetList()[args.Position].warehouseLocationRowNo;
                    }
                    catch (System.Exception)
                    {

                        Toast.MakeText(context, "Class cast Exception", ToastLength.Short).Show();
                    }
                };// ends here

            }
            else
            {
              

            }
           
        }
    }

}
