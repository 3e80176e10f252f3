/*
 * Home screen for lot processing. Its buttons open the new lot, lots-for-processing and
 * lots-in-processing screens, the QR image opens the scan screen, and a text field with the
 * keyboard suppressed takes lot codes from a hardware scanner and opens the routing screen. Each
 * navigation replaces the dataContent container, records the new fragment in the
 * LandingPageActivity's activeCenterFragments and adds it to the back stack. OnResume sets up
 * focus and key listeners so scans land in the field and Back asks to log out instead of leaving.
 */
namespace GarmeRo.Android.Views.Landing.LotProcesses
{
    using System;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.OS;
    using global::Android.Runtime;
    using global::Android.Support.V4.App;
    using global::Android.Views;
    using global::Android.Widget;
    using Core = GarmeRo;
    using global::Android.Graphics;
    using GarmeRo.Android.Views.ProcessRouting;
    using GarmeRo.Android.Views.Landing.LandingPage;
    using GarmeRo.Android.Views.Recieving.LotLevel.NewLotDetails;
    using global::Android.Views.InputMethods;
    using GarmeRo.Android.Views.LOTSelection.DHScan;
    using GarmeRo.Android.Views.DryHull.LotsInProcessing;
    using GarmeRo.Android.Views.DryHull.DHSelectLots;
    using Fragment = global::Android.Support.V4.App.Fragment;
    using FragmentTransaction = global::Android.Support.V4.App.FragmentTransaction;

    /// <summary>
    /// Serves both as the IView for its presenter and as the key listener for its root view and
    /// scan field.
    /// </summary>
    public class LotProcessesFragment : global::Android.Support.V4.App.Fragment, IView, View.IOnKeyListener
    {
        Context context;
        private IUserActionListener presenter;
        private Button newLot, lots_in_processing, lots_for_processing;
        private EditText hardwareScanText;
        private long callingScreenId { get; set; }
        private ImageView qrImage;
        private bool bagLevel = true;
        private Activity containerActivity;
        private View view;

        public LotProcessesFragment(long callingScreenId) : base()
        {
            this.callingScreenId = callingScreenId;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.context = this.Activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Hides the soft keyboard as soon as the view is made. FindView has to run before
            // HandleEvents because the handlers attach to the widgets it finds.
            this.view = inflater.Inflate(Resource.Layout.LotProcessesLayout, container, false);
            InputMethodManager mgr = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            mgr.HideSoftInputFromWindow(view.WindowToken, 0);
            this.presenter = new LotProcessesPresenter(this);
            loadNextScreen();
            FindView(view);
            HandleEvents();
            return this.view;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            this.containerActivity = activity;
        }

        /// <summary>
        /// Runs every time the screen returns, for example after Back from a pushed screen, so
        /// focus and listeners are set up again. The keyboard is suppressed for the window and the
        /// scan field, and the field takes focus so scanner keystrokes are typed into it.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            this.Activity.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            InputMethodManager mgr = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            mgr.HideSoftInputFromWindow(view.WindowToken, 0);
            View.FocusableInTouchMode = true;
            View.RequestFocus();
            // The same listener sits on the root and on the field, so Back raises the logout
            // prompt whichever of them has focus.
            View.SetOnKeyListener(this);
            hardwareScanText.SetOnKeyListener(this);
            hardwareScanText.ShowSoftInputOnFocus = false;
            hardwareScanText.RequestFocus();
        }

        void HandleEvents()
        {
            // Gives the activity a fresh SaveWHLotDTO before the new lot screen opens. If that
            // throws, an error toast is shown but navigation still goes ahead.
            newLot.Click += delegate
            {
                int currentProcessingStageId = ((LandingPageActivity)this.containerActivity).currentProcessingStageId;
                try
                {
                    ((LandingPageActivity)this.containerActivity).SetWhLotDTO(new Core.Models.SaveWHLotDTO());
                }
                catch (Exception)
                {
                    Toast.MakeText(this.context, this.context.Resources.GetString(Resource.String.errorEncountered), ToastLength.Short).Show();
                }
                Fragment newLotScan = new NewLotDetailsFragment();
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, newLotScan);
                transaction.SetTransition((int)FragmentTransit.FragmentOpen);
                ((LandingPageActivity)this.containerActivity).activeCenterFragments.Add(newLotScan);
                transaction.AddToBackStack(null);
                transaction.Commit();
            };

