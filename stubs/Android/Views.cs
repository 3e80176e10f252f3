// Stand-in for Android.Views, Android.Views.InputMethods and Android.Text: a view tree with ids,
// state and C# events, built by LayoutInflater from the layout XML files of the app.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum Keycode
    {
        Back = 4,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateAlwaysHidden = 3,
        AdjustResize = 16,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action)
        {
            Action = action;
        }

        public KeyEventActions Action { get; }
    }

    public class Window : Java.Lang.Object
    {
        public SoftInput SoftInputMode { get; private set; }

        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
    }

    public class View : Java.Lang.Object
    {
        IOnClickListener clickListener;
        IOnKeyListener keyListener;

        public View(Context context)
        {
            Context = context;
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }

        public int Id { get; set; } = -1;

        public ViewGroup Parent { get; internal set; }

        public ViewStates Visibility { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public float Alpha { get; set; } = 1;

        public int Top { get; set; }

        public Drawable Background { get; set; }

        public Color? BackgroundColor { get; private set; }

        /// <summary>
        /// Each view gets its own token here, even while it is detached, unlike Android, where
        /// views in the same window share that window's token and a detached view returns null.
        /// </summary>
        public IBinder WindowToken { get; } = new Token();

        /// <summary>
        /// True only when this very view is focused, unlike Android, where HasFocus is also true
        /// for any ancestor of the focused view.
        /// </summary>
        public bool HasFocus => Phone.Focused == this;

        /// <summary>The activity whose screen this view is on, if it is on one.</summary>
        public Activity Window
        {
            get
            {
                var root = this;
                while (root.Parent != null)
                    root = root.Parent;
                return Phone.Activities.FirstOrDefault(a => a.ContentView == root);
            }
        }

        /// <summary>Shown on screen: itself and every parent visible.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        public event EventHandler Click;

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public bool RequestFocus()
        {
            if (!(this is EditText) && !FocusableInTouchMode)
                return false;
            if (Phone.Focused != this)
            {
                var previous = Phone.Focused;
                Phone.Focused = this;
                previous?.FocusChange?.Invoke(previous, new FocusChangeEventArgs(false));
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            }
            return true;
        }

        public virtual void ClearFocus()
        {
            if (Phone.Focused == this)
            {
                Phone.Focused = null;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
            }
        }

        public virtual void SetOnClickListener(IOnClickListener listener) => clickListener = listener;

        public virtual void SetOnKeyListener(IOnKeyListener listener) => keyListener = listener;

        /// <summary>True when a tap on the view would do something.</summary>
        public bool HasClickHandler => Click != null || clickListener != null;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            clickListener?.OnClick(this);
            return HasClickHandler;
        }

        /// <summary>A key press (down, then up) sent to this view's key listener; true if handled.</summary>
        internal bool DispatchKey(Keycode code)
        {
            if (keyListener == null || !keyListener.OnKey(this, code, new KeyEvent(KeyEventActions.Down)))
                return false;
            keyListener.OnKey(this, code, new KeyEvent(KeyEventActions.Up));
            return true;
        }

        public virtual void SetBackgroundColor(Color color) => BackgroundColor = color;

        public virtual void SetBackgroundDrawable(Drawable d) => Background = d;

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>
        /// A view whose Id was never set keeps -1 here and so matches a lookup of -1, unlike
        /// Android, where FindViewById with NO_ID (-1) always returns null.
        /// </summary>
        public virtual View FindViewById(int id) => id == Id ? this : null;

        class Token : Java.Lang.Object, IBinder
        {
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public interface IOnKeyListener
        {
            bool OnKey(View v, Keycode keyCode, KeyEvent e);
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child)
        {
            // A child that already has a parent is silently moved here, unlike Android, which
            // throws IllegalStateException until the child is removed from its old parent.
            child.Parent?.RemoveView(child);
            child.Parent = this;
            children.Add(child);
        }

        public virtual void RemoveView(View child)
        {
            if (children.Remove(child))
                child.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in children.ToList())
                RemoveView(child);
        }

        public override View FindViewById(int id)
        {
            return base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }
    }

    public interface ISurfaceHolder
    {
        void AddCallback(ISurfaceHolderCallback callback);
    }

    public interface ISurfaceHolderCallback
    {
        void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height);
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }

    /// <summary>Its surface exists while its activity is in front; callbacks hear of it then.</summary>
    public class SurfaceView : View, ISurfaceHolder
    {
        readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback>();
        bool created;

        public SurfaceView(Context context) : base(context)
        {
        }

        public ISurfaceHolder Holder => this;

        public void AddCallback(ISurfaceHolderCallback callback) => callbacks.Add(callback);

        internal void SetCreated(bool value)
        {
            if (created == value)
                return;
            created = value;
            foreach (var callback in callbacks.ToList())
                if (value)
                    callback.SurfaceCreated(this);
                else
                    callback.SurfaceDestroyed(this);
        }
    }

    /// <summary>Builds views from the app's layout files: element name to view class, android:
    /// attributes (id, text, hint, visibility, enabled, background, checked, imeOptions; singleLine,
    /// maxLines 1 or an inputType without textMultiLine make an EditText single-line) to view state.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = Phone.AndroidNs;
        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(XElement.Load(context.Resources.LayoutFile(resource)));
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        View Create(XElement element)
        {
            var type = ViewType(element.Name.LocalName);
            var attrs = new AttributeSet(element);
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) != null
                ? Activator.CreateInstance(type, context, attrs)
                : Activator.CreateInstance(type, context));
            var id = attrs.Value("id");
            if (id != null)
                view.Id = Phone.ResourceIds("Id")[id.Substring(id.IndexOf('/') + 1)];
            var visibility = attrs.Value("visibility");
            if (visibility != null)
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            if (attrs.Value("enabled") == "false")
                view.Enabled = false;
            if (attrs.Value("background") != null)
                view.Background = new Drawable(attrs.Value("background"));
            if (view is TextView text)
            {
                text.Text = Text(attrs.Value("text")) ?? "";
                text.Hint = Text(attrs.Value("hint"));
                // A view without imeOptions gets Done here, unlike Android, whose default is
                // actionUnspecified.
                text.ImeOptions = ImeAction(attrs.Value("imeOptions"));
            }
            if (view is EditText edit)
                edit.Multiline = attrs.Value("singleLine") != "true" && attrs.Value("maxLines") != "1"
                    && (attrs.Value("inputType")?.Contains("textMultiLine") ?? true);
            if (view is CompoundButton button)
                button.Checked = attrs.Value("checked") == "true";
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Create(child));
            return view;
        }

        static Type ViewType(string tag)
        {
            var name = tag.Contains('.') ? tag.Substring(tag.LastIndexOf('.') + 1) : tag;
            if (tag.StartsWith("android.support.v7.widget."))
                return Type.GetType("Android.Support.V7.Widget." + name, true);
            if (tag.Contains('.'))
                return Phone.FindType(tag) ?? throw new InvalidOperationException("No view class " + tag);
            return Type.GetType("Android.Widget." + name) ?? Type.GetType("Android.Views." + name, true);
        }

        string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/"))
                return value;
            return context.Resources.GetString(Phone.ResourceIds("String")[value.Substring(8)]);
        }

        static InputMethods.ImeAction ImeAction(string value)
        {
            switch (value)
            {
                case "actionSend": return InputMethods.ImeAction.Send;
                case "actionNext": return InputMethods.ImeAction.Next;
                case "actionGo": return InputMethods.ImeAction.Go;
                case "actionSearch": return InputMethods.ImeAction.Search;
                default: return InputMethods.ImeAction.Done;
            }
        }

        class AttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XElement element;

            public AttributeSet(XElement element)
            {
                this.element = element;
            }

            public string Value(string name) => (string)element.Attribute(android + name);

            // A null namespace matches the attribute in any namespace (the app's custom attributes).
            public string GetAttributeValue(string namespaceUri, string name)
            {
                return (string)element.Attributes().FirstOrDefault(a => a.Name.LocalName == name
                    && (namespaceUri == null || a.Name.NamespaceName == namespaceUri));
            }
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
    }

    [Flags]
    public enum ShowFlags
    {
        Forced = 2,
    }

    /// <summary>The soft keyboard: there is none on this phone, so requests change nothing.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
        }
    }
}

namespace Android.Text
{
    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}
