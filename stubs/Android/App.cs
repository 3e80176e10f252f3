// Stand-in for Android.App: activities with the lifecycle the Phone drives, dialogs and progress
// dialogs that the Phone records as shown, notifications, and the manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    public enum FragmentTransit
    {
        FragmentOpen = 4097,
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Activity : ContextWrapper
    {
        bool resumed;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Intent Intent { get; set; }

        /// <summary>The root of the view tree set by SetContentView.</summary>
        public View ContentView { get; private set; }

        public virtual Window Window { get; } = new Window();

        internal bool IsResumed => resumed;

        public virtual void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(this).Inflate(layoutResID, null);

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public virtual void OnBackPressed() => Finish();

        public virtual void Finish() => Phone.Finish(this);

        public void RunOnUiThread(Action action) => Phone.RunOnUiThread(action);

        /// <summary>
        /// The request code is ignored and the intent is only started through Phone; Android hands
        /// that code back to the caller's OnActivityResult, which this stub does not do.
        /// </summary>
        public virtual void StartActivityForResult(Intent intent, int requestCode) => Phone.Start(intent);

        internal void PerformCreate()
        {
            OnCreate(null);
            OnStart();
            PerformResume();
        }

        internal void PerformRestart()
        {
            OnRestart();
            OnStart();
            PerformResume();
        }

        void PerformResume()
        {
            resumed = true;
            OnResume();
            OnResumed(true);
        }

        /// <summary>
        /// Here pausing always stops as well, and only a resumed activity is paused; in Android an
        /// activity can get OnPause and stay visible without OnStop.
        /// </summary>
        internal void PerformPause()
        {
            if (!resumed)
                return;
            resumed = false;
            OnResumed(false);
            OnPause();
            OnStop();
        }

        internal void PerformDestroy()
        {
            PerformPause();
            OnDestroy();
        }

        /// <summary>After the activity comes to the front or before it leaves it: surfaces are
        /// created or destroyed (and fragments follow, in FragmentActivity).</summary>
        internal virtual void OnResumed(bool value)
        {
            foreach (var surface in Views(ContentView).OfType<SurfaceView>())
                surface.SetCreated(value);
        }

        internal static IEnumerable<View> Views(View view)
        {
            if (view == null)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Views(group.GetChildAt(i)))
                        yield return child;
        }
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }

    public class Service : ContextWrapper
    {
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        protected Dialog(Context context)
        {
        }

        public string Title { get; private set; }

        public bool Cancelable { get; private set; } = true;

        public bool IsShowing
        {
            get
            {
                lock (Phone.Dialogs)
                    return Phone.Dialogs.Contains(this);
            }
        }

        public virtual void SetTitle(string title) => Title = title;

        public void SetCancelable(bool flag) => Cancelable = flag;

        /// <summary>
        /// Showing only records the dialog in Phone.Dialogs, once even if shown twice; Android puts
        /// the dialog's window on screen.
        /// </summary>
        public virtual void Show()
        {
            lock (Phone.Dialogs)
                if (!Phone.Dialogs.Contains(this))
                    Phone.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            lock (Phone.Dialogs)
                Phone.Dialogs.Remove(this);
        }

        public void Cancel() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;
        readonly SortedDictionary<int, (string Label, Action<IDialogInterface, int> Handler)> buttons =
            new SortedDictionary<int, (string, Action<IDialogInterface, int>)>();
        string[] items;
        IDialogInterfaceOnClickListener itemsListener;

        protected AlertDialog(Context context) : base(context)
        {
        }

        public string Message { get; private set; }

        public IReadOnlyList<string> Items => items ?? new string[0];

        public IEnumerable<string> Buttons => buttons.Values.Select(b => b.Label);

        public void SetMessage(string message) => Message = message;

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonPositive, text, handler);

        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonNegative, text, handler);

        void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[which] = (text, (d, w) => handler?.Invoke(d, new DialogClickEventArgs(w)));
        }

        /// <summary>Taps a button (by its label) or a list item (by its text or index); the dialog
        /// closes after the handler ran.</summary>
        public void Tap(string name)
        {
            int index = Array.IndexOf(items ?? new string[0], name);
            if (index < 0 && items != null && int.TryParse(name, out var n) && n >= 0 && n < items.Length)
                index = n;
            if (index >= 0)
                itemsListener?.OnClick(this, index);
            else
            {
                var button = buttons.FirstOrDefault(b => string.Equals(b.Value.Label, name, StringComparison.OrdinalIgnoreCase));
                if (button.Value.Label == null)
                    throw new ArgumentException("The dialog has no button or item '" + name + "'");
                button.Value.Handler?.Invoke(this, button.Key);
            }
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly List<Action<AlertDialog>> settings = new List<Action<AlertDialog>>();

            public Builder(Context context)
            {
                this.context = context;
            }

            Builder With(Action<AlertDialog> setting)
            {
                settings.Add(setting);
                return this;
            }

            public virtual Builder SetTitle(string title) => With(d => d.SetTitle(title));

            public virtual Builder SetMessage(string message) => With(d => d.Message = message);

            public virtual Builder SetCancelable(bool cancelable) => With(d => d.SetCancelable(cancelable));

            /// <summary>
            /// The flag is ignored here; in Android it makes the dialog use the inverse background.
            /// </summary>
            public virtual Builder SetInverseBackgroundForced(bool useInverseBackground) => this;

            public virtual Builder SetItems(string[] items, IDialogInterfaceOnClickListener listener) => With(d =>
            {
                d.items = items;
                d.itemsListener = listener;
            });

            public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => With(d => d.SetButton(ButtonPositive, text, handler));

            public virtual Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => With(d => d.buttons[ButtonPositive] = (text, listener.OnClick));

            public virtual Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => With(d => d.SetButton(ButtonNegative, text, handler));

            public virtual AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                settings.ForEach(s => s(dialog));
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        ProgressDialog(Context context) : base(context)
        {
        }

        /// <summary>
        /// The indeterminate flag is ignored here and no progress bar exists; Android's
        /// ProgressDialog.Show applies it to the dialog.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context);
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.Show();
            return dialog;
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent)
        {
            Intent = intent;
        }

        public Intent Intent { get; }

        /// <summary>
        /// Request code and flags are ignored and each call wraps the intent in a new object;
        /// Android matches existing pending intents by intent and request code and honours flags
        /// such as OneShot.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
    }

    public class Notification : Java.Lang.Object
    {
        public string Title { get; private set; }

        public string Text { get; private set; }

        public PendingIntent ContentIntent { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            /// <summary>
            /// The icon is dropped here; Android refuses to post a notification without a valid
            /// small icon.
            /// </summary>
            public virtual Builder SetSmallIcon(int icon) => this;

            public virtual Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public virtual Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            /// <summary>
            /// Auto-cancel is ignored here; in Android it removes the notification when the user
            /// taps it.
            /// </summary>
            public virtual Builder SetAutoCancel(bool autoCancel) => this;

            public virtual Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public virtual Notification Build() => notification;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public static NotificationManager FromContext(Context context) => new NotificationManager();

        public virtual void Notify(int id, Notification notification)
        {
            lock (Phone.Notifications)
                Phone.Notifications[id] = notification;
        }
    }
}
