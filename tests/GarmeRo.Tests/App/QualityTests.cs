/*
 * Logs in as the quality user, edits an existing lot's bags and quality parameters, then checks
 * what the server store holds after the save. A lot is opened either from row 2 of the landing
 * list, which is WL1003, or by a camera scan. Enter fills one row of the parameter list, and
 * Weight finds the weight field of one bag row.
 */
using System.Linq;
using Android.Support.V7.Widget;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Android.Views.Quality.Quality;
using GarmeRo.Android.Views.Quality.QualityParametersDetails;
using GarmeRo.Server;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// The quality check of a received lot (its bags, then its parameters) and the camera scan that
    /// opens a lot's parameters, from the quality user's landing screen.
    /// </summary>
    public class QualityTests
    {
        [Fact]
        public void QualityCheck_SavesTheLotAgainWithItsEditedBagsAndParameters()
        {
            using (AppSession app = AppSession.LoggedIn("quality", "quality123"))
            {
                // The lot count is taken first to show that the save updates WL1003 rather than
                // adding a lot.
                int lots = app.Server.Store.Lots.Count;
                app.Host.Row("lotList", 2);
                Assert.Equal("WL1003", app.Text("lotId"));
                // The first tap on the edit icon opens the bag for editing. A second tap on the
                // same row closes it and keeps the typed weight.
                app.Host.Row("bagList", 1, "imgMode_edit");
                app.Host.Type("etWeight", "58.5");
                app.Host.Row("bagList", 1, "imgMode_edit");
                app.Host.Row("bagList", 4, "imgDelete");
                // From the lot's 480 kg, deleting one bag and lowering another to 58.5 kg leaves
                // 418.5 kg over 7 bags.
                Assert.Equal("7", app.Text("bagCount"));
                Assert.Equal("418.5", app.Text("lotWeight"));
                app.Host.Click("btnProceed");
                Enter(app, 0, "11.5");
                Enter(app, 1, "4");
                Enter(app, 2, "9");
                // Typing an empty value clears the 9 in row 2. An empty parameter is not saved,
                // which is why id 3 is missing below.
                Enter(app, 2, "");
                Enter(app, 3, "Clean cup");
                app.Host.Click("btnSave");
                // The saved dialog shows the lot id as its message.
                Assert.Equal("WL1003", app.Host.Dialog.Message);
                app.Host.DialogTap("OK");

                Assert.IsType<WarehouseReceiptActivity>(app.Host.Activity);
                Lot lot = app.Lot("WL1003");
                Assert.Equal(lots, app.Server.Store.Lots.Count);
                Assert.Equal(7, lot.Bags);
                Assert.Equal(418.5, lot.Gross);
                // Display ids keep their numbers after a delete: WL1003-5 is gone, and the bags
                // after it are not renumbered.
                Assert.Equal(new[] { "WL1003-1", "WL1003-2", "WL1003-3", "WL1003-4", "WL1003-6", "WL1003-7", "WL1003-8" }, lot.BagRows.Select(b => b.bagDisplayId));
                Assert.Equal(58.5, lot.BagRows[1].grossWeight);
                Assert.Equal(new[] { "1=11.5", "2=4", "4=Clean cup" }, lot.Parameters.Select(p => p.qualityParameterId + "=" + p.qualityParameterValue));
            }
        }

        [Fact]
        public void Scan_OpensTheParametersOfTheLotWhoseCodeTheCameraSees()
        {
            using (AppSession app = AppSession.LoggedIn("quality", "quality123"))
            {
                // A scan by the quality user opens the parameters screen directly, without the bag
                // list.
                app.Scan("WL1002");
                Assert.IsType<QualityParametersActivity>(app.Host.Activity);
                Assert.Equal("WL1002", app.Text("lotId"));
                Enter(app, 0, "10");
                app.Host.Click("btnSave");
                app.Host.DialogTap("OK");

                Lot lot = app.Lot("WL1002");
                // Only parameter 1 changed. Parameter 2 keeps its earlier value of 3, and the bags
                // and weight stay as they were.
                Assert.Equal(new[] { "1=10", "2=3" }, lot.Parameters.Select(p => p.qualityParameterId + "=" + p.qualityParameterValue));
                Assert.Equal(10, lot.Bags);
                Assert.Equal(600, lot.Gross);
            }
        }

        [Fact]
        public void BagEdit_OneBagAtATimeAndOnlyAWeightAboveZero()
        {
            using (AppSession app = AppSession.LoggedIn("quality", "quality123"))
            {
                string refused = app.Str(Resource.String.quality_bag_weight_error);
                app.Host.Row("lotList", 2);
                // Opening a second bag while another is open is refused with a snackbar, and the
                // second bag's weight field stays disabled.
                app.Host.Row("bagList", 0, "imgMode_edit");
                app.Host.Row("bagList", 1, "imgMode_edit");
                Assert.Contains("snackbar: \"" + refused + "\"", app.Host.Screen());
                Assert.False(Weight(app, 1).Enabled);

                // A weight of 0 stops the open bag from closing: the refusal shows again, the
                // field stays enabled, and the lot weight still counts the old weight.
                app.Host.Type("etWeight", "0");
                app.Host.Row("bagList", 0, "imgMode_edit");
                Assert.Contains("snackbar: \"" + refused + "\"", app.Host.Screen());
                Assert.True(Weight(app, 0).Enabled);
                Assert.Equal("480", app.Text("lotWeight"));
            }
        }

        [Fact]
        public void Save_ShowsTheServersRefusalAndAnUnknownScannedLot()
        {
            using (AppSession app = AppSession.LoggedIn("quality", "quality123"))
            {
                app.Host.Row("lotList", 2);
                // Deleting row 0 eight times removes all 8 bags of WL1003.
                for (int i = 0; i < 8; i++)
                {
                    app.Host.Row("bagList", 0, "imgDelete");
                }
                app.Host.Click("btnProceed");
                app.Host.Click("btnSave");
                // The app lets an empty lot go to the save. The server refuses it, the failure
                // dialog shows the server's message, and the stored lot keeps its 8 bags.
                Assert.Equal(app.Str(Resource.String.confirm_failed_title), app.Host.Dialog.Title);
                Assert.Equal("A lot needs at least one bag", app.Host.Dialog.Message);
                Assert.Equal(8, app.Lot("WL1003").Bags);

                app.Host.DialogTap("OK");
                app.Host.Back();
                app.Host.Back();
                // A lot id the server does not know opens the failure dialog and leaves save
                // disabled.
                app.Scan("WL9999");
                Assert.Equal(app.Str(Resource.String.confirm_failed_title), app.Host.Dialog.Title);
                Assert.False(app.Host.Find<Button>("btnSave").Enabled);
            }
        }

        private static void Enter(AppSession app, int row, string value)
        {
            // The row's field is tapped first, and the value is then typed by its view id.
            app.Host.Row("parameterList", row, "etParameterValue");
            app.Host.Type("etParameterValue", value);
        }

        private static EditText Weight(AppSession app, int row)
        {
            // GetChildAt counts the row views laid out in the list, so row matches the bag's
            // position only while the list is shown from its first row.
            return app.Host.Find<RecyclerView>("bagList").GetChildAt(row).FindViewById<EditText>(Resource.Id.etWeight);
        }
    }
}
