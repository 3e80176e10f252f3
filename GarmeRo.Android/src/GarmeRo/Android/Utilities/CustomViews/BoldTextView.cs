/*
 * A TextView that loads the font named by the typefaceAsset attribute of the CustomFonts styleable
 * and applies it only when the device's default language is English. Every public constructor ends
 * in the three-argument one, which reads the attribute, calls SetCustomFont and then recycles the
 * attribute array.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace GarmeRo.Android.Utilities.CustomViews
{
    class BoldTextView : TextView
    {
        /// <summary>
        /// Set by the three-argument constructor and read by SetCustomFont to reach the asset
        /// manager.
        /// </summary>
        Context context;
        protected BoldTextView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public BoldTextView(Context context) : this(context, null) { }

        public BoldTextView(Context context, IAttributeSet attrs)
                : this(context, attrs, 0)
        {

        }

        public BoldTextView(Context context, IAttributeSet attrs, int defStyle)
                : base(context, attrs, defStyle)
        {
            this.context = context;
            var a = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomFonts);

            var asset = a.GetString(Resource.Styleable.CustomFonts_typefaceAsset);

            SetCustomFont(asset);

            // The TypedArray returned by ObtainStyledAttributes has to be recycled once the
            // attribute has been read.
            a.Recycle();
        }

        /// <summary>
        /// Can be called again later to switch fonts. If loading throws, the error is logged and
        /// the view keeps its current font.
        /// </summary>
        public void SetCustomFont(String asset)
        {
            Typeface tf;
            try
            {
                tf = Typeface.CreateFromAsset(context.Assets, asset);
            }
            catch (Exception e)
            {
                global::Android.Util.Log.Error("_Xamdroid", string.Format("Could not get Typeface: {0} Error: {1}", asset, e));

                return;
            }

            if (tf == null)
                return;
            var locale = Java.Util.Locale.Default.Language;
            // The custom font is applied only when the default locale's language code is "en";
            // any other language leaves the system font.
            if (locale == "en")
            {
                // Bold by default, but if the view already has a typeface, its existing style is
                // kept.
                TypefaceStyle typefaceValue = TypefaceStyle.Bold;
                if (Typeface != null)
                    typefaceValue = Typeface.Style;

                SetTypeface(tf, typefaceValue);
            }
        }
    }
}
