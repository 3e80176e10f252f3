/*
 * Drives the app from its first screen: the login form's rules, where each role lands after
 * signing in, and logout on Back. It also covers push notifications, token refresh and the single
 * QR printer connection that QRPrinterHelper keeps. Tests about the form itself start from a bare
 * AppSession; the others sign in first.
 */
using System;
using System.IO;
using System.Linq;
using Android;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Firebase.Iid;
using GarmeRo.Android;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.QRPrinter;
using GarmeRo.Android.Views.Quality.Quality;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// The start of the app: the login screen, routing by role, the two landing screens, and the
    /// Firebase services.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Login_WarehouseUserLandsOnTheMenuAndTheLotProcessingHome()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                Assert.IsType<LandingPageActivity>(app.Host.Activity);
                Assert.Contains("fragments: LotProcessesFragment", app.Host.Screen());
                RecyclerView menu = app.Host.Find<RecyclerView>("navList");
                Assert.Equal("Procurement Process", Text(menu.GetChildAt(0), Resource.Id.text));
                Assert.Equal("Settings", Text(menu.GetChildAt(6), Resource.Id.text));
            }
        }

        [Fact]
        public void Login_QualityUserLandsOnTheLotsOfTheChosenStage()
        {
            using (AppSession app = AppSession.LoggedIn("quality", "quality123"))
            {
                Assert.IsType<WarehouseReceiptActivity>(app.Host.Activity);
                // Before a stage is chosen, the quality user's list shows WL1001 to WL1004.
                Assert.Equal(new[] { "WL1001", "WL1002", "WL1003", "WL1004" }, app.Rows("lotList", Resource.Id.tvWhLot_id));
                app.Host.Select("stageSpinner", 3);
                // Spinner index 3 is the Sorting stage, whose lots are WL1006, WL1008 and WL1009.
                Assert.Equal("Sorting", app.Host.Find<Spinner>("stageSpinner").Adapter.GetItem(3).ToString());
                Assert.Equal(new[] { "WL1006", "WL1008", "WL1009" }, app.Rows("lotList", Resource.Id.tvWhLot_id));
                app.Host.Type("searchLot", "wl1008");
                // The search ignores case: lowercase wl1008 finds WL1008.
                Assert.Equal(new[] { "WL1008" }, app.Rows("lotList", Resource.Id.tvWhLot_id));
            }
        }

        /// <summary>
        /// A wrong password shows the session_expired text, and the office and guest roles are
        /// refused with role_for_login. In each case the app stays on the login screen with no
        /// dialog left open.
        /// </summary>
        [Theory]
        [InlineData("warehouse", "wrong", Resource.String.session_expired)]
        [InlineData("office", "office123", Resource.String.role_for_login)]
        [InlineData("guest", "guest123", Resource.String.role_for_login)]
        public void Login_RefusedShowsWhyAndStaysOnTheLoginScreen(string username, string password, int message)
        {
            using (AppSession app = new AppSession())
            {
                app.Login(username, password);
                Assert.IsType<MainActivity>(app.Host.Activity);
                Assert.Equal(app.Str(message), app.Host.Toasts.Last());
                Assert.Null(app.Host.Dialog);
            }
        }

        [Fact]
        public void Login_WithoutNetworkSaysSoAndCanBeTriedAgain()
        {
            using (AppSession app = new AppSession())
            {
                // The offline flag is set only around the first attempt, so the retry through
                // btnLogin reaches the network with the fields still filled.
                Environment.SetEnvironmentVariable("GARMERO_OFFLINE", "1");
                app.Login("warehouse", "warehouse123");
                Environment.SetEnvironmentVariable("GARMERO_OFFLINE", null);
                Assert.Equal("No Network Error", app.Host.Toasts.Last());
                Assert.Null(app.Host.Dialog);
                app.Host.Click("btnLogin");
                // Sign-in completes asynchronously, so the test polls for the landing screen.
                Assert.True(app.Host.WaitUntil(() => app.Host.Activity is LandingPageActivity));
            }
        }

        [Fact]
        public void LoginScreen_ShowsTheVersionAndAsksForBothFields()
        {
            using (AppSession app = new AppSession())
            {
                Assert.Equal("Version : 1.0", app.Text("tv_form_header"));
                Assert.Equal(ViewStates.Gone, app.Host.Activity.FindViewById<TextView>(Resource.Id.tv_environment).Visibility);
                Button login = app.Host.Find<Button>("btnLogin");
                app.Host.Type("etEmail", "warehouse");
                // Login stays disabled until both fields hold text, and whitespace counts as text
                // here. Clicking then flags the blank field with str_error_check_all_fields, so
                // blank values are caught only on submit.
                Assert.False(login.Enabled);
                app.Host.Type("etPhone", "  ");
                Assert.True(login.Enabled);

                app.Host.Click("btnLogin");
                Assert.Equal(app.Str(Resource.String.str_error_check_all_fields), app.Host.Find<EditText>("etPhone").Error);
                app.Host.Type("etEmail", " ");
                app.Host.Click("btnLogin");
                // A blank username is flagged the same way, and the app stays on MainActivity.
                Assert.NotNull(app.Host.Find<EditText>("etEmail").Error);
                Assert.Null(app.Host.Dialog);
                Assert.IsType<MainActivity>(app.Host.Activity);
            }
        }

        [Fact]
        public void BackOnTheHome_AsksToLogOut()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                app.Host.Back();
                Assert.Equal("Logout", app.Host.Dialog.Title);
                // No dismisses the prompt and keeps the home screen; Yes returns to the login
                // screen.
                app.Host.DialogTap("No");
                Assert.IsType<LandingPageActivity>(app.Host.Activity);

                app.Host.Back();
                app.Host.DialogTap("Yes");
                Assert.IsType<MainActivity>(app.Host.Activity);
            }
        }

        [Fact]
        public void PushMessage_PostsANotificationThatOpensTheLogin()
        {
            using (AppSession app = new AppSession())
            {
                app.Host.Run("push Lot WL1001 is dried");
                Assert.Contains("notification: \"FCM Message\": \"Lot WL1001 is dried\"", app.Host.Screen());
                app.Host.Run("push Lot WL1001 is dried");
                // The same message pushed twice leaves one notification, as the Single check after
                // the data-only push confirms. That notification opens MainActivity with ClearTop.
                Assert.Contains("notification: \"FCM Message\": \"Lot WL1001 is dried\"", app.Host.Screen());
                Intent open = Phone.Notifications[0].ContentIntent.Intent;
                Assert.Equal(typeof(MainActivity), open.Component);
                Assert.Equal(ActivityFlags.ClearTop, open.Flags);
                // A data-only message, with no notification payload, posts nothing.
                Phone.Push(null);
                Assert.Single(Phone.Notifications);

                // Console.Error is swapped to capture the token log and restored in finally, so
                // later tests write to the real stream.
                TextWriter log = Console.Error;
                StringWriter logged = new StringWriter();
                Console.SetError(logged);
                try
                {
                    Phone.RefreshToken();
                }
                finally
                {
                    Console.SetError(log);
                }
                Assert.Contains("Refreshed token: " + FirebaseInstanceId.Instance.Token, logged.ToString());
            }
        }

        [Fact]
        public void QRPrinter_KeepsOneConnectionToAReachablePrinter()
        {
            using (AppSession app = new AppSession())
            {
                // An address that does not answer yields null and leaves no printer selected.
                Assert.Null(QRPrinterHelper.ConnectQRPrinter("AA:BB:CC:DD:EE:FF"));
                Assert.False(QRPrinterHelper.isPrinterSelected);
                var connection = QRPrinterHelper.ConnectQRPrinter(AppSession.Printer);
                // A second connect to the same printer returns the connection already open.
                Assert.Same(connection, QRPrinterHelper.ConnectQRPrinter(AppSession.Printer));
                Assert.True(QRPrinterHelper.isPrinterSelected);
                connection.Write(new byte[] { 65, 66 });
                QRPrinterHelper.DisconnectQRPrinter();
                Assert.False(connection.IsConnected);
                Assert.False(QRPrinterHelper.isPrinterSelected);
                // Bytes 65 and 66 written on the connection reach the spool file as the text AB.
                Assert.Equal("AB", File.ReadAllText(app.Spool));
            }
        }

        private static string Text(View row, int id)
        {
            return row.FindViewById<TextView>(id).Text;
        }
    }
}
