// Stand-in for Android.Content.Res, Android.Graphics and Android.Util: the app's resources are read
// from the Resources/ and Assets/ folders copied next to the app assembly, with ids from its
// generated Resource class; bitmaps hold ARGB pixels and compress to real JPEG files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        static Resources app;
        readonly System.Reflection.Assembly assembly = Phone.App;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        Resources()
        {
            var folder = System.IO.Path.Combine(Phone.AppFolder, "Resources", "values");
            if (!Directory.Exists(folder))
                return;
            foreach (var file in Directory.GetFiles(folder, "*.xml"))
                foreach (var element in XElement.Load(file).Elements().Where(e => e.Attribute("name") != null))
                    values[element.Name.LocalName + "/" + (string)element.Attribute("name")] = element.Value;
        }

        internal static Resources App => app != null && app.assembly == Phone.App ? app : app = new Resources();

        string Value(string kind, int id)
        {
            var name = Phone.ResourceName(kind, id);
            if (name == null || !values.TryGetValue(kind.ToLowerInvariant() + "/" + name, out var value))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return value;
        }

        public virtual string GetString(int id) => Unescape(Value("String", id));

        public virtual Color GetColor(int id) => Color.ParseColor(Value("Color", id).Trim());

        internal Drawable GetDrawable(int id) => new Drawable(Phone.ResourceName("Drawable", id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x")));

        /// <summary>A layout's file, named as in the app's Resource.Layout.</summary>
        internal string LayoutFile(int id)
        {
            var name = Phone.ResourceName("Layout", id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return System.IO.Path.Combine(Phone.AppFolder, "Resources", "layout", name + ".xml");
        }

        // Android string resources: surrounding quotes keep the text as is, otherwise runs of
        // white space collapse; \n, \t, \' and \" are escapes.
        static string Unescape(string text)
        {
            text = text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"'
                ? text.Substring(1, text.Length - 2) : Regex.Replace(text, @"\s+", " ").Trim();
            return Regex.Replace(text, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value);
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    public class AssetManager : Java.Lang.Object
    {
        internal static AssetManager App { get; } = new AssetManager();

        internal string PathOf(string name) => System.IO.Path.Combine(Phone.AppFolder, "Assets", name);
    }

    public class TypedArray : Java.Lang.Object
    {
        readonly IAttributeSet set;
        readonly int[] attrs;

        internal TypedArray(IAttributeSet set, int[] attrs)
        {
            this.set = set;
            this.attrs = attrs;
        }

        /// <summary>The value of the index-th attribute of the styleable, as written in the layout.</summary>
        public string GetString(int index) => set?.GetAttributeValue(null, Phone.ResourceName("Attribute", attrs[index]));

        /// <summary>
        /// Does nothing here. On Android the array goes back to a shared pool and must not be used
        /// afterwards.
        /// </summary>
        public void Recycle()
        {
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public int ToArgb() => argb;

        /// <summary>
        /// Reads hex only, and also accepts text without '#'. Android requires the '#' and also
        /// knows color names such as "red". Seven characters, as in "#FF0000", get an opaque alpha
        /// and give 0xFFFF0000, while "#80FF0000" keeps its own alpha of 0x80.
        /// </summary>
        public static Color ParseColor(string text)
        {
            var value = Convert.ToUInt32(text.TrimStart('#'), 16);
            return new Color((int)(text.Length == 7 ? value | 0xFF000000 : value));
        }

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color DarkGreen => new Color(unchecked((int)0xFF006400));
        public static Color Gray => new Color(unchecked((int)0xFF808080));
        public static Color LightGray => new Color(unchecked((int)0xFFD3D3D3));
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public override string ToString() => "#" + argb.ToString("X8");
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
    }

    public enum Format
    {
    }

    public class Typeface : Java.Lang.Object
    {
        readonly string file;

        Typeface(string file, TypefaceStyle style)
        {
            this.file = file;
            Style = style;
        }

        public TypefaceStyle Style { get; }

        internal Typeface WithStyle(TypefaceStyle style) => new Typeface(file, style);

        public static Typeface CreateFromAsset(Content.Res.AssetManager mgr, string path)
        {
            var file = mgr.PathOf(path);
            if (!File.Exists(file))
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            return new Typeface(file, TypefaceStyle.Normal);
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        readonly int[] pixels;

        Bitmap(int[] pixels, int width, int height)
        {
            this.pixels = pixels;
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }

        public static Bitmap CreateBitmap(int[] colors, int width, int height, Config config) => new Bitmap(colors.ToArray(), width, height);

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var rgb = new byte[Width * Height * 3];
            for (int i = 0; i < pixels.Length; i++)
            {
                rgb[i * 3] = (byte)(pixels[i] >> 16);
                rgb[i * 3 + 1] = (byte)(pixels[i] >> 8);
                rgb[i * 3 + 2] = (byte)pixels[i];
            }
            // The format argument is ignored, so JPEG is always written, and the result is always
            // true.
            new StbImageWriteSharp.ImageWriter().WriteJpg(rgb, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlue, stream, quality);
            return true;
        }

        public enum CompressFormat
        {
            Jpeg = 0,
        }

        public enum Config
        {
            Argb8888 = 5,
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable(string name)
        {
            Name = name;
        }

        /// <summary>The drawable resource it was loaded from.</summary>
        public string Name { get; }

        public virtual int Alpha { get; set; } = 255;
    }
}

namespace Android.Util
{
    /// <summary>The attributes written on a view's element in a layout file.</summary>
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    public static class Log
    {
        public static int Debug(string tag, string msg) => Write("D", tag, msg);

        public static int Error(string tag, string msg) => Write("E", tag, msg);

        static int Write(string level, string tag, string msg)
        {
            // Writes to the standard error stream instead of logcat, and returns 0 where Android
            // returns the number of bytes written.
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            return 0;
        }
    }

    public class SparseArray : Java.Lang.Object
    {
        readonly SortedDictionary<int, Java.Lang.Object> items = new SortedDictionary<int, Java.Lang.Object>();

        internal void Append(int key, Java.Lang.Object value) => items[key] = value;

        public virtual int Size() => items.Count;

        public virtual Java.Lang.Object ValueAt(int index) => items.Values.ElementAt(index);
    }
}
