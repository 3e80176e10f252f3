// Stand-in for the Java.Lang, Java.Util, Java.IO and Java.Interop parts of Mono.Android that the
// app and the TSC binding use: Java objects are plain .NET objects that get a JNI handle only when
// the JNI stand-in (Android.Runtime.JNIEnv) is asked for one.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            // The handle is stored as given and the ownership transfer is ignored.
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JNIEnv.Lookup(handle, transfer);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public static Object FromArray<T>(T[] value)
        {
            return new ArrayHolder(value);
        }

        public T[] ToArray<T>()
        {
            return ((ArrayHolder)this).Items.Cast<T>().ToArray();
        }

        /// <summary>
        /// Does nothing here, whereas Mono.Android's Dispose releases the object's JNI reference.
        /// </summary>
        public void Dispose()
        {
        }

        class ArrayHolder : Object
        {
            public readonly Array Items;

            public ArrayHolder(Array items)
            {
                Items = items;
            }
        }
    }

    public interface ICharSequence : IJavaObject, IDisposable
    {
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString() => value;
    }

    public class Throwable : System.Exception
    {
        public Throwable(string message = null) : base(message)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message = null) : base(message)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message = null) : base(message)
        {
        }
    }

    public class ClassCastException : RuntimeException
    {
    }

    public class IllegalArgumentException : RuntimeException
    {
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid value;

        UUID(Guid value)
        {
            this.value = value;
        }

        public static UUID FromString(string name) => new UUID(Guid.Parse(name));

        public override string ToString() => value.ToString();
    }

    public sealed class Locale : Java.Lang.Object
    {
        public static Locale Default { get; set; } = new Locale();

        // The phone is set to English; Language gives its two-letter code.
        public string Language => "en";
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public virtual bool CreateNewFile()
        {
            if (System.IO.File.Exists(Path))
                return false;
            System.IO.File.Create(Path).Dispose();
            return true;
        }
    }

    public class OutputStream : Java.Lang.Object
    {
        protected System.IO.Stream stream;

        public virtual void Write(byte[] buffer) => stream.Write(buffer, 0, buffer.Length);

        public virtual void Close() => stream.Dispose();
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(File file)
        {
            stream = System.IO.File.Create(file.Path);
        }
    }
}

namespace Java.Interop
{
    /// <summary>
    /// Maps Java class names to the C# classes that play them, so that JNI calls made by binding
    /// code reach C#.
    /// </summary>
    public static class TypeManager
    {
        internal static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();

        public static void RegisterType(string javaClass, Type type)
        {
            lock (Types)
                Types[javaClass] = type;
        }
    }
}
