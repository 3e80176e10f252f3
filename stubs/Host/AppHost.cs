// The start of the app on the Android stand-in: plays the phone's user. It launches an activity,
// taps, types, selects and scans as a person would, waits until the app is idle, and shows the
// screen as text. Program.cs reads its commands from standard input; tests call it directly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Plugins.Tscdll;

namespace Host
{
    public sealed class AppHost : IDisposable
    {
        readonly SynchronizationContext previousContext = SynchronizationContext.Current;
        int toastsSeen, snackbarsSeen;
        readonly HashSet<Notification> notificationsSeen = new HashSet<Notification>();

        /// <summary>Points HOME at the data folder (GARMERO_DATA, else ./garmero-data), registers
        /// the Java classes played in C#, and makes the calling thread the phone's UI thread.</summary>
        public AppHost()
        {
            DataFolder = Path.GetFullPath(Environment.GetEnvironmentVariable("GARMERO_DATA") ?? "garmero-data");
            Environment.SetEnvironmentVariable("HOME", DataFolder);
            // The app keeps its files in its documents folder (SpecialFolder.Personal, $HOME/Documents here).
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            Java.Interop.TypeManager.RegisterType(TscPrinter.JavaClass, typeof(TscPrinter));
            Phone.Reset();
            Phone.App = Assembly.Load("GarmeRo.Android");
            Phone.BindUiThread();
        }

        public string DataFolder { get; }

        public Activity Activity => Phone.Current;

        public IReadOnlyList<string> Toasts => Phone.Toasts;

        public AlertDialog Dialog
        {
            get
            {
                lock (Phone.Dialogs)
                    return (AlertDialog)Phone.Dialogs.LastOrDefault();
            }
        }

        /// <summary>Launches the activity with this full class name, or the manifest's launcher.</summary>
        public Activity Launch(string activity = null)
        {
            var type = activity == null ? Phone.LauncherActivity : Phone.FindType(activity) ?? throw new ArgumentException("No activity " + activity);
            Phone.Launch(new Intent(Application.Context, type));
            WaitIdle();
            return Activity;
        }

        /// <summary>The shown view with this id (the name in the app's Resource.Id).</summary>
        public T Find<T>(string id) where T : View
        {
            if (!Phone.ResourceIds("Id").TryGetValue(id, out var number))
                throw new ArgumentException("No view id " + id);
            var root = Activity?.ContentView;
            return (T)(Views(root, Covered()).FirstOrDefault(v => v.Id == number && v.IsShown)
                ?? throw new ArgumentException("No view " + id + " on the screen"));
        }

        /// <summary>Types into the focused field when it has this id (a row's field tapped with
        /// row), else into the first shown view with it.</summary>
        public void Type(string id, string text)
        {
            var view = Phone.Focused is TextView focused && focused.IsShown && focused.Window == Activity && Phone.ResourceName("Id", focused.Id) == id ? focused : Find<View>(id);
            if (view is SearchView search)
                search.SetQuery(text, false);
            else
            {
                var field = (TextView)Usable(view, id);
                field.RequestFocus();
                field.Text = text;
            }
            WaitIdle();
        }

        public void Click(string id) => Tap(Find<View>(id), id);

        public void Check(string id) => Tap(Find<CompoundButton>(id), id);

        public void Select(string id, int position)
        {
            var spinner = (Spinner)Usable(Find<Spinner>(id), id);
            if (position < 0 || position >= (spinner.Adapter?.Count ?? 0))
                throw new ArgumentException(id + " has no item " + position);
            spinner.SetSelection(position);
            WaitIdle();
        }

        /// <summary>Taps row n of a list, or the view with childId in that row.</summary>
        public void Row(string listId, int n, string childId = null)
        {
            var row = Find<RecyclerView>(listId).GetChildAt(n) ?? throw new ArgumentException(listId + " has no row " + n);
            if (childId == null)
            {
                Tap(row, listId + " row " + n);
                return;
            }
            int number = Phone.ResourceIds("Id").TryGetValue(childId, out var value) ? value : throw new ArgumentException("No view id " + childId);
            Tap(Views(row).FirstOrDefault(v => v.Id == number && v.IsShown) ?? throw new ArgumentException("No " + childId + " in row " + n), childId);
        }

