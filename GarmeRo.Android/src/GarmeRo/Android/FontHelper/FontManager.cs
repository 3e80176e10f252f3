/*
 * Caches Typeface objects loaded from the app's assets behind one shared instance. init must be
 * called with an AssetManager first, because getInstance returns null until then. getFont returns
 * a cached font for the asset name, or else loads it. If that load throws, it retries once with a
 * font extension appended and caches the result under both names.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;

namespace GarmeRo.Android.FontHelper
{
    class FontManager
    {
        /// <summary>
        /// Set by init, and each init call replaces it together with its cache.
        /// </summary>
        private static FontManager instance;

        private AssetManager mgr;
        private Dictionary<string, Typeface> fonts;

        private FontManager(AssetManager _mgr)
        {
            this.mgr = _mgr;
            this.fonts = new Dictionary<string, Typeface>();
        }
        public static void init(AssetManager mgr)
        {
            instance = new FontManager(mgr);
        }

        public static FontManager getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Returns null when both loads fail, and nothing is cached in that case, so the next call
        /// for the same name tries again.
        /// </summary>
        public Typeface getFont(string asset)
        {
            Typeface f = null;
            if (fonts.TryGetValue(asset, out f))
            {
                return fonts[asset];
            }
            try
            {
                f = Typeface.CreateFromAsset(mgr, asset);
                fonts[asset] = f;
            }
            catch (Exception exc)
            {
            }

            if (f == null)
            {
                try
                {
                    String fixedAssetPath = fixAssetFilename(asset);
                    f = Typeface.CreateFromAsset(mgr, fixedAssetPath);
                    fonts[asset] = f;
                    fonts[fixedAssetPath] = f;
                }
                catch (Exception exc)
                {
                }

            }


            return f;
        }

        /// <summary>
        /// Appends ".ttf" unless the name already ends in ".ttf" or ".ttc", so "Roboto" becomes
        /// "Roboto.ttf". Null or empty names come back unchanged.
        /// </summary>
        private string fixAssetFilename(string asset)
        {
            if (string.IsNullOrEmpty(asset))
            {
                return asset;
            }

            if (!asset.EndsWith(".ttf") && !asset.EndsWith(".ttc"))
            {
                asset = string.Format("{0}.ttf", asset);
            }

            return asset;
        }
    }
}
