/*
 * The login screen checks Google Play services at start, connects a label printer over Bluetooth
 * or Wi-Fi depending on a saved setting, and enables the login button only while both fields hold
 * text. A login runs as a chain of callbacks: credentials are authenticated and the token
 * persisted, user details are fetched and stored, then the warehouse's LOV cache data is loaded,
 * and the first matching role picks the next activity. A progress dialog stays up from the click
 * until an end branch of that chain dismisses it. The user details are kept in a field so the
 * cache callback can read their roles. Two Firebase services log refreshed instance-id tokens and
 * turn incoming notification messages into system notifications.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Util;
using Firebase.Iid;
using GarmeRo.HttpUtils;
using GarmeRo.models;
using GarmeRo.Service;
using GarmeRo.ServiceImpl;
using GarmeRo.Models.User;
using Android.Graphics;
using GarmeRo.Utils;
using Android.Gms.Common;
using System;
using GarmeRo.Models.Master;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.Quality.Quality;
using System.Threading.Tasks;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Android.Views.LBA_WH;
using System.Collections.Generic;
using Android.Runtime;
using Android.Bluetooth;
using Firebase.Messaging;
using Encoding = System.Text.Encoding;

namespace GarmeRo.Android
{
    /// <summary>
    /// MainLauncher makes this the entry activity. ConfigChanges.Locale lets it handle a locale
    /// change without being recreated. AdjustResize with StateHidden resizes the window for the
    /// keyboard and keeps the keyboard hidden on entry.
    /// </summary>
    [Activity(Label = "VEGA", Icon = "@mipmap/ic_launcher",
		Theme = "@style/AppTheme", MainLauncher = true,ConfigurationChanges = ConfigChanges.Locale,
        ScreenOrientation = ScreenOrientation.Portrait,WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
	public class MainActivity : Activity, IDialogInterfaceOnClickListener
    {
        private EditText username;
        private EditText password;
        private Button button;
        private TextView version;
        private TextView environment;
        /// <summary>
        /// Null whenever no loading dialog is shown; showProgress uses that null as its on/off
        /// flag.
        /// </summary>
        private ProgressDialog mDialogLoading;
        private Typeface typeface;
        private HttpAuthenticationUtils authUtils;
        private UserDetailService userDetailService;
        private Context context;
        /// <summary>
        /// Set in userDetailsDelegate and read in CacheDataFetched, so the roles are still at hand
        /// when the cache callback arrives.
        /// </summary>
        private UserDetailsDTO userDetailsDTo;
        private CacheService cacheService;
        private BluetoothAdapter bluetoothAdapter;
        /// <summary>
        /// Request code passed with the enable-Bluetooth intent.
        /// </summary>
        private static int REQUEST_ENABLE_BT = 1234;
        /// <summary>
        /// Filled from the bonded devices when the picker opens; OnClick walks it in the same order
        /// the picker names were built, so a list position maps back to a device.
        /// </summary>
        private ICollection<BluetoothDevice> pairedDevices;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be inflated before the FindViewById calls below, or they return
            // null.
            SetContentView(Resource.Layout.LoginScreen);
            context = this;
            string version1 = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            typeface = Typeface.CreateFromAsset(context.Assets, "Montserrat-Regular.ttf");
            button = FindViewById<Button>(Resource.Id.btnLogin);
            username = FindViewById<EditText>(Resource.Id.etEmail);
            password = FindViewById<EditText>(Resource.Id.etPhone);
            version = FindViewById<TextView>(Resource.Id.tv_form_header);
            environment = FindViewById<TextView>(Resource.Id.tv_environment);
            version.SetTypeface(typeface, TypefaceStyle.Normal);
            password.SetTypeface(typeface, TypefaceStyle.Normal);
            username.SetTypeface(typeface, TypefaceStyle.Normal);
            button.SetTypeface(typeface, TypefaceStyle.Normal);
            // The return value is unused here; on an error the user cannot resolve, the method
            // calls Finish, while OnCreate still runs the rest of its setup.
            IsPlayServicesAvailable();
            // The printer saved in Settings (a Bluetooth address or an IP address) is connected at
            // start; with no Bluetooth printer saved the picker opens.
            if (PrintingConfigUtils.PrinterConfiguration)
                SetupBluetoothPrinter(BluetoothUtils.PrinterMacAddress());
            else
                SetupWifiPrinter(IPAddressUtils.PrinterIpAddress());
            // Both fields share one handler, so the button state always reflects the pair.
            username.AfterTextChanged += login_AfterTextChanged;
            password.AfterTextChanged += login_AfterTextChanged;
            version.Text = "Version : " + version1;

            // A base warehouse URL containing "-dev-" shows the staging label; any other URL hides
            // the view entirely.
            if (Constants.BASE_WAREHOUSE_URL.Contains("-dev-"))
            {
                environment.SetText(Resource.String.staging);
                environment.Visibility = ViewStates.Visible;
            }
            else
            {
                environment.Visibility = ViewStates.Gone;
            }
           
            button.Click += (b, c) =>
           {

               try
               {
                   if (validate())
                   {
                       authUtils = new HttpAuthenticationUtils();
                       LoginDTO loginDTO = new LoginDTO()
                       {
                           username = username.Text.Trim(),
                           password = password.Text.Trim(),
                           grant_type = Constants.GRANT_TYPE
                       };
                       // The dialog goes up before the request and is dismissed later by whichever
                       // callback ends the chain.
                       showProgress(true);
                       authUtils.Authenticate(HttpEndpoints.URL_LOGIN, loginDTO, showResult);
                   }
               }
               catch (Exception e)
               {
                   // Shows the message of any exception thrown while validating, building or
                   // starting the request.
                   Toast.MakeText(context, (e.Message).ToString(), ToastLength.Long).Show();
               }
           };
        }

    
        private void login_AfterTextChanged(object sender, global::Android.Text.AfterTextChangedEventArgs e)
        {
            // Checks untrimmed lengths, so a username of two spaces enables the button, and
            // validate then rejects it after trimming.
            if (username.Text.Length > 0 && password.Text.Length > 0)
            {
                EnableLogin();
            }
            else
            {
                DisableLogin();
            }
        }

        private void DisableLogin()
        {
            button.Enabled = false;
            button.SetBackgroundDrawable(GetDrawable(Resource.Drawable.blue_button_rounded_corner_disable));
        }

        private void EnableLogin()
        {
            button.Enabled = true;
            button.SetBackgroundDrawable(GetDrawable(Resource.Drawable.blue_button_rounded_corner_enable));
        }

        /// <summary>
        /// Fields are checked after trimming, username first; because of the else-if, only one
        /// error is set per attempt, and the focus moves to that field. Returns true only when both
        /// fields are non-empty.
        /// </summary>
        private bool validate()
        {
            bool validationError = false;
            View requestFocus = null;

            if (TextUtils.IsEmpty(username.Text.Trim()))
            {
                username.SetError(GetString(Resource.String.str_error_check_all_fields), null);
                requestFocus = username;
                validationError = true;
            }
            else if (TextUtils.IsEmpty(password.Text.Trim()))
            {
                password.SetError(GetString(Resource.String.str_error_check_all_fields), null);
                requestFocus = password;
                validationError = true;
            }

            if (validationError)
            {
                if (requestFocus != null)
                    requestFocus.RequestFocus();
            }
            return !validationError;
        }

        /// <summary>
        /// On success the progress dialog stays up, because the user-details and cache steps still
        /// follow.
        /// </summary>
        public void showResult(AuthenticationDTO authDTO, dynamic error)
        {
            if (authDTO != null)
            {
                // The token is stored before user details are requested.
                UserUtils.PersistAuth(authDTO);
                getUserDetails();
            }
            else
            {
                // A refused login has no error; a failed request shows its error's message.
                if (error == null)
                {
                    Toast.MakeText(context, context.Resources.GetString(Resource.String.session_expired), ToastLength.Long).Show();
                    showProgress(false);
                }
                else
                {
                    // error is dynamic, so message is bound at run time and the error object must
                    // expose a member of that name.
                    Toast.MakeText(context, (string)error.message, ToastLength.Long).Show();
                    showProgress(false);
                }
            }
        }

        private void getUserDetails()
        {
            userDetailService = new UserDetailService();
            userDetailService.getUserDetails(userDetailsDelegate);
        }

        /// <summary>
        /// The error argument is not read. A null DTO shows session_expired, and a DTO without a
        /// warehouse id shows role_for_login.
        /// </summary>
        private void userDetailsDelegate(UserDetailsDTO userDetailsDTO, Object error)
        {
            // A user whose details carry no warehouse id has no reference data to load.
            if (userDetailsDTO != null && userDetailsDTO.warehouseId != null)
            {
                userDetailsDTo = userDetailsDTO;
                UserUtils.PersistUserDetails(userDetailsDTO);
                cacheService = new CacheService();
                // Requests the LOV cache for the user's warehouse; warehouseId is nullable, and
                // the check above guarantees Value is present.
                cacheService.GetCacheData(userDetailsDTo.warehouseId.Value, (int)CacheNames.LOV, CacheDataFetched);
            }
            else
            {
                Toast.MakeText(context, context.Resources.GetString(userDetailsDTO == null ? Resource.String.session_expired : Resource.String.role_for_login), ToastLength.Long).Show();
                showProgress(false);
            }
        }

        private void CacheDataFetched(List<CacheDTO> cacheDTO, Object error)
        {
            if (cacheDTO != null)
            {
                UserUtils.PersistCacheData(cacheDTO);
                // Roles are checked in list order and the first match wins, so a user holding both
                // a QUALITY role and ROLE_DRANORIO_WH is sent to whichever appears first.
                foreach (Role role in userDetailsDTo.roles)
                {
                    // Matching uses Contains, so a role such as "ROLE_QUALITY_CHECK" counts as
                    // QUALITY. A role named "ROLE_LBA_WH" fails the first two tests and opens
                    // Lba_wh_activity.
                    if (role.roleName.Contains("QUALITY"))
                    {
                        showProgress(false);
                        StartActivity(typeof(WarehouseReceiptActivity));
                        return;
                    }
                    else if (role.roleName.Contains("ROLE_DRANORIO_WH"))
                    {
                        showProgress(false);
                        StartActivity(typeof(LandingPageActivity));
                        return;
                    }
                    else if (role.roleName.Contains("ROLE_LBA_WH"))
                    {
                        showProgress(false);
                        StartActivity(typeof(Lba_wh_activity));
                        return;
                    }
                }
                // Reached when no role matches; the user stays on the login screen.
                Toast.MakeText(context, context.Resources.GetString(Resource.String.role_for_login), ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.reference_data_not_available), ToastLength.Short).Show();
            }
            // Runs only on paths that opened no activity, ending the progress dialog begun at the
            // click.
            showProgress(false);
        }

        /// <summary>
        /// The dialog is created only for true with none shown; any call made while a dialog exists
        /// dismisses it, so a second true while it is up also closes it.
        /// </summary>
        private void showProgress(bool show)
        {
            if (show && mDialogLoading == null)
            {
                mDialogLoading = ProgressDialog.Show(context, "", context.Resources.GetString(Resource.String.loading), true);
                mDialogLoading.SetCancelable(false);
                mDialogLoading.Show();
            }
            else if (mDialogLoading != null)
            {
                mDialogLoading.Dismiss();
                mDialogLoading = null;
            }
        }

        public bool IsPlayServicesAvailable()
        {

            // Any result other than Success counts as unavailable. A resolvable error shows its
            // message and the app continues; a non-resolvable one shows a fixed message and closes
            // the activity.
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                if (GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                    Toast.MakeText(context, GoogleApiAvailability.Instance.GetErrorString(resultCode), ToastLength.Long).Show();
                else
                {
                    Toast.MakeText(context, "Play Services Not Supported", ToastLength.Long).Show();
                    Finish();
                }
                return false;
            }
            else
                return true;

        }

        /// <summary>
        /// With Bluetooth off, the system enable dialog is requested and no printer lookup happens
        /// here; with it on, the saved address goes to GetPrinterMAC.
        /// </summary>
        private void SetupBluetoothPrinter(string printerMac)
        {
            bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
            if (!bluetoothAdapter.IsEnabled)
            {
                Intent enableBtIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                StartActivityForResult(enableBtIntent, REQUEST_ENABLE_BT);
            }
            else
            {
                GetPrinterMAC(printerMac);
            }
        }

        private void SetupWifiPrinter(string printerIpAddress)
        {
            // Both an empty and a null address count as not configured.
            if (printerIpAddress == "" || printerIpAddress == null)
            {
                Toast.MakeText(context, "Please configure Wifi printer.", ToastLength.Long).Show();
            }
            else
            {
                // Connecting runs in a task on the default scheduler, so the UI thread is not
                // blocked while the printer answers.
                new Task(() =>
                {
                    QRPrinterHelper.ConnectQRPrinter(printerIpAddress);
                }).Start();
            }
        }

        private void GetPrinterMAC(string printerMac)
        {
            // Only an empty string opens the picker; any other value is passed straight to the
            // connect call.
            if (printerMac == "")
            {
                bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                pairedDevices = bluetoothAdapter.BondedDevices;

                List<string> s = new List<string>();
                foreach (BluetoothDevice bd in pairedDevices)
                    s.Add(bd.Name);

                string[] result = s.ToArray();
                global::Android.App.AlertDialog.Builder builder = new global::Android.App.AlertDialog.Builder(context);
                // Passing this makes OnClick receive the chosen index, which lines up with
                // pairedDevices because the names came from that same collection.
                builder.SetTitle("Please Select The Printer").SetItems(result, this);
                global::Android.App.AlertDialog dialog = builder.Create();
                dialog.Show();
            }
            else
            {

                new Task(() =>
                {
                    QRPrinterHelper.ConnectQRPrinter(printerMac);
                }).Start();
            }
        }

        /// <summary>
        /// Advances through pairedDevices until the counter equals the tapped index; for example,
        /// which = 2 stores the third bonded device's address. It only persists the address and
        /// opens no connection.
        /// </summary>
        public void OnClick(IDialogInterface dialog, [GeneratedEnum] int which)
        {
            var count = 0;
            foreach (BluetoothDevice bd in pairedDevices)
            {
                if (count == which)
                {
                    BluetoothUtils.PersistPrinterMACAddress(bd.Address);
                    break;
                }
                count++;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Registered for the instance-id event, so Firebase calls OnTokenRefresh when the token
    /// changes.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
        public override void OnTokenRefresh()
        {
            // Reads the current token from the FirebaseInstanceId singleton and writes it to the
            // debug log.
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "Refreshed token: " + refreshedToken);
            SendRegistrationToServer(refreshedToken);
        }
        void SendRegistrationToServer(string token)
        {
        }
    }


    /// <summary>
    /// Registered for the messaging event, so Firebase delivers incoming messages to
    /// OnMessageReceived.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseMsgService";
        public override void OnMessageReceived(RemoteMessage message)
        {
            // Data-only messages, without a notification payload, are not shown.
            if (message.GetNotification() != null)
                SendNotification(message.GetNotification().Body);
        }
        void SendNotification(string messageBody)
        {
            var intent = new Intent(this, typeof(MainActivity));
            // ClearTop removes any activities above an existing MainActivity in the task when the
            // notification opens it.
            intent.AddFlags(ActivityFlags.ClearTop);
            // OneShot lets the pending intent be used only once.
            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);
            var notificationBuilder = new Notification.Builder(this)
                .SetSmallIcon(Resource.Drawable.Icon)
                .SetContentTitle("FCM Message")
                .SetContentText(messageBody)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent);
            var notificationManager = NotificationManager.FromContext(this);
            // The fixed id 0 makes each new notification replace the one already shown.
            notificationManager.Notify(0, notificationBuilder.Build());
        }
    }
}