        /// <summary>A key of the phone: back, home (the app goes to the background and comes back),
        /// or enter (the keyboard's Enter in the focused field: a line break in a multi-line field,
        /// else its action key).</summary>
        public void Key(string key)
        {
            if (key == "back")
                Phone.Back();
            else if (key == "home")
                Phone.Home();
            else if (key == "enter" && Phone.Focused is EditText { Multiline: true } lines)
                lines.Append("\n");
            else if (key == "enter" && Phone.Focused is TextView field)
                field.OnEditorAction(field.ImeOptions);
            else
                throw new ArgumentException("No key " + key);
            WaitIdle();
        }

        public void Back() => Key("back");

        /// <summary>Shows a QR code to the running camera.</summary>
        public void Scan(string text)
        {
            Phone.Scan(text);
            WaitIdle();
        }

        /// <summary>Taps a button or item of the open dialog, or else the action of a snackbar.</summary>
        public void DialogTap(string button)
        {
            var dialog = Dialog;
            Snackbar snackbar;
            lock (Phone.Snackbars)
                snackbar = Phone.Snackbars.LastOrDefault(s => s.ActionText == button);
            if (dialog != null)
                dialog.Tap(button);
            else if (snackbar != null)
                snackbar.Tap();
            else
                throw new ArgumentException("No dialog or snackbar with " + button);
            WaitIdle();
        }

        /// <summary>Runs one command line: type, click, check, select, row, key, scan, dialog, push.</summary>
        public void Run(string line)
        {
            WaitIdle(); // the phone ran on while no command came (timers, scale readings)
            var words = line.Trim().Split(' ');
            string Rest(int from) => string.Join(" ", words.Skip(from));
            switch (words[0])
            {
                case "type": Type(words[1], Rest(2)); break;
                case "click": Click(words[1]); break;
                case "check": Check(words[1]); break;
                case "select": Select(words[1], int.Parse(words[2])); break;
                case "row": Row(words[1], int.Parse(words[2]), words.Length > 3 ? words[3] : null); break;
                case "key": Key(words[1]); break;
                case "scan": Scan(Rest(1)); break;
                case "dialog": DialogTap(Rest(1)); break;
                case "push": Phone.Push(Rest(1)); WaitIdle(); break;
                default: throw new ArgumentException("Unknown command " + words[0]);
            }
        }

        void Tap(View view, string name)
        {
            Usable(view, name).RequestFocus();
            view.PerformClick();
            WaitIdle();
        }

        static View Usable(View view, string name)
        {
            if (!view.Enabled)
                throw new InvalidOperationException(name + " is disabled");
            return view;
        }

        /// <summary>Runs the UI work until the app is quiet: nothing queued, no HTTP request in
        /// flight, for a short while (or until the time-out, for apps that never rest).</summary>
        public void WaitIdle(int quietMilliseconds = 150, int timeoutMilliseconds = 20000)
        {
            long start = Environment.TickCount64, busy = start;
            while (Environment.TickCount64 - start < timeoutMilliseconds)
            {
                Phone.RunPending();
                if (Volatile.Read(ref ModernHttpClient.NativeMessageHandler.InFlight) > 0)
                    busy = Environment.TickCount64;
                long quiet = Environment.TickCount64 - Math.Max(busy, Phone.LastUiWork);
                if (quiet >= quietMilliseconds)
                    return;
                Phone.WaitForWork((int)Math.Min(quietMilliseconds - quiet, 20));
            }
        }

        /// <summary>Keeps running UI work until the condition holds; false on time-out.</summary>
        public bool WaitUntil(Func<bool> condition, int timeoutMilliseconds = 10000)
        {
            long start = Environment.TickCount64;
            while (!condition())
            {
                if (Environment.TickCount64 - start > timeoutMilliseconds)
                    return false;
                Phone.WaitForWork(20);
                Phone.RunPending();
            }
            return true;
        }

