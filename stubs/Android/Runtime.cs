// Stand-in for Android.Runtime's JNI layer (JNIEnv, JValue, JNINativeWrapper, Register): instead of
// a Java VM, a handle table holds .NET objects, and a Java class name registered with
// Java.Interop.TypeManager is played by a C# class whose methods are found by JNI name and
// signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(int value) : this()
        {
            i = value;
        }

        public JValue(IntPtr value) : this()
        {
            l = value;
        }

        public JValue(IJavaObject value) : this()
        {
            l = JNIEnv.ToLocalJniHandle(value);
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate as given, without the wrapper Xamarin.Android adds to carry
        /// exceptions across the native boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object>();
        static long lastHandle = 0x1000;

        static IntPtr Add(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (handles)
            {
                var handle = new IntPtr(++lastHandle);
                handles[handle] = value;
                return handle;
            }
        }

        static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (handles)
                return handles.TryGetValue(handle, out var value) ? value : throw new ArgumentException("invalid JNI handle " + handle);
        }

        internal static object Lookup(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = Get(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            return value;
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (handles)
                handles.Remove(handle);
        }

        public static IntPtr FindClass(string name, ref IntPtr cache)
        {
            if (cache == IntPtr.Zero)
                cache = Add(FindType(name));
            return cache;
        }

        static Type FindType(string javaName)
        {
            lock (TypeManager.Types)
                return TypeManager.Types.TryGetValue(javaName, out var type) ? type
                    : throw new Java.Lang.Exception("java.lang.NoClassDefFoundError: " + javaName);
        }

        public static IntPtr GetMethodID(IntPtr type, string name, string signature) => FindMethod(type, name, signature, false);

        public static IntPtr GetStaticMethodID(IntPtr type, string name, string signature) => FindMethod(type, name, signature, true);

        static IntPtr FindMethod(IntPtr classHandle, string name, string signature, bool isStatic)
        {
            var type = (Type)Get(classHandle);
            var parameters = ParameterTypes(signature);
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            // JNI needs an exact match, but here names compare ignoring case, so "getText" finds
            // GetText. The first public method whose parameters fit wins, and any object
            // descriptor fits any reference type except string.
            MethodBase method = name == "<init>"
                ? type.GetConstructors().FirstOrDefault(c => Matches(c, parameters))
                : type.GetMethods(flags).FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && Matches(m, parameters));
            return method != null ? Add(method)
                : throw new Java.Lang.Exception("java.lang.NoSuchMethodError: " + type.Name + "." + name + signature);
        }

        // The JNI descriptors of the parameters, e.g. "(ILjava/lang/String;)V" gives I and Ljava/lang/String;.
        static List<string> ParameterTypes(string signature)
        {
            var result = new List<string>();
            for (int i = 1; signature[i] != ')'; i++)
            {
                int start = i;
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                result.Add(signature.Substring(start, i - start + 1));
            }
            return result;
        }

        static bool Matches(MethodBase method, List<string> descriptors)
        {
            var parameters = method.GetParameters();
            return parameters.Length == descriptors.Count
                && parameters.Select(p => p.ParameterType).Zip(descriptors, Matches).All(m => m);
        }

        static bool Matches(Type type, string descriptor)
        {
            switch (descriptor)
            {
                case "I": return type == typeof(int);
                case "Z": return type == typeof(bool);
                case "[B": return type == typeof(byte[]);
                case "Ljava/lang/String;": return type == typeof(string);
                default: return descriptor[0] == 'L' && !type.IsValueType && type != typeof(string);
            }
        }

        public static IntPtr GetFieldID(IntPtr type, string name, string signature)
        {
            // The signature is ignored, and Single throws unless exactly one public member of the
            // type has this name. JNI also matches the field's type and finds fields of any
            // access.
            return Add(((Type)Get(type)).GetMember(name).Single());
        }

        static object GetField(IntPtr instance, IntPtr field)
        {
            var target = Get(instance);
            var member = Get(field);
            return member is PropertyInfo p ? p.GetValue(target) : ((FieldInfo)member).GetValue(target);
        }

        static void SetField(IntPtr instance, IntPtr field, object value)
        {
            var target = Get(instance);
            var member = Get(field);
            if (member is PropertyInfo p)
                p.SetValue(target, value);
            else
                ((FieldInfo)member).SetValue(target, value);
        }

        public static bool GetBooleanField(IntPtr instance, IntPtr field) => (bool)GetField(instance, field);

        public static IntPtr GetObjectField(IntPtr instance, IntPtr field) => Add(GetField(instance, field));

        public static void SetField(IntPtr instance, IntPtr field, bool value) => SetField(instance, field, (object)value);

        public static void SetField(IntPtr instance, IntPtr field, IntPtr value) => SetField(instance, field, Get(value));

        public static IntPtr StartCreateInstance(IntPtr type, IntPtr constructor, params JValue[] args)
        {
            // The constructor handle and the arguments are ignored: the object is built by its
            // public parameterless constructor. JNI instead runs the chosen constructor with the
            // given values in FinishCreateInstance, which is empty here.
            return Add(Activator.CreateInstance((Type)Get(type)));
        }

        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] args)
        {
            // A C# subclass of a bound class is created as the Java class it is registered under.
            var register = type.GetCustomAttribute<RegisterAttribute>();
            while (register == null)
            {
                type = type.BaseType;
                register = type.GetCustomAttribute<RegisterAttribute>(false);
            }
            return Add(Activator.CreateInstance(FindType(register.Name)));
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr type, IntPtr constructor, params JValue[] args)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] args)
        {
        }

        static object Invoke(IntPtr instance, IntPtr methodId, JValue* args)
        {
            var method = (MethodInfo)Get(methodId);
            var parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (int n = 0; n < values.Length; n++)
                values[n] = parameters[n].ParameterType == typeof(int) ? args[n].i : Get(args[n].l);
            try
            {
                return method.Invoke(method.IsStatic ? null : Get(instance), values);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static IntPtr CallObjectMethod(IntPtr instance, IntPtr method) => Add(Invoke(instance, method, null));

        public static IntPtr CallObjectMethod(IntPtr instance, IntPtr method, JValue* args) => Add(Invoke(instance, method, args));

        public static IntPtr CallNonvirtualObjectMethod(IntPtr instance, IntPtr type, IntPtr method) => Add(Invoke(instance, method, null));

        public static IntPtr CallNonvirtualObjectMethod(IntPtr instance, IntPtr type, IntPtr method, JValue* args) => Add(Invoke(instance, method, args));

        public static IntPtr CallStaticObjectMethod(IntPtr type, IntPtr method, JValue* args) => Add(Invoke(IntPtr.Zero, method, args));

        public static void CallVoidMethod(IntPtr instance, IntPtr method) => Invoke(instance, method, null);

        public static void CallVoidMethod(IntPtr instance, IntPtr method, JValue* args) => Invoke(instance, method, args);

        public static void CallNonvirtualVoidMethod(IntPtr instance, IntPtr type, IntPtr method) => Invoke(instance, method, null);

        public static void CallNonvirtualVoidMethod(IntPtr instance, IntPtr type, IntPtr method, JValue* args) => Invoke(instance, method, args);

        public static IntPtr NewString(string value) => Add(value);

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => (string)Lookup(value, transfer);

        public static IntPtr NewArray(byte[] array) => Add(array?.ToArray());

        public static void CopyArray(IntPtr source, byte[] destination) => ((byte[])Get(source)).CopyTo(destination, 0);

        public static void CopyArray(byte[] source, IntPtr destination) => source.CopyTo((byte[])Get(destination), 0);

        public static Array GetArray(IntPtr array, JniHandleOwnership transfer, Type elementType) => (Array)((Array)Lookup(array, transfer))?.Clone();

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            if (value == null)
                return IntPtr.Zero;
            return value.Handle != IntPtr.Zero ? value.Handle : Add(value);
        }
    }
}
