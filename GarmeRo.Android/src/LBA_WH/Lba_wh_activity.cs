/*
 * Hosts a portrait screen whose body is the content_frame_lba_wh fragment container. It fills that
 * container with a LbaWhHomeFragment on resume when it is empty, and pushes a fresh home fragment
 * whenever the logo image is tapped. OnCreate must set the layout before FindViews looks up the
 * logo and before HandleEvents attaches the tap handler to it. The activity also keeps five LbaWH
 * model objects behind get/set pairs, plus a few public string properties, so any code holding
 * this activity can park and read lot data for as long as the instance lives.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using GarmeRo.Android;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using Android.Support.V7.Widget;
using System;
using ZXing;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Utils;
using LinkOS.Plugin;
using GarmeRo.Android.Views.QRPrinter;
using LinkOS.Plugin.Abstractions;
using GarmeRo.Models.Master;
using GarmeRo.ServiceImpl;
using Android.Support.V4.App;
using GarmeRo.Android.Views.LBA_WH.LBA_WH_HOME;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using Toolbar = Android.Widget.Toolbar;

namespace GarmeRo.Android.Views.LBA_WH
{
    [Activity(Label = "Lba_wh_activity",
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class Lba_wh_activity : AppCompatActivity
    {
        /// <summary>
        /// Set to this activity in OnCreate and used as the Context for the asset lookups there.
        /// </summary>
        Context context;
        Button receiveLotButton, dispatchLotButton;
        ImageView scanButton;
        GarmeRo.Models.LbaWH.LbaCollectionLot lbaCollectionLot;
        GarmeRo.Models.LbaWH.ActiveReceiveLots activeReceiveLots;
        GarmeRo.Models.LbaWH.LbaDispatchLot lbaDispatchLot;
        GarmeRo.Models.LbaWH.LbaWHLot lbaWHLot;
        GarmeRo.Models.LbaWH.LbaWHLotResponseDTO lbaWHLotResponseDTO;
        /// <summary>
        /// Static, so one value is shared by every instance and survives recreation of the activity
        /// until the process ends.
        /// </summary>
        public static bool editFlag = false;

        Typeface boldTypeface;
        Typeface normalTypeface, lightTypeFace;
        Toolbar tool;
        ImageView olamlogo;
        /// <summary>
        /// Plain auto-properties with no backing logic; each is null until a caller assigns it.
        /// </summary>
        public string currentDate { get; set; }
        public string currentTime { get; set; }
        public string activeLotName { get; set; }
        public string gradeValue { get; set; }
        public string isLotClosed { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = this;
            // Must come before FindViews: without the inflated layout FindViewById returns null,
            // and HandleEvents would then throw when it subscribes to the logo's Click.
            SetContentView(Resource.Layout.lba_wh_wh);

            boldTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Bold.ttf");
            normalTypeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
            lightTypeFace = Typeface.CreateFromAsset(context.Assets, "Montserrat-Light.ttf");
            FindViews();
            HandleEvents();
        }

        /// <summary>
        /// The home fragment is added to the back stack on the first resume; when the app returns
        /// to the foreground, the screen the user was on stays.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // FindFragmentById reports whatever currently sits in the container, so any fragment
            // there, whether the home screen or one opened from it, leaves the stack untouched.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.content_frame_lba_wh) != null)
            {
                return;
            }
            Fragment whhomefragment = new LbaWhHomeFragment();
            FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.content_frame_lba_wh, whhomefragment);
            fragmentTransaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
            // Because this first transaction is on the back stack, the first Back press from the
            // home screen reverses it and empties the container; a further Back leaves the
            // activity.
            fragmentTransaction.AddToBackStack(null);
            fragmentTransaction.Commit();
        }

        private void HandleEvents()
        {
            
            // Each tap replaces the container and adds a new back-stack entry even when the home
            // fragment is already showing, so three taps on the home screen need three extra Back
            // presses to unwind.
            olamlogo.Click += (sender, e) =>{
                Fragment whhomefragment = new LbaWhHomeFragment();
                FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.content_frame_lba_wh, whhomefragment);
                fragmentTransaction.SetTransition(FragmentTransaction.TransitFragmentOpen);
                fragmentTransaction.AddToBackStack(null);
                fragmentTransaction.Commit();
            };
        }

        private void FindViews()
        {
            olamlogo = FindViewById<ImageView>(Resource.Id.olamlogo);
        }

        /// <summary>
        /// These accessors store and return the reference as given, with no copy or check. A value
        /// is null until its setter runs, and since this class puts nothing in the instance state
        /// bundle, it is gone when Android recreates the activity.
        /// </summary>
        public GarmeRo.Models.LbaWH.LbaCollectionLot GetLbaCollectionLot()
        {
            return this.lbaCollectionLot;
        }

        public void SetLbaCollectionLot(GarmeRo.Models.LbaWH.LbaCollectionLot lbaCollectionLot)
        {
            this.lbaCollectionLot = lbaCollectionLot;
        }

        public GarmeRo.Models.LbaWH.ActiveReceiveLots GetActiveReceiveLots()
        {
            return this.activeReceiveLots;
        }

        public void SetActiveReceiveLots(GarmeRo.Models.LbaWH.ActiveReceiveLots activeReceiveLots)
        {
            this.activeReceiveLots = activeReceiveLots;
        }

        public GarmeRo.Models.LbaWH.LbaDispatchLot GetLbaDispatchLot()
        {
            return this.lbaDispatchLot;
        }

        public void SetLbaDispatchLot(GarmeRo.Models.LbaWH.LbaDispatchLot lbaDispatchLot)
        {
            this.lbaDispatchLot = lbaDispatchLot;
        }

        public GarmeRo.Models.LbaWH.LbaWHLot GetLbaWHLot()
        {
            return this.lbaWHLot;
        }

        public void SetLbaWHLot(GarmeRo.Models.LbaWH.LbaWHLot lbaWHLot)
        {
            this.lbaWHLot = lbaWHLot;
        }

        public GarmeRo.Models.LbaWH.LbaWHLotResponseDTO GetLbaWHLotResponseDTO()
        {
            return this.lbaWHLotResponseDTO;
        }

        public void SetLbaWHLotResponseDTO(GarmeRo.Models.LbaWH.LbaWHLotResponseDTO lbaWHLotResponseDTO)
        {
            this.lbaWHLotResponseDTO = lbaWHLotResponseDTO;
        }
    }
}
