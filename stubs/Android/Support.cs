// Stand-in for the Android Support libraries (V4 fragments and compat helpers, V7 AppCompat,
// RecyclerView and SearchView, Design's Snackbar): fragment transactions run when committed and
// the back stack undoes them; a RecyclerView creates and binds a row for every item.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal int State; // 0 detached, 1 created, 2 view created and started, 3 resumed
        internal int ContainerId;

        public Fragment()
        {
        }

        public FragmentActivity Activity { get; private set; }

        public Context Context => Activity;

        public Resources Resources => Activity.Resources;

        public FragmentManager FragmentManager => Activity?.SupportFragmentManager;

        public View View { get; private set; }

        public Bundle Arguments { get; set; }

        public bool IsAdded => State > 0 && FragmentManager.Added.Contains(this);

        public virtual void OnAttach(Context context)
        {
            if (context is global::Android.App.Activity activity)
                OnAttach(activity);
        }

        public virtual void OnAttach(global::Android.App.Activity activity)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityForResult(intent, requestCode);

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
        }

        /// <summary>The user grants every permission asked for.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // The reply is posted to the UI queue, so OnRequestPermissionsResult runs only after
            // this call returns, and no dialog is shown.
            Phone.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        /// <summary>Brings the fragment up into the container: attach and create once, then a new
        /// view, started, and resumed when its activity is.</summary>
        internal void Show(FragmentActivity activity, ViewGroup container)
        {
            if (State == 0)
            {
                Activity = activity;
                OnAttach((Context)activity);
                OnCreate(null);
                State = 1;
            }
            View = OnCreateView(LayoutInflater.From(activity), container, null);
            if (View != null)
                container.AddView(View);
            OnActivityCreated(null);
            OnStart();
            State = 2;
            SetResumed(activity.IsResumed);
        }

        internal void SetResumed(bool value)
        {
            if (value && State == 2)
            {
                State = 3;
                OnResume();
            }
            else if (!value && State == 3)
            {
                State = 2;
                OnPause();
            }
            else
                return;
            // The surfaces in the fragment's view exist while it is resumed.
            foreach (var surface in global::Android.App.Activity.Views(View).OfType<SurfaceView>())
                surface.SetCreated(value);
        }

        /// <summary>Takes the fragment's view down; a fragment that is not kept on the back stack
        /// is destroyed too.</summary>
        internal void Hide(bool destroy)
        {
            SetResumed(false);
            if (State == 2)
            {
                OnStop();
                OnDestroyView();
                View?.Parent?.RemoveView(View);
                View = null;
                State = 1;
            }
            if (destroy && State == 1)
            {
                OnDestroy();
                OnDetach();
                State = 0;
            }
        }
    }

    public class FragmentActivity : global::Android.App.Activity
    {
        FragmentManager fragments;

        public virtual FragmentManager SupportFragmentManager => fragments ?? (fragments = new FragmentManager(this));

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                base.OnBackPressed();
        }

        internal override void OnResumed(bool value)
        {
            base.OnResumed(value);
            foreach (var fragment in SupportFragmentManager.Added.ToList())
                fragment.SetResumed(value);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly Stack<List<Action>> backStack = new Stack<List<Action>>();
        internal readonly List<Fragment> Added = new List<Fragment>();
        int pendingPops;

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        public int BackStackEntryCount => backStack.Count;

        public IList<Fragment> Fragments => Added.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentById(int id) => Added.LastOrDefault(f => f.ContainerId == id);

        /// <summary>As on Android, the pop waits for the UI queue, and runs before any transaction
        /// committed after it: a loop over BackStackEntryCount asks for one pop per entry.</summary>
        public void PopBackStack()
        {
            if (pendingPops++ == 0)
                Phone.Post(RunPendingPops);
        }

        void RunPendingPops()
        {
            for (; pendingPops > 0; pendingPops--)
                PopBackStackImmediate();
        }

        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0)
                return false;
            var undo = backStack.Pop();
            for (int i = undo.Count - 1; i >= 0; i--)
                undo[i]();
            return true;
        }

        internal void Add(int containerId, Fragment fragment)
        {
            var container = activity.FindViewById<ViewGroup>(containerId)
                ?? throw new Java.Lang.RuntimeException("No view found for id 0x" + containerId.ToString("x") + " for fragment " + fragment.GetType().Name);
            fragment.ContainerId = containerId;
            Added.Add(fragment);
            fragment.Show(activity, container);
        }

        internal void Remove(Fragment fragment, bool destroy)
        {
            Added.Remove(fragment);
            fragment.Hide(destroy);
        }

        /// <summary>Runs the transaction's operations; with addToBackStack, keeps how to undo them.</summary>
        internal void Run(List<(int ContainerId, Fragment Fragment, bool Replace)> ops, bool addToBackStack)
        {
            RunPendingPops();
            var undo = new List<Action>();
            foreach (var (containerId, fragment, replace) in ops)
            {
                if (replace)
                {
                    var removed = Added.Where(f => f.ContainerId == containerId).ToList();
                    removed.ForEach(f => Remove(f, !addToBackStack));
                    Add(containerId, fragment);
                    undo.Add(() =>
                    {
                        Remove(fragment, true);
                        removed.ForEach(f => Add(containerId, f));
                    });
                }
                else
                {
                    int container = fragment.ContainerId;
                    Remove(fragment, !addToBackStack);
                    undo.Add(() => Add(container, fragment));
                }
            }
            if (addToBackStack)
                backStack.Push(undo);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        public const int TransitFragmentOpen = 4097;
        public const int TransitFragmentFade = 4099;
        readonly FragmentManager manager;
        readonly List<(int, Fragment, bool)> ops = new List<(int, Fragment, bool)>();
        bool addToBackStack;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            ops.Add((containerViewId, fragment, true));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add((0, fragment, false));
            return this;
        }

        /// <summary>
        /// The transition is ignored and nothing is animated.
        /// </summary>
        public FragmentTransaction SetTransition(int transit) => this;

        public FragmentTransaction AddToBackStack(string name)
        {
            // The entry name is ignored, since the back stack keeps only undo actions.
            addToBackStack = true;
            return this;
        }

        public int Commit()
        {
            manager.Run(ops, addToBackStack);
            return addToBackStack ? manager.BackStackEntryCount - 1 : -1;
        }
    }

    public static class ActivityCompat
    {
        /// <summary>The user grants every permission asked for.</summary>
        public static void RequestPermissions(global::Android.App.Activity activity, string[] permissions, int requestCode)
        {
            Phone.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions,
                permissions.Select(p => Permission.Granted).ToArray()));
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// Always Granted here, whereas Android returns Denied for a permission the user has not
        /// given.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
    }

    public class AlertDialog : global::Android.App.AlertDialog
    {
        AlertDialog(Context context) : base(context)
        {
        }

        public new class Builder : global::Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context)
            {
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;

        public RecyclerView(Context context) : base(context)
        {
        }

        public Adapter GetAdapter() => adapter;

        public virtual void SetAdapter(Adapter value)
        {
            adapter?.Views.Remove(this);
            adapter = value;
            adapter?.Views.Add(this);
            Bind();
        }

        /// <summary>
        /// The layout manager is ignored, and rows are added as plain children in item order.
        /// </summary>
        public virtual void SetLayoutManager(LayoutManager layout)
        {
        }

        /// <summary>
        /// Decorations are ignored and nothing is drawn between rows.
        /// </summary>
        public virtual void AddItemDecoration(ItemDecoration decor)
        {
        }

        void Bind()
        {
            RemoveAllViews();
            for (int i = 0; i < (adapter?.ItemCount ?? 0); i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.Position = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Views = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged()
            {
                // Each attached RecyclerView rebuilds all its rows with fresh holders on the UI
                // thread. Android instead reuses holders and rebinds them.
                foreach (var view in Views.ToList())
                    Phone.RunOnUiThread(view.Bind);
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            public int Position { get; internal set; } = -1;

            public int AdapterPosition => Position;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }

    public class SearchView : View
    {
        public SearchView(Context context) : base(context)
        {
        }

        public string Query { get; private set; } = "";

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        /// <summary>
        /// Only the change event fires. The submit flag is ignored, whereas Android also submits
        /// the query when it is true.
        /// </summary>
        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(Query));
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(string newText)
            {
                NewText = newText;
            }

            public string NewText { get; }

            public bool Handled { get; set; }
        }
    }
}

namespace Android.Support.Design.Widget
{
    public sealed class Snackbar : Java.Lang.Object
    {
        public const int LengthShort = -1;
        public const int LengthLong = 0;
        readonly View view;
        Action<View> action;

        Snackbar(View view, string text)
        {
            this.view = view;
            Text = text;
        }

        public string Text { get; }

        public string ActionText { get; private set; }

        /// <summary>
        /// The duration is ignored, so the snackbar never times out and stays in Phone.Snackbars
        /// until Tap removes it.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view, text);

        public Snackbar SetAction(string text, Action<View> listener)
        {
            ActionText = text;
            action = listener;
            return this;
        }

        public void Show()
        {
            lock (Phone.Snackbars)
                Phone.Snackbars.Add(this);
        }

        /// <summary>Taps the action; the snackbar goes away.</summary>
        public void Tap()
        {
            lock (Phone.Snackbars)
                Phone.Snackbars.Remove(this);
            action?.Invoke(view);
        }
    }
}
