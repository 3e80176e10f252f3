// Stand-in for Android.Widget: text, buttons, check boxes, images, layouts, spinners with their
// adapters, filters and toasts, holding their state and raising the events Android raises.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>
        /// The attribute set and style are ignored here, unlike Android, which reads them in the
        /// constructor; LayoutInflater sets the android: attributes after construction instead.
        /// </summary>
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>Setting it raises TextChanged and AfterTextChanged and clears a shown error.</summary>
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                Error = null;
                TextChanged?.Invoke(this, new TextChangedEventArgs(text));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }

        public string Hint { get; set; }

        public string Error { get; private set; }

        public Typeface Typeface { get; set; }

        public ImeAction ImeOptions { get; set; }

        public bool ShowSoftInputOnFocus { get; set; } = true;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetText(int resid) => Text = Context.Resources.GetString(resid);

        public void Append(string text) => Text += text;

        public virtual void SetError(string error, Drawable icon) => Error = error;

        /// <summary>
        /// Nothing is stored here, so the color can't be read back; Android changes the drawn text
        /// color.
        /// </summary>
        public virtual void SetTextColor(Color color)
        {
        }

        public virtual void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf?.WithStyle(style);

        public void SetCursorVisible(bool visible)
        {
        }

        /// <summary>
        /// The action id goes into ImeOptions here, unlike Android, which leaves imeOptions as they
        /// are and keeps a separate action label and action id.
        /// </summary>
        public virtual void SetImeActionLabel(string label, ImeAction actionId) => ImeOptions = actionId;

        /// <summary>The keyboard's action key (Done, Send, ...) was pressed in this field.</summary>
        public void OnEditorAction(ImeAction actionCode)
        {
            var args = new EditorActionEventArgs(actionCode);
            EditorAction?.Invoke(this, args);
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(ImeAction actionId)
            {
                ActionId = actionId;
            }

            public ImeAction ActionId { get; }

            public bool Handled { get; set; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        /// <summary>Enter adds a line break: true unless the layout makes the field single-line.</summary>
        public bool Multiline { get; internal set; } = true;

        public void SetSelection(int index)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        /// <summary>A change raises CheckedChange; then a RadioGroup it is in unchecks the others.</summary>
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                if (value)
                    (Parent as RadioGroup)?.ChildChecked(this);
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            // Always true here, unlike Android, where CompoundButton.performClick returns whether
            // a click listener ran.
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        /// <summary>A tap checks a radio button; it never unchecks it.</summary>
        public override void Toggle()
        {
            if (!Checked)
                base.Toggle();
        }
    }

    /// <summary>Of its radio buttons, one at most is checked.</summary>
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        internal void ChildChecked(CompoundButton button)
        {
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is RadioButton other && other != button)
                    other.Checked = false;
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>The drawable resource shown.</summary>
        public string Image { get; private set; }

        public virtual void SetImageResource(int resId) => Image = Phone.ResourceName("Drawable", resId);
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public void ScrollTo(int x, int y)
        {
        }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        internal static Java.Lang.Object Wrap(object item) => item as Java.Lang.Object ?? new Java.Lang.String(item?.ToString());
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => Wrap(this[position]);
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        protected readonly List<object> items;

        protected ArrayAdapter(Context context, IEnumerable<object> objects)
        {
            this.context = context;
            items = objects.ToList();
        }

        public override int Count => items.Count;

        public override Java.Lang.Object GetItem(int position) => Wrap(items[position]);

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new TextView is built on each call here, ignoring convertView and the layout
            // resource given to the constructor, unlike Android's ArrayAdapter, which reuses
            // convertView and inflates that resource.
            return new TextView(context) { Text = items[position]?.ToString() };
        }

        public virtual void SetDropDownViewResource(int resource)
        {
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, objects.Cast<object>())
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, objects.Cast<object>())
        {
        }
    }

    /// <summary>A change of selection is told to ItemSelected at the next layout, i.e. once the
    /// UI work in hand is done, and only if the selection differs from the one last told.</summary>
    public abstract class AdapterView : ViewGroup
    {
        int told = -1;
        bool layoutPending;

        protected AdapterView(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; private set; } = -1;

        internal abstract IAdapter RawAdapter { get; }

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);

        protected void Select(int position, bool reset)
        {
            SelectedItemPosition = position;
            if (reset)
                told = -1;
            if (layoutPending)
                return;
            layoutPending = true;
            Phone.Post(() =>
            {
                layoutPending = false;
                if (SelectedItemPosition == told)
                    return;
                told = SelectedItemPosition;
                if (told >= 0 && RawAdapter != null)
                    ItemSelected?.Invoke(this, new ItemSelectedEventArgs(told, RawAdapter.GetItemId(told)));
            });
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position, long id)
            {
                Position = position;
                Id = id;
            }

            public int Position { get; }

            public long Id { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        T adapter;

        protected AdapterView(Context context) : base(context)
        {
        }

        public virtual T Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                Select(value != null && value.Count > 0 ? 0 : -1, true);
            }
        }

        internal override IAdapter RawAdapter => adapter;
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        protected AbsSpinner(Context context) : base(context)
        {
        }

        public virtual void SetSelection(int position) => Select(position, false);
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context)
        {
        }
    }

    public interface IFilterable
    {
        Filter Filter { get; }
    }

    /// <summary>Filters at once on the calling thread and publishes on the UI thread.</summary>
    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(ICharSequence constraint);

        protected abstract void PublishResults(ICharSequence constraint, FilterResults results);

        public void InvokeFilter(string constraint)
        {
            var text = constraint == null ? null : new Java.Lang.String(constraint);
            var results = PerformFiltering(text);
            // PerformFiltering runs synchronously on the calling thread here, unlike Android,
            // which runs it on a worker thread.
            Phone.RunOnUiThread(() => PublishResults(text, results));
        }

        protected class FilterResults : Java.Lang.Object
        {
            public Java.Lang.Object Values { get; set; }

            public int Count { get; set; }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The context and duration are ignored here, and Show only records the text in
        /// Phone.Toasts instead of displaying it as Android does.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show()
        {
            lock (Phone.Toasts)
                Phone.Toasts.Add(text);
        }
    }
}
