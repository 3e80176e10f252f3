/*
 * Static wrappers that show a message either as an Android toast or as a Snackbar with an OK
 * action, each in a short or a long duration.
 */
using Android.Content;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using System;

namespace GarmeRo.Android.Helpers
{
    public static class ErrorHelper
    {
        public static void ShowShortToast(Context context, string message)
        {
            Toast.MakeText(context, message, ToastLength.Short).Show();
        }

        public static void ShowLongToast(Context context, string message)
        {
            Toast.MakeText(context, message, ToastLength.Long).Show();
        }

        public static void ShowShortSnackbar(View view, string message, Action<View> clickHandler)
        {
            // The action is labelled OK, clickHandler receives the clicked view, and tapping the
            // action also dismisses the snackbar.
            Snackbar.Make(view, message, Snackbar.LengthShort).SetAction("OK", clickHandler).Show();
        }

        public static void ShowLongSnackbar(View view, string message, Action<View> clickHandler)
        {
            Snackbar.Make(view, message, Snackbar.LengthLong).SetAction("OK", clickHandler).Show();
        }
    }
}