        /// <summary>The screen: the activity and its fragments, each shown view with its id, kind
        /// and state, list rows, the open dialog, and the toasts, snackbars and notifications that
        /// came (or replaced one with the same id) since the last look.</summary>
        public string Screen()
        {
            var screen = new StringBuilder();
            var activity = Activity;
            if (activity == null)
                return "(the app has closed)";
            screen.AppendLine(activity.GetType().Name);
            if (activity is FragmentActivity fragments && fragments.SupportFragmentManager.Fragments.Count > 0)
                screen.AppendLine("  fragments: " + string.Join(", ", fragments.SupportFragmentManager.Fragments.Select(f => f.GetType().Name)));
            Describe(activity.ContentView, "  ", screen, Covered());
            lock (Phone.Dialogs)
                foreach (AlertDialog dialog in Phone.Dialogs)
                    screen.AppendLine("  " + (dialog is ProgressDialog ? "progress" : "dialog") + " " + Quote(dialog.Title) + ": " + Quote(dialog.Message)
                        + (dialog.Items.Count > 0 ? " | items: " + string.Join(", ", dialog.Items.Select((item, i) => i + " " + Quote(item))) : "")
                        + (dialog.Buttons.Any() ? " | buttons: " + string.Join(", ", dialog.Buttons.Select(Quote)) : ""));
            lock (Phone.Toasts)
                foreach (var toast in Phone.Toasts.Skip(toastsSeen))
                    screen.AppendLine("  toast: " + Quote(toast));
            toastsSeen = Phone.Toasts.Count;
            lock (Phone.Snackbars)
                foreach (var snackbar in Phone.Snackbars.Skip(snackbarsSeen))
                    screen.AppendLine("  snackbar: " + Quote(snackbar.Text) + (snackbar.ActionText != null ? " [" + snackbar.ActionText + "]" : ""));
            snackbarsSeen = Phone.Snackbars.Count;
            lock (Phone.Notifications)
                foreach (var notification in Phone.Notifications.Values.Where(notificationsSeen.Add))
                    screen.AppendLine("  notification: " + Quote(notification.Title) + ": " + Quote(notification.Text));
            return screen.ToString().TrimEnd();
        }

        /// <summary>The views of the fragments that a newer fragment covers: the app's fragment
        /// containers fill the screen, so the fragment shown last is the one the user sees.</summary>
        HashSet<View> Covered()
        {
            var shown = (Activity as FragmentActivity)?.SupportFragmentManager.Fragments.Where(f => f.View != null).Select(f => f.View).ToList();
            return new HashSet<View>(shown?.Take(shown.Count - 1) ?? Enumerable.Empty<View>());
        }

        static void Describe(View view, string indent, StringBuilder screen, HashSet<View> covered = null)
        {
            if (view == null || view.Visibility != ViewStates.Visible || covered?.Contains(view) == true)
                return;
            if (view is RecyclerView list)
            {
                screen.AppendLine(indent + Line(view) + " " + list.ChildCount + " rows");
                for (int i = 0; i < list.ChildCount; i++)
                {
                    var row = new StringBuilder();
                    Describe(list.GetChildAt(i), "", row);
                    screen.AppendLine(indent + "  " + i + ": " + string.Join(" | ", row.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries)));
                }
                return;
            }
            if (view is ViewGroup group && !(view is Spinner))
            {
                if (view.Id != -1 && view.HasClickHandler)
                    screen.AppendLine(indent + Line(view));
                for (int i = 0; i < group.ChildCount; i++)
                    Describe(group.GetChildAt(i), indent, screen, covered);
                return;
            }
            if (view.Id != -1 || (view is TextView text && text.Text.Length > 0))
                screen.AppendLine(indent + Line(view));
        }

        static string Line(View view)
        {
            var id = Phone.ResourceName("Id", view.Id);
            var line = new StringBuilder((id != null ? "[" + id + "] " : "") + view.GetType().Name);
            switch (view)
            {
                case CompoundButton button:
                    line.Append((button.Text.Length > 0 ? " " + Quote(button.Text) : "") + (button.Checked ? " checked" : " unchecked"));
                    break;
                case TextView text:
                    line.Append(" " + Quote(text.Text));
                    if (text.Text.Length == 0 && text.Hint != null)
                        line.Append(" hint " + Quote(text.Hint));
                    if (text.Error != null)
                        line.Append(" error " + Quote(text.Error));
                    break;
                case Spinner spinner:
                    int position = spinner.SelectedItemPosition, count = spinner.Adapter?.Count ?? 0;
                    var item = position >= 0 && position < count ? spinner.Adapter.GetView(position, null, spinner) : null;
                    line.Append(" " + Quote(string.Join(" ", Views(item).OfType<TextView>().Select(t => t.Text)))
                        + " (" + (position + 1) + " of " + count + ")");
                    break;
                case SearchView search:
                    line.Append(" " + Quote(search.Query));
                    break;
                case ImageView image when image.Image != null:
                    line.Append(" " + image.Image);
                    break;
            }
            if (!view.Enabled)
                line.Append(" disabled");
            return line.ToString();
        }

        static string Quote(string text) => text == null ? "\"\"" : "\"" + text.Replace("\n", "\\n") + "\"";

        static IEnumerable<View> Views(View view, HashSet<View> covered = null)
        {
            if (view == null || covered?.Contains(view) == true)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Views(group.GetChildAt(i), covered))
                        yield return child;
        }

        public void Dispose()
        {
            Phone.Reset();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }
    }
}
