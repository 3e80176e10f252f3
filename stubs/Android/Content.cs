// Stand-in for Android.Content, Android.Content.PM and Android.OS: contexts, intents, bundles and
// the package manager, over the state the Phone keeps.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";

        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual Resources Resources => Resources.App;

        public virtual AssetManager Assets => AssetManager.App;

        public virtual string PackageName => (string)Phone.Manifest.Attribute("package");

        public virtual PackageManager PackageManager => new PackageManager();

        public string GetString(int resId) => Resources.GetString(resId);

        public Drawable GetDrawable(int id) => Resources.GetDrawable(id);

        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs) => new TypedArray(set, attrs);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return LayoutInflater.From(this);
                case InputMethodService: return new InputMethodManager();
                // Only these two names give a service in this stub; any other name gives null,
                // while Android returns the matching system service for each name it knows.
                default: return null;
            }
        }

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual void StartActivity(Intent intent) => Phone.Start(intent);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        /// <summary>
        /// The context is ignored; Android uses its package to build the intent's component.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>The activity class this intent starts; null for a system action.</summary>
        public Type Component { get; }

        public string Action { get; }

        public ActivityFlags Flags { get; private set; }

        public virtual Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public virtual Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public virtual string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value : null;
    }

    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum ConfigChanges
    {
        Locale = 4,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    public enum Permission
    {
        Granted = 0,
        Denied = -1,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo { VersionName = (string)Phone.Manifest.Attribute(Phone.AndroidNs + "versionName") };
        }
    }
}

namespace Android.OS
{
    public interface IBinder
    {
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutString(string key, string value) => values[key] = value;

        /// <summary>
        /// A stored null comes back as null and a value of another type throws
        /// InvalidCastException, unlike Android, whose Bundle returns the default in both cases.
        /// </summary>
        public string GetString(string key, string defaultValue) => values.TryGetValue(key, out var value) ? (string)value : defaultValue;

        public void PutStringArray(string key, string[] value) => values[key] = value;

        public string[] GetStringArray(string key) => values.TryGetValue(key, out var value) ? (string[])value : null;
    }

    public abstract class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
    {
        /// <summary>
        /// Nothing in this stub ever calls RunInBackground or OnPreExecute; it has no Execute
        /// method.
        /// </summary>
        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPreExecute()
        {
        }
    }
}
