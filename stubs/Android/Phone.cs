// Stand-in for the Android device itself: the UI thread and its message queue, the stack of
// running activities, the app's package (manifest, resources next to the app assembly) and what
// the system shows on screen (dialogs, toasts, snackbars, notifications), and the Firebase messages
// it hands to the app's services. The host drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Vision;
using Android.Support.Design.Widget;
using Android.Views;
using Firebase.Iid;
using Firebase.Messaging;

namespace Android
{
    public static class Phone
    {
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly List<Activity> activities = new List<Activity>();
        static Thread uiThread;
        static Assembly app;
        static Dictionary<string, Dictionary<string, int>> resourceIds;

        /// <summary>Environment.TickCount64 when the UI queue last got or ran work.</summary>
        public static long LastUiWork { get; private set; }

        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<Snackbar> Snackbars = new List<Snackbar>();
        public static readonly Dictionary<int, Notification> Notifications = new Dictionary<int, Notification>();
        /// <summary>Intents for system screens (e.g. enabling Bluetooth) that the app asked for.</summary>
        public static readonly List<Intent> SystemRequests = new List<Intent>();
        internal static readonly List<CameraSource> Cameras = new List<CameraSource>();

        /// <summary>Makes the calling thread the UI thread, with a SynchronizationContext that
        /// brings awaits back to the UI queue.</summary>
        public static void BindUiThread()
        {
            uiThread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new UiContext());
        }

        public static bool OnUiThread => Thread.CurrentThread == uiThread;

        public static void Post(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
                LastUiWork = Environment.TickCount64;
                Monitor.PulseAll(queue);
            }
        }

        public static void RunOnUiThread(Action action)
        {
            if (OnUiThread)
                action();
            else
                Post(action);
        }

        /// <summary>Runs the queued UI work on the calling (UI) thread until the queue is empty.</summary>
        public static bool RunPending()
        {
            bool ran = false;
            while (true)
            {
                Action action;
                lock (queue)
                {
                    if (queue.Count == 0)
                        return ran;
                    action = queue.Dequeue();
                    LastUiWork = Environment.TickCount64;
                }
                action();
                ran = true;
            }
        }

        /// <summary>Waits up to the given time for work to be posted; true if the queue has work.</summary>
        public static bool WaitForWork(int milliseconds)
        {
            lock (queue)
            {
                if (queue.Count == 0)
                    Monitor.Wait(queue, milliseconds);
                return queue.Count > 0;
            }
        }

        public static Assembly App
        {
            get => app;
            set
            {
                app = value;
                resourceIds = null;
            }
        }

        /// <summary>Folder of the app assembly, where its Resources/, Assets/ and manifest are copied.</summary>
        public static string AppFolder => Path.GetDirectoryName(App.Location);

        public static XElement Manifest => XElement.Load(Path.Combine(AppFolder, "AndroidManifest.xml"));

        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>The activity that the manifest names as MAIN/LAUNCHER.</summary>
        public static Type LauncherActivity
        {
            get
            {
                var activity = Manifest.Descendants("activity").First(a => a.Descendants("category")
                    .Any(c => (string)c.Attribute(AndroidNs + "name") == "android.intent.category.LAUNCHER"));
                return FindType((string)activity.Attribute(AndroidNs + "name"));
            }
        }

        public static Type FindType(string fullName)
        {
            return App?.GetType(fullName) ?? AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
        }

        /// <summary>The app's Resource.Kind constants (Kind = Id, Layout, String, ...) by name.</summary>
        public static Dictionary<string, int> ResourceIds(string kind)
        {
            if (resourceIds == null)
            {
                var resource = App.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
                resourceIds = resource.GetNestedTypes().ToDictionary(t => t.Name, t => t.GetFields()
                    .Where(f => f.FieldType == typeof(int)).ToDictionary(f => f.Name, f => (int)f.GetValue(null)));
            }
            return resourceIds.TryGetValue(kind, out var ids) ? ids : new Dictionary<string, int>();
        }

        public static string ResourceName(string kind, int id)
        {
            return ResourceIds(kind).FirstOrDefault(p => p.Value == id).Key;
        }

        /// <summary>The view that has the focus, which keys go to.</summary>
        public static View Focused { get; internal set; }

        public static IReadOnlyList<Activity> Activities => activities;

        public static Activity Current => activities.LastOrDefault();

        /// <summary>Creates the activity the intent names and brings it to the front.</summary>
        public static Activity Launch(Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            if (App == null)
                App = intent.Component.Assembly;
            var previous = Current;
            activities.Add(activity);
            previous?.PerformPause();
            activity.PerformCreate();
            return activity;
        }

        internal static void Start(Intent intent)
        {
            if (intent.Component == null)
                SystemRequests.Add(intent);
            else
                Post(() => Launch(intent));
        }

        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                if (!activities.Contains(activity))
                    return;
                bool wasCurrent = activity == Current;
                activities.Remove(activity);
                activity.PerformDestroy();
                if (wasCurrent)
                    Current?.PerformRestart();
            });
        }

        /// <summary>The Back key: cancels an open dialog, else goes to the focused view's key
        /// listener, else to the activity.</summary>
        public static void Back()
        {
            Dialog dialog;
            lock (Dialogs)
                dialog = Dialogs.LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Cancelable)
                    dialog.Cancel();
                return;
            }
            var focused = Focused;
            if (focused != null && focused.Window == Current && focused.DispatchKey(Keycode.Back))
                return;
            Current?.OnBackPressed();
        }

        /// <summary>The Home key, then the app's icon: the app goes to the background and comes back
        /// to the front.</summary>
        public static void Home()
        {
            var activity = Current;
            activity?.PerformPause();
            activity?.PerformRestart();
        }

        /// <summary>The camera sees a QR code: every started camera hands it to its detector.</summary>
        public static void Scan(string text)
        {
            foreach (var camera in Cameras.ToList())
                camera.Detect(text);
        }

        /// <summary>Firebase hands a message with this notification text to the app's messaging
        /// service (the manifest's service for MESSAGING_EVENT); with no text, a data-only message.</summary>
        public static void Push(string body)
        {
            var message = new RemoteMessage(body == null ? null : new RemoteMessage.Notification { Body = body });
            ((FirebaseMessagingService)Service("com.google.firebase.MESSAGING_EVENT")).OnMessageReceived(message);
        }

        /// <summary>Firebase tells the app's instance id service (INSTANCE_ID_EVENT) of a new token.</summary>
        public static void RefreshToken() => ((FirebaseInstanceIdService)Service("com.google.firebase.INSTANCE_ID_EVENT")).OnTokenRefresh();

        static Service Service(string action)
        {
            var service = Manifest.Descendants("service").First(s => s.Descendants("action")
                .Any(a => (string)a.Attribute(AndroidNs + "name") == action));
            return (Service)Activator.CreateInstance(FindType((string)service.Attribute(AndroidNs + "name")));
        }

        /// <summary>Forgets the running app, so that a new one can be launched in the same process.</summary>
        public static void Reset()
        {
            foreach (var activity in activities.AsEnumerable().Reverse().ToList())
                activity.PerformDestroy();
            activities.Clear();
            lock (queue)
                queue.Clear();
            Dialogs.Clear();
            Toasts.Clear();
            Snackbars.Clear();
            Notifications.Clear();
            SystemRequests.Clear();
            Cameras.Clear();
            Focused = null;
        }

        class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Phone.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (OnUiThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Phone.Post(() =>
                    {
                        d(state);
                        done.Set();
                    });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