            // The scan screen receives a bundle with SCAN_SCREEN set to HOME as its arguments.
            qrImage.Click += delegate
            {
                Fragment dhscan = new DHScanFragment();
                Bundle bundle = new Bundle();
                bundle.PutString("SCAN_SCREEN", "HOME");
                dhscan.Arguments = bundle;
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, dhscan);
                transaction.SetTransition((int)FragmentTransit.FragmentOpen);
                ((LandingPageActivity)this.containerActivity).activeCenterFragments.Add(dhscan);
                transaction.AddToBackStack(null);
                transaction.Commit();
            };

            lots_for_processing.Click += delegate
            {
                int currentProcessingStageId = ((LandingPageActivity)this.containerActivity).currentProcessingStageId;
                Fragment lot = new SelectLotsFragment();
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, lot);
                transaction.SetTransition((int)FragmentTransit.FragmentOpen);
                ((LandingPageActivity)this.containerActivity).activeCenterFragments.Add(lot);
                transaction.AddToBackStack(null);
                transaction.Commit();
            };

            lots_in_processing.Click += delegate
            {
                int currentProcessingStageId = ((LandingPageActivity)this.containerActivity).currentProcessingStageId;
                Fragment lot = new LotsInProcessingFragment();
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, lot);
                transaction.SetTransition((int)FragmentTransit.FragmentOpen);
                ((LandingPageActivity)this.containerActivity).activeCenterFragments.Add(lot);
                transaction.AddToBackStack(null);
                transaction.Commit();
            };

            // Fires on every change, including the clearing below. The cleared text has no
            // newline, so that second call does nothing, and each newline-terminated scan is
            // handled once.
            hardwareScanText.TextChanged += (sender, args) =>
            {
                if (hardwareScanText.Text.IndexOf("\n") != -1)
                {
                    // The newlines are stripped to get the lot code, for example "LOT42\n" becomes
                    // "LOT42". The code is stored on the activity before the routing screen reads
                    // it, and the field is emptied for the next scan.
                    String text = hardwareScanText.Text.Replace("\n", "");
                    hardwareScanText.Text = "";
                    Toast.MakeText(context, text, ToastLength.Long).Show();
                    ((LandingPageActivity)this.containerActivity).SetWHLOTDisplayId(text);
                    // A new ProcessRoutingFragment is made for each scan and pushed like the other
                    // screens.
                    Fragment routing = new ProcessRoutingFragment();
                    if (!routing.IsAdded)
                    {
                        FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                        transaction.Replace(Resource.Id.dataContent, routing);
                        ((LandingPageActivity)this.containerActivity).activeCenterFragments.Add(routing);
                        transaction.AddToBackStack(null);
                        transaction.Commit();
                    }
                }
            };
        }

        /// <summary>
        /// Looks up the widgets and applies the bundled Montserrat font to the three text buttons,
        /// while the scan field and image keep their default look.
        /// </summary>
        private void FindView(View view)
        {
            var type = global::Android.Graphics.Typeface.CreateFromAsset(this.Context.Assets, "Montserrat-Regular.ttf");
            this.newLot = view.FindViewById<Button>(Resource.Id.newLot);
            this.hardwareScanText = view.FindViewById<EditText>(Resource.Id.hardwareScanText);
            this.lots_in_processing = view.FindViewById<Button>(Resource.Id.lots_in_processing);
            this.lots_for_processing = view.FindViewById<Button>(Resource.Id.lots_for_processing);
            this.qrImage = view.FindViewById<ImageView>(Resource.Id.qrImage);
            this.newLot.SetTypeface(type, TypefaceStyle.Normal);
            this.lots_in_processing.SetTypeface(type, TypefaceStyle.Normal);
            this.lots_for_processing.SetTypeface(type, TypefaceStyle.Normal);
        }

        public void loadNextScreen()
        {

        }

        /// <summary>
        /// Only the down event of the Back key is consumed, and it turns into the logout prompt.
        /// Every other key returns false, so it reaches the field as normal input.
        /// </summary>
        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down)
                if (keyCode == Keycode.Back)
                {
                    AskLogout();
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Yes finishes the LandingPageActivity, and No just closes the dialog.
        /// </summary>
        private void AskLogout()
        {
            global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(this.context);
            alert.SetTitle(this.context.Resources.GetString(GarmeRo.Android.Resource.String.logout));
            alert.SetMessage(this.context.Resources.GetString(GarmeRo.Android.Resource.String.logout_message));
            alert.SetPositiveButton(this.context.Resources.GetString(GarmeRo.Android.Resource.String.yes), (senderAlert, args) =>
            {
                ((LandingPageActivity)this.containerActivity).Finish();
            });

            alert.SetNegativeButton(this.context.Resources.GetString(GarmeRo.Android.Resource.String.no), (senderAlert, args) =>
            {
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }

    }

    /// <summary>
    /// Keeps the view passed to it and defines no actions of its own.
    /// </summary>
    internal class LotProcessesPresenter : IUserActionListener
    {
        private IView view;
        public LotProcessesPresenter(IView view)
        {
            this.view = view;
        }
    }

}
