/*
 * Wraps any .NET value in a Java.Lang.Object so it can pass through Java-typed APIs, and unwraps
 * it again. ToJavaObject creates the JavaHolder, and ToNetObject accepts only such holders.
 */
using Java.Lang;

namespace GarmeRo.Android.Views.Search
{
    public class JavaHolder : Object
    {
        public readonly object Instance;

        public JavaHolder(object instance)
        {
            Instance = instance;
        }
    }

    public static class ObjectExtensions
    {
        public static TObject ToNetObject<TObject>(this Object value)
        {
            if (value == null) return default(TObject);

            var holder = value as JavaHolder;

            if (holder == null) throw new System.InvalidOperationException("Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");

            TObject instance;

            try
            {
                instance = (TObject)holder.Instance;
            }
            finally
            {
                // Dispose runs in finally, so the Java peer is released whether or not the cast
                // succeeds.
                value.Dispose();
            }

            return instance;
        }

        public static Object ToJavaObject<TObject>(this TObject value)
        {
            // Null references map to null, but value types are always wrapped, even a default such
            // as 0.
            if (object.Equals(value, default(TObject)) && !typeof(TObject).IsValueType) return null;

            return new JavaHolder(value);
        }
    }
}
