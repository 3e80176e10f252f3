/*
 * Runs the sort flow on lot WL1006 (10 bags, 600 kg, so 60 kg a bag): pick grades, give bags or
 * weight per grade, review the sorted lots, then save to the server. One test splits the lot into
 * two new lots and prints a label for each. One checks the input refusals and a server refusal
 * that saves nothing. One pours the whole lot into an existing lot with no printer, so its label
 * is queued instead. Rows reads the review list that the assertions compare.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Widget;
using GarmeRo.Android;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Server;
using GarmeRo.SQLite;
using Xunit;

namespace GarmeRo.Tests.App
{
    /// <summary>
    /// A lot in sorting (seed WL1006: 10 bags, 600 kg) scanned on the home screen and sorted into
    /// grades (sort DON), with a label per sorted lot.
    /// </summary>
    public class SortingTests
    {
        [Fact]
        public void SortDon_SortsALotIntoTwoGrades_OneMovedBeforeSaving_AndPrintsALabelPerLot()
        {
            using (AppSession app = AppSession.WithPrinter())
            {
                app.Scan("WL1006");
                app.Host.Row("gradeList", 0, "checkbox");
                app.Host.Row("gradeList", 1, "checkbox");
                app.Host.Click("button_confirm");
                Assert.Equal(new[] { "AA", "60" }, new[] { app.Text("grade"), app.Text("estbagsize") });
                // At the 60 kg estimate, 6 bags fill the weight field with 6 × 60 = 360 kg.
                app.Host.Type("selbags", "6");
                Assert.Equal("360", app.Text("wtedon"));
                app.Host.Click("sd_confirm");
                app.Host.Type("wtedon", "200");
                // Typing 200 kg works the bags back out: 200 = 3 × 60 + 20, which is three full
                // bags plus a half bag of 20 kg, shown as 4 bags.
                Assert.Equal(new[] { "AB", "4", "1 half bag of 20 kg" }, new[] { app.Text("grade"), app.Text("selbags"), app.Text("half_bag") });
                // A lot to assign to, chosen and then unticked, is not kept.
                app.Host.Check("sort_don_checkbox");
                app.Host.Select("lot_assigned", 0);
                app.Host.Check("sort_don_checkbox");
                app.Host.Click("sd_confirm");
                // Both grades become new lots because the assignment was unticked before
                // confirming.
                Assert.Equal(new[] { "NEW LOT # AA 6 360", "NEW LOT # AB 4 200" }, Rows(app));
                // Back from the sorted lots starts again at the first grade.
                app.Host.Back();
                Assert.Equal("AA", app.Text("grade"));
                app.Host.Type("selbags", "6");
                app.Host.Click("sd_confirm");
                app.Host.Type("wtedon", "200");
                app.Host.Click("sd_confirm");

                // The AB lot goes to zone A, row 4.
                app.Host.Row("sortedLots", 1, "pencil");
                // Before editing, the AB lot's details show zone B, row 2 and Organic.
                Assert.Equal(new[] { "200", "B", "2", "Organic" }, new[] { "weight", "locationInWhTv", "rowTv", "certificationTv" }.Select(id => app.Text(id)));
                app.Host.Click("editButton");
                app.Host.Select("locInWhSpinner", 0);
                // Spinner positions are zero-based: index 0 gives zone A and index 3 gives row 4,
                // as the saved lot shows.
                app.Host.Select("rowSpinner", 3);
                app.Host.Click("saveButton");
                Assert.Null(((LandingPageActivity)app.Host.Activity).GetWhLotDTO().warehouseAreaId);
                app.Host.Click("btnConfirm");

                // The new lots are numbered WL2001 and WL2002 in the order their grades were
                // sorted.
                Assert.Equal("WL2001\nWL2002", app.Text("LOTID_Text"));
                Lot aa = app.Lot("WL2001"), ab = app.Lot("WL2002"), sorted = app.Lot("WL1006");
                Assert.Equal((5, "OUT", (int?)21, 6, 360.0, "B", 2L), (aa.Stage, aa.Direction, aa.Quality, aa.Bags, aa.Gross, aa.Zone, aa.Row));
                Assert.Equal((5, "OUT", (int?)22, 4, 200.0, "A", 4L), (ab.Stage, ab.Direction, ab.Quality, ab.Bags, ab.Gross, ab.Zone, ab.Row));
                // What was not sorted, 600 − 360 − 200 = 40 kg, stays on WL1006 as one bag, and
                // the lot stays active.
                Assert.Equal((true, "IN", 1, 40.0), (sorted.Active, sorted.Direction, sorted.Bags, sorted.Gross));
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.QRReprintSuccess))));
                List<string> labels = app.Labels();
                Assert.Equal(2, labels.Count);
                Assert.Contains("^FDLA,WL2001", labels[0]);
                Assert.Contains("GRADE: AA^FS", labels[0]);
                Assert.Contains("WEIGHT: 360 KG^FS", labels[0]);
                Assert.Contains("^FDLA,WL2002", labels[1]);
                Assert.Contains("GRADE: AB^FS", labels[1]);
                Assert.Contains("NO. OF BAGS: 4 ^FS", labels[1]);
                Assert.Contains("LAST PROCESSING: Sorting^FS", labels[1]);
            }
        }

        [Fact]
        public void SortDon_RefusesNoGradeNoBagsAndMoreThanTheLot_AndShowsTheServersRefusal()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                // Back leaves the grade screen for the home the lot was scanned on.
                app.Scan("WL1006");
                app.Host.Back();
                Assert.Null(app.Host.Dialog);
                Assert.Contains("fragments: LotProcessesFragment" + Environment.NewLine, app.Host.Screen());
                app.Scan("WL1006");
                // Confirming with no grade ticked only shows a toast and stays on the grade
                // screen.
                app.Host.Click("button_confirm");
                Assert.Equal(app.Str(Resource.String.select_grade), app.Host.Toasts.Last());
                app.Host.Row("gradeList", 2, "checkbox");
                app.Host.Click("button_confirm");
                app.Host.Click("sd_confirm");
                Assert.Equal("Please select atleast one bag to continue", app.Host.Toasts.Last());
                // A weight with a half bag, then a bag count: the bags are full again.
                app.Host.Type("wtedon", "590");
                // A bag count typed after the weight recomputes the weight from full bags. So 21
                // bags go over the lot's 600 kg and are refused, while 20 reach exactly 600 kg and
                // pass.
                app.Host.Type("selbags", "21");
                app.Host.Click("sd_confirm");
                Assert.Equal("Selected weight more than total weight", app.Host.Toasts.Last());
                app.Host.Type("selbags", "20");
                app.Host.Click("sd_confirm");
                Assert.Equal(new[] { "NEW LOT # PB 20 600" }, Rows(app));

                // Meanwhile part of the lot went elsewhere: the server refuses, nothing is saved.
                app.Lot("WL1006").Gross = 500;
                app.Host.Click("btnConfirm");
                Assert.Equal("The sorted lots weigh 600 kg, more than the 500 kg of lot WL1006", app.Host.Dialog.Message);
                Assert.DoesNotContain(app.Server.Store.Lots, l => l.Id == "WL2001");
                Assert.Equal(10, app.Lot("WL1006").Bags);
            }
        }

        [Fact]
        public void SortDon_AllOfTheLotIntoALotOfItsGrade_EndsTheLotAndQueuesTheLabelWithoutPrinter()
        {
            using (AppSession app = AppSession.LoggedIn())
            {
                app.Scan("WL1006");
                // Sorts the whole lot into one grade; lot_assigned index 0 is the existing lot
                // WL1008, so the row shows its ID instead of NEW LOT.
                app.Host.Check("checkboxDonAll");
                app.Host.Row("gradeList", 0, "checkbox");
                app.Host.Click("button_confirm");
                app.Host.Check("sort_don_checkbox");
                app.Host.Select("lot_assigned", 0);
                app.Host.Type("wtedon", "590");
                app.Host.Click("sd_confirm");
                Assert.Equal(new[] { "WL1008 AA 10 590" }, Rows(app));
                app.Host.Click("btnConfirm");

                Assert.Equal("WL1008", app.Text("LOTID_Text"));
                Lot aa = app.Lot("WL1008");
                // WL1008 ends at 20 bags and 1190 kg, which is the 10 bags and 590 kg added to
                // what it already held, while WL1006 is closed.
                Assert.Equal((true, "OUT", 20, 1190.0), (aa.Active, aa.Direction, aa.Bags, aa.Gross));
                Assert.Equal((false, "OUT"), (app.Lot("WL1006").Active, app.Lot("WL1006").Direction));
                // With no printer connected the label is queued rather than printed. The queued
                // entry carries WL1008's totals after the merge.
                Assert.True(app.Host.WaitUntil(() => app.Host.Toasts.Contains(app.Str(Resource.String.QRReprintFailed))));
                Assert.True(app.Host.WaitUntil(() => app.Queue().Count == 1));
                QRPrintData queued = app.Queue().Single();
                Assert.Equal(new[] { "WL1008", "20", "1190", "AA", "Sorting" }, new[] { queued.lotId, queued.numOfBags, queued.grossWeight, queued.gradeName, queued.lastProcess });
            }
        }

        /// <summary>The sorted lots listed before saving: lot, grade, bags, weight.</summary>
        private static string[] Rows(AppSession app)
        {
            // ChildCount counts the row views the list holds. Each row yields lot, grade, bags and
            // weight joined by spaces, for example NEW LOT # AA 6 360.
            RecyclerView list = app.Host.Find<RecyclerView>("sortedLots");
            return Enumerable.Range(0, list.ChildCount).Select(i => string.Join(" ",
                new[] { Resource.Id.mlot, Resource.Id.mgrade, Resource.Id.mbagNumber, Resource.Id.mweight }.Select(id => list.GetChildAt(i).FindViewById<TextView>(id).Text))).ToArray();
        }
    }
}
