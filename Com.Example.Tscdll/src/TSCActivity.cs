/*
 * Exposes the Java class com/example/tscdll/TSCActivity to C# through JNI, so .NET code can call
 * its printer, Wi-Fi, image and lifecycle methods and C# subclasses can override them. Every
 * instance method follows one path: look up and cache a JNI method ID against class_ref, turn the
 * C# arguments into JNI values, call into Java, then turn the returned local reference into a C#
 * string or Bitmap and free any local references it created. Each overridable method also has a
 * static cb_ delegate and an n_ callback that carry calls the other way, from Java into a C#
 * override. The static ID and delegate fields are shared by all instances and are filled lazily on
 * first use. IsConnected reads and writes a Java field directly instead of calling a Java method.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Example.Tscdll {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']"
	[global::Android.Runtime.Register ("com/example/tscdll/TSCActivity", DoNotGenerateAcw=true)]
	public partial class TSCActivity : global::Android.App.Activity {
		/// <summary>
		/// Shared by every instance and zero until class_ref is first read; the new modifier keeps
		/// it apart from any same-named member inherited from Activity, so lookups in this class
		/// resolve against this Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID, field ID and static call in this class resolves against this reference,
		/// so a wrong class name here breaks every member at its first use.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				// FindClass with a ref argument does the class search once, stores the result in
				// java_class_handle and returns the stored value on later reads.
				return JNIEnv.FindClass ("com/example/tscdll/TSCActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose method bodies count as this type's own; the non-virtual branch of
		/// every instance method calls the method as declared on this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each instance method compares GetType() with this value; they are equal only for an
		/// exact TSCActivity, never for a C# subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TSCActivity); }
		}
		/// <summary>
		/// Cached JNI field ID for IsConnected, shared by getter and setter; whichever accessor
		/// runs first fills it.
		/// </summary>
		static IntPtr IsConnected_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/field[@name='IsConnected']"
		[Register ("IsConnected")]
		public bool IsConnected {
			// Reads the Java field straight from the object, so no Java method runs and the value
			// is whatever the Java side last stored.
			get {
				// "Z" is the JNI type signature for boolean; a field of another type under this
				// name would fail the lookup.
				if (IsConnected_jfieldId == IntPtr.Zero)
					IsConnected_jfieldId = JNIEnv.GetFieldID (class_ref, "IsConnected", "Z");
				// Handle must refer to a live Java object; the read is against this instance, not
				// the class.
				return JNIEnv.GetBooleanField (Handle, IsConnected_jfieldId);
			}
			// Writes the Java field directly, bypassing any Java code that would normally update
			// it, so the Java side sees the new value without being told of the change.
			set  {
				// Same lazy lookup as the getter, so setting before any read still initializes the
				// cached ID.
				if (IsConnected_jfieldId == IntPtr.Zero)
					IsConnected_jfieldId = JNIEnv.GetFieldID (class_ref, "IsConnected", "Z");
				try {
					// The bool overload of SetField stores the value as a Java boolean in this
					// object's field.
					JNIEnv.SetField (Handle, IsConnected_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Used when a Java object already exists and needs a C# wrapper; transfer says whether the
		/// wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected TSCActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the no-argument Java constructor; only the exact-type path below uses it.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/constructor[@name='TSCActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TSCActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already bound this wrapper to a Java
			// object, for example one created on the Java side, so creating a second one would
			// orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass needs a Java object of its own Java peer type so that Java calls
				// to overridden methods route back to its C# overrides; that is why creation here
				// goes by GetType() instead of class_ref.
				if (GetType () != typeof (TSCActivity)) {
					// TransferLocalRef lets the wrapper take the new local reference and hold it
					// as its own, so no separate delete is needed.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The ()V constructor runs only after SetHandle, so any Java callback during
					// construction can already find this C# object.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Stops here so the exact-type path does not create a second Java object.
					return;
				}
				// Resolved once and kept for all later exact-type constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates a plain TSCActivity Java object for the exact type, where no subclass
				// peer is involved.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object; until this returns the Java
				// object is allocated but not initialized.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Static so the delegate lives as long as the type and cannot be collected while Java
		/// still holds the native method bound to it; null until the handler is first requested.
		/// </summary>
		static Delegate cb_WiFi_DHCP;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third Register argument and calls
		/// it when binding a C# subclass that overrides WiFi_DHCP to its Java peer.
		/// </summary>
		static Delegate GetWiFi_DHCPHandler ()
		{
			// Built once; later requests return the same wrapper around n_WiFi_DHCP instead of
			// creating another.
			if (cb_WiFi_DHCP == null)
				cb_WiFi_DHCP = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_WiFi_DHCP);
			return cb_WiFi_DHCP;
		}

		/// <summary>
		/// Runs when Java calls WiFi_DHCP on a C# subclass's peer: it maps the Java this to the C#
		/// object, runs the override and returns the result as a new Java string.
		/// </summary>
		static IntPtr n_WiFi_DHCP (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling Java frame; taking it over
			// would free a reference Java still uses.
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new Java string is returned as a local reference, which Java owns from here.
			return JNIEnv.NewString (__this.WiFi_DHCP ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first WiFi_DHCP call, then the cached ID used by the virtual-call branch
		/// only.
		/// </summary>
		static IntPtr id_WiFi_DHCP;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='WiFi_DHCP' and count(parameter)=0]"
		[Register ("WiFi_DHCP", "()Ljava/lang/String;", "GetWiFi_DHCPHandler")]
		public virtual unsafe string WiFi_DHCP ()
		{
			// The ()Ljava/lang/String; signature matches only a no-argument method returning a
			// string.
			if (id_WiFi_DHCP == IntPtr.Zero)
				id_WiFi_DHCP = JNIEnv.GetMethodID (class_ref, "WiFi_DHCP", "()Ljava/lang/String;");
			// The finally has nothing to free because no argument needs a JNI local reference.
			try {

				// An exact TSCActivity uses a normal virtual call. For a C# subclass the call is
				// made non-virtually on ThresholdClass, so an override calling base.WiFi_DHCP()
				// reaches the Java body instead of going through the Java override back into
				// itself; that branch looks its method ID up on every call rather than caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_DHCP), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_DHCP", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same role as cb_WiFi_DHCP but for WiFi_Default; each Java signature gets its own static
		/// delegate.
		/// </summary>
		static Delegate cb_WiFi_Default;
#pragma warning disable 0169
		/// <summary>
		/// The Func shape (env, this) to IntPtr matches a Java method with no arguments that
		/// returns an object.
		/// </summary>
		static Delegate GetWiFi_DefaultHandler ()
		{
			// Checked and set without a lock; two threads racing here could each build a delegate,
			// and the later assignment simply wins.
			if (cb_WiFi_Default == null)
				cb_WiFi_Default = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_WiFi_Default);
			return cb_WiFi_Default;
		}

		/// <summary>
		/// Java-to-C# entry for overrides of WiFi_Default; it returns the override's string as a
		/// fresh Java local reference.
		/// </summary>
		static IntPtr n_WiFi_Default (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result crosses back to Java only through NewString, which copies it
			// into a new Java string.
			return JNIEnv.NewString (__this.WiFi_Default ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for WiFi_Default, filled on first call and reused by every later call on any
		/// instance.
		/// </summary>
		static IntPtr id_WiFi_Default;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='WiFi_Default' and count(parameter)=0]"
		[Register ("WiFi_Default", "()Ljava/lang/String;", "GetWiFi_DefaultHandler")]
		public virtual unsafe string WiFi_Default ()
		{
			// Looks up the instance method on class_ref, so the method must be declared on or
			// inherited by TSCActivity.
			if (id_WiFi_Default == IntPtr.Zero)
				id_WiFi_Default = JNIEnv.GetMethodID (class_ref, "WiFi_Default", "()Ljava/lang/String;");
			try {

				// GetString with TransferLocalRef copies the returned Java string into C# and
				// frees its local reference, so repeated calls do not pile up references in the
				// current JNI frame.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_Default), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_Default", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the int-taking WiFi_Port; its Func carries an extra int between this and
		/// the IntPtr result.
		/// </summary>
		static Delegate cb_WiFi_Port_I;
#pragma warning disable 0169
		/// <summary>
		/// Called only while binding an override of this exact (I) overload.
		/// </summary>
		static Delegate GetWiFi_Port_IHandler ()
		{
			// The int in the Func type lines up with the Java int parameter, passed as a plain
			// 32-bit value.
			if (cb_WiFi_Port_I == null)
				cb_WiFi_Port_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WiFi_Port_I);
			return cb_WiFi_Port_I;
		}

		/// <summary>
		/// p0 arrives as a plain Java int and goes to the override without conversion.
		/// </summary>
		static IntPtr n_WiFi_Port_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result string is copied into a new Java string before returning to the Java
			// caller.
			return JNIEnv.NewString (__this.WiFi_Port (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// A cache keyed to the (I) signature, separate from every other method's.
		/// </summary>
		static IntPtr id_WiFi_Port_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='WiFi_Port' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("WiFi_Port", "(I)Ljava/lang/String;", "GetWiFi_Port_IHandler")]
		public virtual unsafe string WiFi_Port (int p0)
		{
			// The lookup would fail if the Java method took another type, since the ID is matched
			// on the full signature.
			if (id_WiFi_Port_I == IntPtr.Zero)
				id_WiFi_Port_I = JNIEnv.GetMethodID (class_ref, "WiFi_Port", "(I)Ljava/lang/String;");
			try {
				// One stack slot for the single argument; it lives until this method returns,
				// which is long enough because the Java call finishes before then.
				JValue* __args = stackalloc JValue [1];
				// The int is stored by value, so there is no local reference to delete and the
				// finally stays empty.
				__args [0] = new JValue (p0);

				// Both branches pass the same argument block; only the way the Java method is
				// chosen differs.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_Port_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_Port", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of WiFi_SSID, which takes and returns a string.
		/// </summary>
		static Delegate cb_WiFi_SSID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWiFi_SSID_Ljava_lang_String_Handler ()
		{
			// The Func has one IntPtr for the incoming Java string between this and the result.
			if (cb_WiFi_SSID_Ljava_lang_String_ == null)
				cb_WiFi_SSID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WiFi_SSID_Ljava_lang_String_);
			return cb_WiFi_SSID_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is copied into C# before the override runs.
		/// </summary>
		static IntPtr n_WiFi_SSID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_p0 owned by the Java caller; freeing it here would break
			// the caller's frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Both the argument and the result cross the boundary as copies, so the override never
			// touches Java memory directly.
			return JNIEnv.NewString (__this.WiFi_SSID (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for WiFi_SSID, reused across calls and instances.
		/// </summary>
		static IntPtr id_WiFi_SSID_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='WiFi_SSID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("WiFi_SSID", "(Ljava/lang/String;)Ljava/lang/String;", "GetWiFi_SSID_Ljava_lang_String_Handler")]
		public virtual unsafe string WiFi_SSID (string p0)
		{
			if (id_WiFi_SSID_Ljava_lang_String_ == IntPtr.Zero)
				id_WiFi_SSID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_SSID", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument becomes a new Java local reference before the try, so the finally can
			// always free it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The slot holds the Java reference, not the C# string itself.
				__args [0] = new JValue (native_p0);

				// If the Java method throws, the exception propagates from here and the finally
				// still runs.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_SSID_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_SSID", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether the call returns or throws, so each call leaves no argument
				// reference behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of WiFi_StaticIP, which takes three strings.
		/// </summary>
		static Delegate cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The Func lists env, this, three string references and the result: six type arguments
			// in all.
			if (cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Three Java strings arrive; each is copied into C# in order before the override is
		/// called.
		/// </summary>
		static IntPtr n_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each conversion leaves its Java reference with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The override's return value is turned back into a Java string for the caller.
			return JNIEnv.NewString (__this.WiFi_StaticIP (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the three-string WiFi_StaticIP signature.
		/// </summary>
		static IntPtr id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='WiFi_StaticIP' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("WiFi_StaticIP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetWiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string WiFi_StaticIP (string p0, string p1, string p2)
		{
			// The signature names three String parameters, so the ID cannot match an overload with
			// other types.
			if (id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_StaticIP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Three local references are created in argument order, one per string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots, one per parameter; their order must follow the signature, so slot 1
				// holds p1's reference and Java reads it as its second String.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);

				// Both branches pass the same three-slot block and convert the result the same
				// way.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_StaticIP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three references are freed in the finally whatever the call's outcome, one
				// delete per NewString above.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for overrides of WiFi_WEP, which mixes an int with a string.
		/// </summary>
		static Delegate cb_WiFi_WEP_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWiFi_WEP_ILjava_lang_String_Handler ()
		{
			// The Func carries an int then an IntPtr, mirroring the (ILjava/lang/String;) order.
			if (cb_WiFi_WEP_ILjava_lang_String_ == null)
				cb_WiFi_WEP_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_WiFi_WEP_ILjava_lang_String_);
			return cb_WiFi_WEP_ILjava_lang_String_;
		}

		/// <summary>
		/// Only p1 needs copying from a Java string; p0 arrives as a plain int.
		/// </summary>
		static IntPtr n_WiFi_WEP_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Arguments reach the override in their Java order.
			return JNIEnv.NewString (__this.WiFi_WEP (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for WiFi_WEP.
		/// </summary>
		static IntPtr id_WiFi_WEP_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='WiFi_WEP' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("WiFi_WEP", "(ILjava/lang/String;)Ljava/lang/String;", "GetWiFi_WEP_ILjava_lang_String_Handler")]
		public virtual unsafe string WiFi_WEP (int p0, string p1)
		{
			if (id_WiFi_WEP_ILjava_lang_String_ == IntPtr.Zero)
				id_WiFi_WEP_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_WEP", "(ILjava/lang/String;)Ljava/lang/String;");
			// Only the string gets a local reference; the int needs none.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots: slot 0 holds the int by value and slot 1 the string reference,
				// matching (ILjava/lang/String;).
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);

				// The argument block is used by whichever branch runs.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_WEP_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_WEP", "(ILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the one reference this call created.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for overrides of WiFi_WPA, a single-string method like WiFi_SSID.
		/// </summary>
		static Delegate cb_WiFi_WPA_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWiFi_WPA_Ljava_lang_String_Handler ()
		{
			// The Func shape matches one object argument returning an object.
			if (cb_WiFi_WPA_Ljava_lang_String_ == null)
				cb_WiFi_WPA_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WiFi_WPA_Ljava_lang_String_);
			return cb_WiFi_WPA_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string, runs the override and returns a new Java string.
		/// </summary>
		static IntPtr n_WiFi_WPA_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.WiFi_WPA (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for WiFi_WPA.
		/// </summary>
		static IntPtr id_WiFi_WPA_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='WiFi_WPA' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("WiFi_WPA", "(Ljava/lang/String;)Ljava/lang/String;", "GetWiFi_WPA_Ljava_lang_String_Handler")]
		public virtual unsafe string WiFi_WPA (string p0)
		{
			if (id_WiFi_WPA_Ljava_lang_String_ == IntPtr.Zero)
				id_WiFi_WPA_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_WPA", "(Ljava/lang/String;)Ljava/lang/String;");
			// Created before the try so the finally always has a reference to free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The single slot carries the string reference into Java.
				__args [0] = new JValue (native_p0);

				// Virtual call for an exact TSCActivity, non-virtual call on ThresholdClass for a
				// subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_WPA_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_WPA", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released even when the Java method throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The field keeps the Java name barcode, while the C# method it serves is Barcode.
		/// </summary>
		static Delegate cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBarcode_IILjava_lang_String_IIIIILjava_lang_String_Handler ()
		{
			// The Func lists env, this, the nine arguments in Java order and the result: twelve
			// type arguments, with IntPtr in the places where Java passes strings.
			if (cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_ == null)
				cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, int, int, int, int, int, IntPtr, IntPtr>) n_Barcode_IILjava_lang_String_IIIIILjava_lang_String_);
			return cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_;
		}

		/// <summary>
		/// Of the nine arguments only p2 and p8 are strings; the seven ints pass straight through.
		/// </summary>
		static IntPtr n_Barcode_IILjava_lang_String_IIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4, int p5, int p6, int p7, IntPtr native_p8)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied into C# before the override runs, leaving the Java
			// references with the caller.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			// Arguments reach the override in exactly the order Java passed them.
			return JNIEnv.NewString (__this.Barcode (p0, p1, p2, p3, p4, p5, p6, p7, p8));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the nine-argument barcode signature.
		/// </summary>
		static IntPtr id_barcode_IILjava_lang_String_IIIIILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='barcode' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.lang.String']]"
		[Register ("barcode", "(IILjava/lang/String;IIIIILjava/lang/String;)Ljava/lang/String;", "GetBarcode_IILjava_lang_String_IIIIILjava_lang_String_Handler")]
		public virtual unsafe string Barcode (int p0, int p1, string p2, int p3, int p4, int p5, int p6, int p7, string p8)
		{
			if (id_barcode_IILjava_lang_String_IIIIILjava_lang_String_ == IntPtr.Zero)
				id_barcode_IILjava_lang_String_IIIIILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "barcode", "(IILjava/lang/String;IIIIILjava/lang/String;)Ljava/lang/String;");
			// Two local references, one per string argument, each freed in the finally.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			try {
				// Nine slots for nine parameters; tracing
				// (IILjava/lang/String;IIIIILjava/lang/String;) gives int, int, String, five ints,
				// String, so the string references sit at indexes 2 and 8.
				JValue* __args = stackalloc JValue [9];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Index 2 must hold the first string, since the Java signature expects a String in
				// third position.
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (p6);
				__args [7] = new JValue (p7);
				// Index 8 holds the second string, the last parameter in the signature.
				__args [8] = new JValue (native_p8);

				// A wrong slot order would not fail here; Java would read values in the wrong
				// parameters, so the order above must match the signature.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_barcode_IILjava_lang_String_IIIIILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "barcode", "(IILjava/lang/String;IIIIILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both references are freed whatever the call's outcome.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p8);
			}
		}

		/// <summary>
		/// Delegate for overrides of bitmap2Gray, which takes and returns a Bitmap.
		/// </summary>
		static Delegate cb_bitmap2Gray_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetBitmap2Gray_Landroid_graphics_Bitmap_Handler ()
		{
			// Both the argument and the result travel as object references, hence the IntPtr
			// types.
			if (cb_bitmap2Gray_Landroid_graphics_Bitmap_ == null)
				cb_bitmap2Gray_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bitmap2Gray_Landroid_graphics_Bitmap_);
			return cb_bitmap2Gray_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Wraps the incoming Java Bitmap as a C# Bitmap without taking over its reference, then
		/// returns the override's Bitmap to Java.
		/// </summary>
		static IntPtr n_Bitmap2Gray_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_p0 with the Java caller; the wrapper does not own it.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the returned Bitmap's Java
			// object, leaving the C# wrapper's own reference untouched.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Bitmap2Gray (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for bitmap2Gray.
		/// </summary>
		static IntPtr id_bitmap2Gray_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='bitmap2Gray' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("bitmap2Gray", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetBitmap2Gray_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap Bitmap2Gray (global::Android.Graphics.Bitmap p0)
		{
			if (id_bitmap2Gray_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_bitmap2Gray_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "bitmap2Gray", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			// No local reference is made for the Bitmap argument; JValue carries the Bitmap's
			// existing handle, so the finally frees nothing.
			try {
				JValue* __args = stackalloc JValue [1];
				// The C# Bitmap must still be bound to a Java object when this runs, since its
				// handle is what Java receives.
				__args [0] = new JValue (p0);

				// GetObject with TransferLocalRef wraps the returned Java Bitmap as a C# Bitmap
				// and takes over its local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_bitmap2Gray_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bitmap2Gray", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Only a method ID, with no cb_ delegate or n_ callback, because a static Java method
		/// cannot be overridden from C#.
		/// </summary>
		static IntPtr id_byteArrayToHex_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='byteArrayToHex' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("byteArrayToHex", "([B)Ljava/lang/String;", "")]
		public static unsafe string ByteArrayToHex (byte[] p0)
		{
			// GetStaticMethodID instead of GetMethodID because the Java method is static; the
			// instance lookup would not find it.
			if (id_byteArrayToHex_arrayB == IntPtr.Zero)
				id_byteArrayToHex_arrayB = JNIEnv.GetStaticMethodID (class_ref, "byteArrayToHex", "([B)Ljava/lang/String;");
			// NewArray copies the C# bytes into a new Java byte array; three bytes in give a Java
			// array of length 3.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Called on class_ref, so no instance and no virtual or non-virtual choice is
				// involved.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_byteArrayToHex_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and delete run only when p0 is not null.
				if (p0 != null) {
					// Copies the Java array back into p0, so any bytes the Java method changed
					// appear in the caller's array after the call.
					JNIEnv.CopyArray (native_p0, p0);
					// The Java array copy is freed once its contents are back in p0.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for overrides of clearbuffer.
		/// </summary>
		static Delegate cb_clearbuffer;
#pragma warning disable 0169
		static Delegate GetClearbufferHandler ()
		{
			// The (env, this) to IntPtr shape matches a no-argument method returning a string.
			if (cb_clearbuffer == null)
				cb_clearbuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clearbuffer);
			return cb_clearbuffer;
		}

		/// <summary>
		/// Runs the C# override of Clearbuffer for calls coming from Java and returns its result as
		/// a Java string.
		/// </summary>
		static IntPtr n_Clearbuffer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Clearbuffer ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for clearbuffer.
		/// </summary>
		static IntPtr id_clearbuffer;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='clearbuffer' and count(parameter)=0]"
		[Register ("clearbuffer", "()Ljava/lang/String;", "GetClearbufferHandler")]
		public virtual unsafe string Clearbuffer ()
		{
			// Resolved once on class_ref and reused by every later call.
			if (id_clearbuffer == IntPtr.Zero)
				id_clearbuffer = JNIEnv.GetMethodID (class_ref, "clearbuffer", "()Ljava/lang/String;");
			try {

				// The string Java returns is copied to C# and its local reference freed by
				// GetString.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_clearbuffer), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearbuffer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument closeport; the int overload has its own below.
		/// </summary>
		static Delegate cb_closeport;
#pragma warning disable 0169
		static Delegate GetCloseportHandler ()
		{
			// Built once and kept, so binding more subclass peers reuses it.
			if (cb_closeport == null)
				cb_closeport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Closeport);
			return cb_closeport;
		}

		/// <summary>
		/// Entry for Java calls to closeport() on an overriding subclass's peer.
		/// </summary>
		static IntPtr n_Closeport (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Closeport ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for closeport with signature ()Ljava/lang/String;, separate from the (I)
		/// overload's ID.
		/// </summary>
		static IntPtr id_closeport;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='closeport' and count(parameter)=0]"
		[Register ("closeport", "()Ljava/lang/String;", "GetCloseportHandler")]
		public virtual unsafe string Closeport ()
		{
			// The signature decides which overload the ID refers to; both overloads share the Java
			// name closeport.
			if (id_closeport == IntPtr.Zero)
				id_closeport = JNIEnv.GetMethodID (class_ref, "closeport", "()Ljava/lang/String;");
			try {

				// Virtual for an exact instance, non-virtual on ThresholdClass for a subclass, as
				// in every method here.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_closeport), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeport", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of closeport(int); C# picks this overload from the argument list,
		/// JNI from the signature.
		/// </summary>
		static Delegate cb_closeport_I;
#pragma warning disable 0169
		static Delegate GetCloseport_IHandler ()
		{
			// The int in the Func lines up with the Java int parameter.
			if (cb_closeport_I == null)
				cb_closeport_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Closeport_I);
			return cb_closeport_I;
		}

		/// <summary>
		/// p0 is handed to the int overload of the override unchanged.
		/// </summary>
		static IntPtr n_Closeport_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Closeport (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of closeport.
		/// </summary>
		static IntPtr id_closeport_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='closeport' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("closeport", "(I)Ljava/lang/String;", "GetCloseport_IHandler")]
		public virtual unsafe string Closeport (int p0)
		{
			// Looked up with (I)Ljava/lang/String;, so it cannot collide with the no-argument
			// overload.
			if (id_closeport_I == IntPtr.Zero)
				id_closeport_I = JNIEnv.GetMethodID (class_ref, "closeport", "(I)Ljava/lang/String;");
			try {
				// One slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				// Stored by value; nothing needs freeing afterwards.
				__args [0] = new JValue (p0);

				// Same dispatch choice as the no-argument overload, with the argument block added.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_closeport_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeport", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of downloadbmp.
		/// </summary>
		static Delegate cb_downloadbmp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDownloadbmp_Ljava_lang_String_Handler ()
		{
			// One delegate per Java signature; this one carries a single string argument.
			if (cb_downloadbmp_Ljava_lang_String_ == null)
				cb_downloadbmp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Downloadbmp_Ljava_lang_String_);
			return cb_downloadbmp_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into C#, runs the override and returns its string result
		/// as Java.
		/// </summary>
		static IntPtr n_Downloadbmp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Downloadbmp (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for downloadbmp.
		/// </summary>
		static IntPtr id_downloadbmp_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='downloadbmp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadbmp", "(Ljava/lang/String;)Ljava/lang/String;", "GetDownloadbmp_Ljava_lang_String_Handler")]
		public virtual unsafe string Downloadbmp (string p0)
		{
			if (id_downloadbmp_Ljava_lang_String_ == IntPtr.Zero)
				id_downloadbmp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "downloadbmp", "(Ljava/lang/String;)Ljava/lang/String;");
			// Local reference for the string argument, made before the try so it is always freed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// The argument block is passed to whichever branch runs.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_downloadbmp_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "downloadbmp", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed whether Java returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of downloadpcx, the same one-string shape as downloadbmp.
		/// </summary>
		static Delegate cb_downloadpcx_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDownloadpcx_Ljava_lang_String_Handler ()
		{
			if (cb_downloadpcx_Ljava_lang_String_ == null)
				cb_downloadpcx_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Downloadpcx_Ljava_lang_String_);
			return cb_downloadpcx_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls reaching a C# override of Downloadpcx.
		/// </summary>
		static IntPtr n_Downloadpcx_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Downloadpcx (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for downloadpcx.
		/// </summary>
		static IntPtr id_downloadpcx_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='downloadpcx' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadpcx", "(Ljava/lang/String;)Ljava/lang/String;", "GetDownloadpcx_Ljava_lang_String_Handler")]
		public virtual unsafe string Downloadpcx (string p0)
		{
			if (id_downloadpcx_Ljava_lang_String_ == IntPtr.Zero)
				id_downloadpcx_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "downloadpcx", "(Ljava/lang/String;)Ljava/lang/String;");
			// One local reference for the single string argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// Result converted and its reference freed in the same step.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_downloadpcx_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "downloadpcx", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in the finally on every path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of downloadttf.
		/// </summary>
		static Delegate cb_downloadttf_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDownloadttf_Ljava_lang_String_Handler ()
		{
			if (cb_downloadttf_Ljava_lang_String_ == null)
				cb_downloadttf_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Downloadttf_Ljava_lang_String_);
			return cb_downloadttf_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls reaching a C# override of Downloadttf.
		/// </summary>
		static IntPtr n_Downloadttf_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Downloadttf (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for downloadttf.
		/// </summary>
		static IntPtr id_downloadttf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='downloadttf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadttf", "(Ljava/lang/String;)Ljava/lang/String;", "GetDownloadttf_Ljava_lang_String_Handler")]
		public virtual unsafe string Downloadttf (string p0)
		{
			if (id_downloadttf_Ljava_lang_String_ == IntPtr.Zero)
				id_downloadttf_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "downloadttf", "(Ljava/lang/String;)Ljava/lang/String;");
			// Created before the try so the finally always frees it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// For a subclass, the non-virtual call keeps base.Downloadttf from routing back
				// into the C# override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_downloadttf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "downloadttf", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of formfeed.
		/// </summary>
		static Delegate cb_formfeed;
#pragma warning disable 0169
		static Delegate GetFormfeedHandler ()
		{
			if (cb_formfeed == null)
				cb_formfeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Formfeed);
			return cb_formfeed;
		}

		/// <summary>
		/// Callback for Java calls reaching a C# override of Formfeed.
		/// </summary>
		static IntPtr n_Formfeed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Formfeed ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for formfeed.
		/// </summary>
		static IntPtr id_formfeed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='formfeed' and count(parameter)=0]"
		[Register ("formfeed", "()Ljava/lang/String;", "GetFormfeedHandler")]
		public virtual unsafe string Formfeed ()
		{
			if (id_formfeed == IntPtr.Zero)
				id_formfeed = JNIEnv.GetMethodID (class_ref, "formfeed", "()Ljava/lang/String;");
			try {

				// No arguments, so neither branch passes an argument block.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formfeed), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formfeed", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static like ByteArrayToHex, so there is no delegate or callback and it cannot be
		/// overridden.
		/// </summary>
		static IntPtr id_getHexString_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='getHexString' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("getHexString", "([B)Ljava/lang/String;", "")]
		public static unsafe string GetHexString (byte[] p0)
		{
			// A static lookup, since the Java method is declared static.
			if (id_getHexString_arrayB == IntPtr.Zero)
				id_getHexString_arrayB = JNIEnv.GetStaticMethodID (class_ref, "getHexString", "([B)Ljava/lang/String;");
			// The C# bytes are copied into a new Java array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Invoked on the class, with no instance needed.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHexString_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and delete run only when p0 is not null.
				if (p0 != null) {
					// Any changes the Java method made to the array are copied back into p0.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the Java array after its contents are copied back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for overrides of gray2Binary, Bitmap in and Bitmap out.
		/// </summary>
		static Delegate cb_gray2Binary_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetGray2Binary_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_gray2Binary_Landroid_graphics_Bitmap_ == null)
				cb_gray2Binary_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Gray2Binary_Landroid_graphics_Bitmap_);
			return cb_gray2Binary_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Wraps the Java Bitmap argument without taking its reference and returns the override's
		/// Bitmap as a new local reference.
		/// </summary>
		static IntPtr n_Gray2Binary_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The C# wrapper keeps its own reference; Java receives a separate one.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Gray2Binary (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for gray2Binary.
		/// </summary>
		static IntPtr id_gray2Binary_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='gray2Binary' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("gray2Binary", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetGray2Binary_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap Gray2Binary (global::Android.Graphics.Bitmap p0)
		{
			if (id_gray2Binary_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_gray2Binary_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "gray2Binary", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			// Nothing is allocated for the Bitmap argument, so the finally is empty.
			try {
				JValue* __args = stackalloc JValue [1];
				// Uses the Bitmap's existing handle as the argument.
				__args [0] = new JValue (p0);

				// The returned Bitmap's local reference is taken over by the new or existing C#
				// wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_gray2Binary_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "gray2Binary", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of gray2halftone.
		/// </summary>
		static Delegate cb_gray2halftone_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetGray2halftone_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_gray2halftone_Landroid_graphics_Bitmap_ == null)
				cb_gray2halftone_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Gray2halftone_Landroid_graphics_Bitmap_);
			return cb_gray2halftone_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Callback carrying a Bitmap from Java into the C# override and the result back out.
		/// </summary>
		static IntPtr n_Gray2halftone_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the override's Bitmap.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Gray2halftone (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for gray2halftone.
		/// </summary>
		static IntPtr id_gray2halftone_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='gray2halftone' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("gray2halftone", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetGray2halftone_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap Gray2halftone (global::Android.Graphics.Bitmap p0)
		{
			if (id_gray2halftone_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_gray2halftone_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "gray2halftone", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The argument is the Bitmap's existing Java handle, so nothing is created or
				// freed.
				__args [0] = new JValue (p0);

				// The Java result becomes a C# Bitmap that owns the returned reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_gray2halftone_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "gray2halftone", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of lineGrey.
		/// </summary>
		static Delegate cb_lineGrey_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetLineGrey_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_lineGrey_Landroid_graphics_Bitmap_ == null)
				cb_lineGrey_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LineGrey_Landroid_graphics_Bitmap_);
			return cb_lineGrey_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Callback carrying a Bitmap from Java into the C# override of LineGrey.
		/// </summary>
		static IntPtr n_LineGrey_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Java gets its own local reference to the override's Bitmap.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LineGrey (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for lineGrey.
		/// </summary>
		static IntPtr id_lineGrey_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='lineGrey' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("lineGrey", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetLineGrey_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap LineGrey (global::Android.Graphics.Bitmap p0)
		{
			if (id_lineGrey_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_lineGrey_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "lineGrey", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Passes the Bitmap's handle; no reference is made here to free later.
				__args [0] = new JValue (p0);

				// The result is wrapped with TransferLocalRef, so its local reference is not
				// leaked.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_lineGrey_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lineGrey", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of nobackfeed.
		/// </summary>
		static Delegate cb_nobackfeed;
#pragma warning disable 0169
		static Delegate GetNobackfeedHandler ()
		{
			if (cb_nobackfeed == null)
				cb_nobackfeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Nobackfeed);
			return cb_nobackfeed;
		}

		/// <summary>
		/// Callback for Java calls reaching a C# override of Nobackfeed.
		/// </summary>
		static IntPtr n_Nobackfeed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Nobackfeed ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for nobackfeed.
		/// </summary>
		static IntPtr id_nobackfeed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='nobackfeed' and count(parameter)=0]"
		[Register ("nobackfeed", "()Ljava/lang/String;", "GetNobackfeedHandler")]
		public virtual unsafe string Nobackfeed ()
		{
			if (id_nobackfeed == IntPtr.Zero)
				id_nobackfeed = JNIEnv.GetMethodID (class_ref, "nobackfeed", "()Ljava/lang/String;");
			try {

				// Same dispatch choice as every other instance method.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_nobackfeed), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "nobackfeed", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of onCreate; an Action because the Java method returns void.
		/// </summary>
		static Delegate cb_onCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			// The Action shape (env, this, bundle) has no result, matching (Landroid/os/Bundle;)V.
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// When Java calls onCreate on a peer of a subclass that overrides OnCreate, this wraps the
		/// Bundle and runs the override; nothing is returned.
		/// </summary>
		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bundle is wrapped without taking its reference, which stays with the Java
			// caller.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onCreate with a Bundle argument.
		/// </summary>
		static IntPtr id_onCreate_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnCreate (global::Android.OS.Bundle p0)
		{
			if (id_onCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Bundle's existing handle is passed; no new reference is made.
				__args [0] = new JValue (p0);

				// Calling base.OnCreate from a subclass takes the non-virtual branch and runs the
				// Java TSCActivity body of onCreate.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onCreate_Landroid_os_Bundle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreate", "(Landroid/os/Bundle;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of onDestroy.
		/// </summary>
		static Delegate cb_onDestroy;
#pragma warning disable 0169
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Routes a Java onDestroy call to the C# override.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onDestroy.
		/// </summary>
		static IntPtr id_onDestroy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='onDestroy' and count(parameter)=0]"
		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		public virtual unsafe void OnDestroy ()
		{
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = JNIEnv.GetMethodID (class_ref, "onDestroy", "()V");
			try {

				// Void call with no arguments; nothing to convert or free.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDestroy);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDestroy", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of onPause.
		/// </summary>
		static Delegate cb_onPause;
#pragma warning disable 0169
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Routes a Java onPause call to the C# override.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onPause.
		/// </summary>
		static IntPtr id_onPause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual unsafe void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetMethodID (class_ref, "onPause", "()V");
			try {

				// A subclass calling base.OnPause reaches the Java body through the non-virtual
				// branch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPause);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPause", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of onResume.
		/// </summary>
		static Delegate cb_onResume;
#pragma warning disable 0169
		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Routes a Java onResume call to the C# override.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onResume.
		/// </summary>
		static IntPtr id_onResume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		public virtual unsafe void OnResume ()
		{
			if (id_onResume == IntPtr.Zero)
				id_onResume = JNIEnv.GetMethodID (class_ref, "onResume", "()V");
			try {

				// Virtual for an exact instance, non-virtual on ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onResume);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onResume", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of onStart.
		/// </summary>
		static Delegate cb_onStart;
#pragma warning disable 0169
		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
			return cb_onStart;
		}

		/// <summary>
		/// Routes a Java onStart call to the C# override.
		/// </summary>
		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onStart.
		/// </summary>
		static IntPtr id_onStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='onStart' and count(parameter)=0]"
		[Register ("onStart", "()V", "GetOnStartHandler")]
		public virtual unsafe void OnStart ()
		{
			if (id_onStart == IntPtr.Zero)
				id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
			try {

				// Void call; the finally is empty since nothing was allocated.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStart);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStart", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of onStop.
		/// </summary>
		static Delegate cb_onStop;
#pragma warning disable 0169
		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStop);
			return cb_onStop;
		}

		/// <summary>
		/// Routes a Java onStop call to the C# override.
		/// </summary>
		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for onStop.
		/// </summary>
		static IntPtr id_onStop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='onStop' and count(parameter)=0]"
		[Register ("onStop", "()V", "GetOnStopHandler")]
		public virtual unsafe void OnStop ()
		{
			if (id_onStop == IntPtr.Zero)
				id_onStop = JNIEnv.GetMethodID (class_ref, "onStop", "()V");
			try {

				// Same non-virtual handling as the other lifecycle methods.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStop", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of openport taking one string.
		/// </summary>
		static Delegate cb_openport_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOpenport_Ljava_lang_String_Handler ()
		{
			if (cb_openport_Ljava_lang_String_ == null)
				cb_openport_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Openport_Ljava_lang_String_);
			return cb_openport_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument, runs the C# override and returns its string result to
		/// Java.
		/// </summary>
		static IntPtr n_Openport_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Openport (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for openport.
		/// </summary>
		static IntPtr id_openport_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='openport' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("openport", "(Ljava/lang/String;)Ljava/lang/String;", "GetOpenport_Ljava_lang_String_Handler")]
		public virtual unsafe string Openport (string p0)
		{
			if (id_openport_Ljava_lang_String_ == IntPtr.Zero)
				id_openport_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "openport", "(Ljava/lang/String;)Ljava/lang/String;");
			// Local reference for the argument, freed in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// The returned string is copied to C# and its reference released.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_openport_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openport", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of openport_with_pair, which takes no arguments.
		/// </summary>
		static Delegate cb_openport_with_pair;
#pragma warning disable 0169
		static Delegate GetOpenport_with_pairHandler ()
		{
			if (cb_openport_with_pair == null)
				cb_openport_with_pair = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Openport_with_pair);
			return cb_openport_with_pair;
		}

		/// <summary>
		/// Callback for Java calls reaching a C# override of Openport_with_pair.
		/// </summary>
		static IntPtr n_Openport_with_pair (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Openport_with_pair ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for openport_with_pair.
		/// </summary>
		static IntPtr id_openport_with_pair;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='openport_with_pair' and count(parameter)=0]"
		[Register ("openport_with_pair", "()Ljava/lang/String;", "GetOpenport_with_pairHandler")]
		public virtual unsafe string Openport_with_pair ()
		{
			if (id_openport_with_pair == IntPtr.Zero)
				id_openport_with_pair = JNIEnv.GetMethodID (class_ref, "openport_with_pair", "()Ljava/lang/String;");
			try {

				// No arguments, so only the result needs converting.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_openport_with_pair), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openport_with_pair", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of openport_without_security.
		/// </summary>
		static Delegate cb_openport_without_security_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOpenport_without_security_Ljava_lang_String_Handler ()
		{
			if (cb_openport_without_security_Ljava_lang_String_ == null)
				cb_openport_without_security_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Openport_without_security_Ljava_lang_String_);
			return cb_openport_without_security_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into C# before running the override.
		/// </summary>
		static IntPtr n_Openport_without_security_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Openport_without_security (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for openport_without_security.
		/// </summary>
		static IntPtr id_openport_without_security_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='openport_without_security' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("openport_without_security", "(Ljava/lang/String;)Ljava/lang/String;", "GetOpenport_without_security_Ljava_lang_String_Handler")]
		public virtual unsafe string Openport_without_security (string p0)
		{
			if (id_openport_without_security_Ljava_lang_String_ == IntPtr.Zero)
				id_openport_without_security_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "openport_without_security", "(Ljava/lang/String;)Ljava/lang/String;");
			// Created before the try so the finally can free it on every path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// Both branches pass the one-slot argument block.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_openport_without_security_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openport_without_security", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument's local reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument printer_completestatus.
		/// </summary>
		static Delegate cb_printer_completestatus;
#pragma warning disable 0169
		static Delegate GetPrinter_completestatusHandler ()
		{
			if (cb_printer_completestatus == null)
				cb_printer_completestatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printer_completestatus);
			return cb_printer_completestatus;
		}

		/// <summary>
		/// Callback for Java calls to the no-argument overload.
		/// </summary>
		static IntPtr n_Printer_completestatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printer_completestatus ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the ()Ljava/lang/String; overload; the (I) overload has its own.
		/// </summary>
		static IntPtr id_printer_completestatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printer_completestatus' and count(parameter)=0]"
		[Register ("printer_completestatus", "()Ljava/lang/String;", "GetPrinter_completestatusHandler")]
		public virtual unsafe string Printer_completestatus ()
		{
			if (id_printer_completestatus == IntPtr.Zero)
				id_printer_completestatus = JNIEnv.GetMethodID (class_ref, "printer_completestatus", "()Ljava/lang/String;");
			try {

				// No arguments; the result string's reference is freed by GetString.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printer_completestatus), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printer_completestatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printer_completestatus(int).
		/// </summary>
		static Delegate cb_printer_completestatus_I;
#pragma warning disable 0169
		static Delegate GetPrinter_completestatus_IHandler ()
		{
			if (cb_printer_completestatus_I == null)
				cb_printer_completestatus_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printer_completestatus_I);
			return cb_printer_completestatus_I;
		}

		/// <summary>
		/// The int argument goes to the override unchanged.
		/// </summary>
		static IntPtr n_Printer_completestatus_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printer_completestatus (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload.
		/// </summary>
		static IntPtr id_printer_completestatus_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printer_completestatus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printer_completestatus", "(I)Ljava/lang/String;", "GetPrinter_completestatus_IHandler")]
		public virtual unsafe string Printer_completestatus (int p0)
		{
			if (id_printer_completestatus_I == IntPtr.Zero)
				id_printer_completestatus_I = JNIEnv.GetMethodID (class_ref, "printer_completestatus", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Stored by value, so the finally has nothing to free.
				__args [0] = new JValue (p0);

				// Dispatch works the same as for the no-argument overload.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printer_completestatus_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printer_completestatus", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument printercodepage.
		/// </summary>
		static Delegate cb_printercodepage;
#pragma warning disable 0169
		static Delegate GetPrintercodepageHandler ()
		{
			if (cb_printercodepage == null)
				cb_printercodepage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printercodepage);
			return cb_printercodepage;
		}

		/// <summary>
		/// Callback for Java calls to printercodepage().
		/// </summary>
		static IntPtr n_Printercodepage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printercodepage ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printercodepage with no arguments.
		/// </summary>
		static IntPtr id_printercodepage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printercodepage' and count(parameter)=0]"
		[Register ("printercodepage", "()Ljava/lang/String;", "GetPrintercodepageHandler")]
		public virtual unsafe string Printercodepage ()
		{
			if (id_printercodepage == IntPtr.Zero)
				id_printercodepage = JNIEnv.GetMethodID (class_ref, "printercodepage", "()Ljava/lang/String;");
			try {

				// Virtual or non-virtual call chosen by the exact-type test.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printercodepage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printercodepage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printercodepage(int).
		/// </summary>
		static Delegate cb_printercodepage_I;
#pragma warning disable 0169
		static Delegate GetPrintercodepage_IHandler ()
		{
			if (cb_printercodepage_I == null)
				cb_printercodepage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printercodepage_I);
			return cb_printercodepage_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Printercodepage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printercodepage (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of printercodepage.
		/// </summary>
		static IntPtr id_printercodepage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printercodepage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printercodepage", "(I)Ljava/lang/String;", "GetPrintercodepage_IHandler")]
		public virtual unsafe string Printercodepage (int p0)
		{
			if (id_printercodepage_I == IntPtr.Zero)
				id_printercodepage_I = JNIEnv.GetMethodID (class_ref, "printercodepage", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// A single int slot, with no reference to free.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printercodepage_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printercodepage", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument printerfile.
		/// </summary>
		static Delegate cb_printerfile;
#pragma warning disable 0169
		static Delegate GetPrinterfileHandler ()
		{
			if (cb_printerfile == null)
				cb_printerfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printerfile);
			return cb_printerfile;
		}

		/// <summary>
		/// Callback for Java calls to printerfile().
		/// </summary>
		static IntPtr n_Printerfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printerfile ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printerfile with no arguments.
		/// </summary>
		static IntPtr id_printerfile;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printerfile' and count(parameter)=0]"
		[Register ("printerfile", "()Ljava/lang/String;", "GetPrinterfileHandler")]
		public virtual unsafe string Printerfile ()
		{
			if (id_printerfile == IntPtr.Zero)
				id_printerfile = JNIEnv.GetMethodID (class_ref, "printerfile", "()Ljava/lang/String;");
			try {

				// The returned string is copied and its reference released in one call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerfile), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerfile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printerfile(int).
		/// </summary>
		static Delegate cb_printerfile_I;
#pragma warning disable 0169
		static Delegate GetPrinterfile_IHandler ()
		{
			if (cb_printerfile_I == null)
				cb_printerfile_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printerfile_I);
			return cb_printerfile_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Printerfile_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printerfile (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of printerfile.
		/// </summary>
		static IntPtr id_printerfile_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printerfile' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printerfile", "(I)Ljava/lang/String;", "GetPrinterfile_IHandler")]
		public virtual unsafe string Printerfile (int p0)
		{
			if (id_printerfile_I == IntPtr.Zero)
				id_printerfile_I = JNIEnv.GetMethodID (class_ref, "printerfile", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Stored by value in the single slot.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerfile_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerfile", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the seven-argument printerfont.
		/// </summary>
		static Delegate cb_printerfont_IILjava_lang_String_IIILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPrinterfont_IILjava_lang_String_IIILjava_lang_String_Handler ()
		{
			// The Func has env, this, seven arguments and the result: ten type arguments, with
			// IntPtr at the two string positions.
			if (cb_printerfont_IILjava_lang_String_IIILjava_lang_String_ == null)
				cb_printerfont_IILjava_lang_String_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, int, int, int, IntPtr, IntPtr>) n_Printerfont_IILjava_lang_String_IIILjava_lang_String_);
			return cb_printerfont_IILjava_lang_String_IIILjava_lang_String_;
		}

		/// <summary>
		/// Only p2 and p6 are strings; the five ints are passed through.
		/// </summary>
		static IntPtr n_Printerfont_IILjava_lang_String_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4, int p5, IntPtr native_p6)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			// Arguments reach the override in their Java order.
			return JNIEnv.NewString (__this.Printerfont (p0, p1, p2, p3, p4, p5, p6));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printerfont.
		/// </summary>
		static IntPtr id_printerfont_IILjava_lang_String_IIILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printerfont' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String']]"
		[Register ("printerfont", "(IILjava/lang/String;IIILjava/lang/String;)Ljava/lang/String;", "GetPrinterfont_IILjava_lang_String_IIILjava_lang_String_Handler")]
		public virtual unsafe string Printerfont (int p0, int p1, string p2, int p3, int p4, int p5, string p6)
		{
			if (id_printerfont_IILjava_lang_String_IIILjava_lang_String_ == IntPtr.Zero)
				id_printerfont_IILjava_lang_String_IIILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "printerfont", "(IILjava/lang/String;IIILjava/lang/String;)Ljava/lang/String;");
			// Two local references, one per string argument.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			try {
				// Seven slots; (IILjava/lang/String;IIILjava/lang/String;) reads int, int, String,
				// three ints, String, so the string references go at indexes 2 and 6.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The first string must sit at index 2 to match the signature.
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				// The second string takes the last slot, index 6.
				__args [6] = new JValue (native_p6);

				// Slot order must stay in step with the signature, since Java reads the block by
				// position.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerfont_IILjava_lang_String_IIILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerfont", "(IILjava/lang/String;IIILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are freed whatever the outcome.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument printermemory.
		/// </summary>
		static Delegate cb_printermemory;
#pragma warning disable 0169
		static Delegate GetPrintermemoryHandler ()
		{
			if (cb_printermemory == null)
				cb_printermemory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printermemory);
			return cb_printermemory;
		}

		/// <summary>
		/// Callback for Java calls to printermemory().
		/// </summary>
		static IntPtr n_Printermemory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printermemory ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printermemory with no arguments.
		/// </summary>
		static IntPtr id_printermemory;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printermemory' and count(parameter)=0]"
		[Register ("printermemory", "()Ljava/lang/String;", "GetPrintermemoryHandler")]
		public virtual unsafe string Printermemory ()
		{
			if (id_printermemory == IntPtr.Zero)
				id_printermemory = JNIEnv.GetMethodID (class_ref, "printermemory", "()Ljava/lang/String;");
			try {

				// The exact-type test picks the call style.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermemory), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermemory", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printermemory(int).
		/// </summary>
		static Delegate cb_printermemory_I;
#pragma warning disable 0169
		static Delegate GetPrintermemory_IHandler ()
		{
			if (cb_printermemory_I == null)
				cb_printermemory_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printermemory_I);
			return cb_printermemory_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Printermemory_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printermemory (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of printermemory.
		/// </summary>
		static IntPtr id_printermemory_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printermemory' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printermemory", "(I)Ljava/lang/String;", "GetPrintermemory_IHandler")]
		public virtual unsafe string Printermemory (int p0)
		{
			if (id_printermemory_I == IntPtr.Zero)
				id_printermemory_I = JNIEnv.GetMethodID (class_ref, "printermemory", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The int is copied into the slot; nothing is allocated.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermemory_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermemory", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument printermileage.
		/// </summary>
		static Delegate cb_printermileage;
#pragma warning disable 0169
		static Delegate GetPrintermileageHandler ()
		{
			if (cb_printermileage == null)
				cb_printermileage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printermileage);
			return cb_printermileage;
		}

		/// <summary>
		/// Callback for Java calls to printermileage().
		/// </summary>
		static IntPtr n_Printermileage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printermileage ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printermileage with no arguments.
		/// </summary>
		static IntPtr id_printermileage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printermileage' and count(parameter)=0]"
		[Register ("printermileage", "()Ljava/lang/String;", "GetPrintermileageHandler")]
		public virtual unsafe string Printermileage ()
		{
			if (id_printermileage == IntPtr.Zero)
				id_printermileage = JNIEnv.GetMethodID (class_ref, "printermileage", "()Ljava/lang/String;");
			try {

				// No arguments; only the result is converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermileage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermileage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printermileage(int).
		/// </summary>
		static Delegate cb_printermileage_I;
#pragma warning disable 0169
		static Delegate GetPrintermileage_IHandler ()
		{
			if (cb_printermileage_I == null)
				cb_printermileage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printermileage_I);
			return cb_printermileage_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Printermileage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printermileage (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of printermileage.
		/// </summary>
		static IntPtr id_printermileage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printermileage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printermileage", "(I)Ljava/lang/String;", "GetPrintermileage_IHandler")]
		public virtual unsafe string Printermileage (int p0)
		{
			if (id_printermileage_I == IntPtr.Zero)
				id_printermileage_I = JNIEnv.GetMethodID (class_ref, "printermileage", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Stored by value; the finally has nothing to do.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermileage_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermileage", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument printername.
		/// </summary>
		static Delegate cb_printername;
#pragma warning disable 0169
		static Delegate GetPrinternameHandler ()
		{
			if (cb_printername == null)
				cb_printername = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printername);
			return cb_printername;
		}

		/// <summary>
		/// Callback for Java calls to printername().
		/// </summary>
		static IntPtr n_Printername (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printername ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printername with no arguments.
		/// </summary>
		static IntPtr id_printername;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printername' and count(parameter)=0]"
		[Register ("printername", "()Ljava/lang/String;", "GetPrinternameHandler")]
		public virtual unsafe string Printername ()
		{
			if (id_printername == IntPtr.Zero)
				id_printername = JNIEnv.GetMethodID (class_ref, "printername", "()Ljava/lang/String;");
			try {

				// The returned string's local reference is released after copying.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printername), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printername", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printername(int).
		/// </summary>
		static Delegate cb_printername_I;
#pragma warning disable 0169
		static Delegate GetPrintername_IHandler ()
		{
			if (cb_printername_I == null)
				cb_printername_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printername_I);
			return cb_printername_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Printername_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printername (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of printername.
		/// </summary>
		static IntPtr id_printername_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printername' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printername", "(I)Ljava/lang/String;", "GetPrintername_IHandler")]
		public virtual unsafe string Printername (int p0)
		{
			if (id_printername_I == IntPtr.Zero)
				id_printername_I = JNIEnv.GetMethodID (class_ref, "printername", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Single int slot, no reference to free.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printername_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printername", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument printerstatus.
		/// </summary>
		static Delegate cb_printerstatus;
#pragma warning disable 0169
		static Delegate GetPrinterstatusHandler ()
		{
			if (cb_printerstatus == null)
				cb_printerstatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printerstatus);
			return cb_printerstatus;
		}

		/// <summary>
		/// Callback for Java calls to printerstatus().
		/// </summary>
		static IntPtr n_Printerstatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printerstatus ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printerstatus with no arguments.
		/// </summary>
		static IntPtr id_printerstatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printerstatus' and count(parameter)=0]"
		[Register ("printerstatus", "()Ljava/lang/String;", "GetPrinterstatusHandler")]
		public virtual unsafe string Printerstatus ()
		{
			if (id_printerstatus == IntPtr.Zero)
				id_printerstatus = JNIEnv.GetMethodID (class_ref, "printerstatus", "()Ljava/lang/String;");
			try {

				// Same dispatch choice as every instance method in this class.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerstatus), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerstatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printerstatus(int).
		/// </summary>
		static Delegate cb_printerstatus_I;
#pragma warning disable 0169
		static Delegate GetPrinterstatus_IHandler ()
		{
			if (cb_printerstatus_I == null)
				cb_printerstatus_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printerstatus_I);
			return cb_printerstatus_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Printerstatus_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printerstatus (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of printerstatus.
		/// </summary>
		static IntPtr id_printerstatus_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printerstatus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printerstatus", "(I)Ljava/lang/String;", "GetPrinterstatus_IHandler")]
		public virtual unsafe string Printerstatus (int p0)
		{
			if (id_printerstatus_I == IntPtr.Zero)
				id_printerstatus_I = JNIEnv.GetMethodID (class_ref, "printerstatus", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Stored by value in one slot.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerstatus_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerstatus", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of printlabel, which takes two ints.
		/// </summary>
		static Delegate cb_printlabel_II;
#pragma warning disable 0169
		static Delegate GetPrintlabel_IIHandler ()
		{
			if (cb_printlabel_II == null)
				cb_printlabel_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_Printlabel_II);
			return cb_printlabel_II;
		}

		/// <summary>
		/// Both ints go to the override unchanged and in order.
		/// </summary>
		static IntPtr n_Printlabel_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Printlabel (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for printlabel.
		/// </summary>
		static IntPtr id_printlabel_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='printlabel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("printlabel", "(II)Ljava/lang/String;", "GetPrintlabel_IIHandler")]
		public virtual unsafe string Printlabel (int p0, int p1)
		{
			if (id_printlabel_II == IntPtr.Zero)
				id_printlabel_II = JNIEnv.GetMethodID (class_ref, "printlabel", "(II)Ljava/lang/String;");
			try {
				// Two slots, for p0 and p1 in that order, matching (II).
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				// Neither argument needs freeing, so the finally is empty.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printlabel_II, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printlabel", "(II)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument queryprinter.
		/// </summary>
		static Delegate cb_queryprinter;
#pragma warning disable 0169
		static Delegate GetQueryprinterHandler ()
		{
			if (cb_queryprinter == null)
				cb_queryprinter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Queryprinter);
			return cb_queryprinter;
		}

		/// <summary>
		/// Callback for Java calls to queryprinter().
		/// </summary>
		static IntPtr n_Queryprinter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Queryprinter ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for queryprinter with no arguments.
		/// </summary>
		static IntPtr id_queryprinter;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='queryprinter' and count(parameter)=0]"
		[Register ("queryprinter", "()Ljava/lang/String;", "GetQueryprinterHandler")]
		public virtual unsafe string Queryprinter ()
		{
			if (id_queryprinter == IntPtr.Zero)
				id_queryprinter = JNIEnv.GetMethodID (class_ref, "queryprinter", "()Ljava/lang/String;");
			try {

				// The returned string is copied and its reference freed.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_queryprinter), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryprinter", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of queryprinter(int).
		/// </summary>
		static Delegate cb_queryprinter_I;
#pragma warning disable 0169
		static Delegate GetQueryprinter_IHandler ()
		{
			if (cb_queryprinter_I == null)
				cb_queryprinter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Queryprinter_I);
			return cb_queryprinter_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Queryprinter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Queryprinter (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of queryprinter.
		/// </summary>
		static IntPtr id_queryprinter_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='queryprinter' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("queryprinter", "(I)Ljava/lang/String;", "GetQueryprinter_IHandler")]
		public virtual unsafe string Queryprinter (int p0)
		{
			if (id_queryprinter_I == IntPtr.Zero)
				id_queryprinter_I = JNIEnv.GetMethodID (class_ref, "queryprinter", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Stored by value; nothing is allocated.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_queryprinter_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryprinter", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of restart.
		/// </summary>
		static Delegate cb_restart;
#pragma warning disable 0169
		static Delegate GetRestartHandler ()
		{
			if (cb_restart == null)
				cb_restart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Restart);
			return cb_restart;
		}

		/// <summary>
		/// Callback for Java calls reaching a C# override of Restart.
		/// </summary>
		static IntPtr n_Restart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Restart ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for restart.
		/// </summary>
		static IntPtr id_restart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='restart' and count(parameter)=0]"
		[Register ("restart", "()Ljava/lang/String;", "GetRestartHandler")]
		public virtual unsafe string Restart ()
		{
			if (id_restart == IntPtr.Zero)
				id_restart = JNIEnv.GetMethodID (class_ref, "restart", "()Ljava/lang/String;");
			try {

				// No arguments; the result is the only thing converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_restart), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "restart", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of sendbitmap; an Action because the Java method returns void.
		/// </summary>
		static Delegate cb_sendbitmap_IILandroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetSendbitmap_IILandroid_graphics_Bitmap_Handler ()
		{
			// The Action carries two ints and one IntPtr for the Bitmap, with no result.
			if (cb_sendbitmap_IILandroid_graphics_Bitmap_ == null)
				cb_sendbitmap_IILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendbitmap_IILandroid_graphics_Bitmap_);
			return cb_sendbitmap_IILandroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Wraps the Java Bitmap argument without taking its reference and runs the override;
		/// nothing goes back to Java.
		/// </summary>
		static void n_Sendbitmap_IILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Sendbitmap (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendbitmap.
		/// </summary>
		static IntPtr id_sendbitmap_IILandroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendbitmap' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap']]"
		[Register ("sendbitmap", "(IILandroid/graphics/Bitmap;)V", "GetSendbitmap_IILandroid_graphics_Bitmap_Handler")]
		public virtual unsafe void Sendbitmap (int p0, int p1, global::Android.Graphics.Bitmap p2)
		{
			if (id_sendbitmap_IILandroid_graphics_Bitmap_ == IntPtr.Zero)
				id_sendbitmap_IILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "sendbitmap", "(IILandroid/graphics/Bitmap;)V");
			try {
				// Three slots: two ints by value and the Bitmap's existing handle, matching
				// (IILandroid/graphics/Bitmap;).
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// No reference is created for the Bitmap, so nothing is freed afterwards.
				__args [2] = new JValue (p2);

				// Void call; CallVoidMethod is used because the Java method returns nothing.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendbitmap_IILandroid_graphics_Bitmap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendbitmap", "(IILandroid/graphics/Bitmap;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of sendbitmap_resize.
		/// </summary>
		static Delegate cb_sendbitmap_resize_IILandroid_graphics_Bitmap_II;
#pragma warning disable 0169
		static Delegate GetSendbitmap_resize_IILandroid_graphics_Bitmap_IIHandler ()
		{
			// The Action lists two ints, the Bitmap reference and two more ints, matching the
			// five-parameter Java order.
			if (cb_sendbitmap_resize_IILandroid_graphics_Bitmap_II == null)
				cb_sendbitmap_resize_IILandroid_graphics_Bitmap_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr, int, int>) n_Sendbitmap_resize_IILandroid_graphics_Bitmap_II);
			return cb_sendbitmap_resize_IILandroid_graphics_Bitmap_II;
		}

		/// <summary>
		/// Wraps the Bitmap and passes all five arguments to the override in Java order.
		/// </summary>
		static void n_Sendbitmap_resize_IILandroid_graphics_Bitmap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Sendbitmap_resize (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendbitmap_resize.
		/// </summary>
		static IntPtr id_sendbitmap_resize_IILandroid_graphics_Bitmap_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendbitmap_resize' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("sendbitmap_resize", "(IILandroid/graphics/Bitmap;II)V", "GetSendbitmap_resize_IILandroid_graphics_Bitmap_IIHandler")]
		public virtual unsafe void Sendbitmap_resize (int p0, int p1, global::Android.Graphics.Bitmap p2, int p3, int p4)
		{
			if (id_sendbitmap_resize_IILandroid_graphics_Bitmap_II == IntPtr.Zero)
				id_sendbitmap_resize_IILandroid_graphics_Bitmap_II = JNIEnv.GetMethodID (class_ref, "sendbitmap_resize", "(IILandroid/graphics/Bitmap;II)V");
			try {
				// Five slots; (IILandroid/graphics/Bitmap;II) puts the Bitmap at index 2 and ints
				// everywhere else.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The Bitmap must sit at index 2, the only object parameter in the signature.
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);

				// Void call with the five-slot block.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendbitmap_resize_IILandroid_graphics_Bitmap_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendbitmap_resize", "(IILandroid/graphics/Bitmap;II)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the byte-array sendcommand; the string overload has its own.
		/// </summary>
		static Delegate cb_sendcommand_arrayB;
#pragma warning disable 0169
		static Delegate GetSendcommand_arrayBHandler ()
		{
			// The IntPtr argument here is a Java byte array reference.
			if (cb_sendcommand_arrayB == null)
				cb_sendcommand_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sendcommand_arrayB);
			return cb_sendcommand_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into C#, runs the override, then copies the C# array back so
		/// edits made by the override reach the Java caller's array.
		/// </summary>
		static IntPtr n_Sendcommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray with DoNotTransfer makes a C# copy and leaves the Java array with the
			// caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result string is built before the copy-back, so it reflects what the override
			// returned, not the array contents.
			IntPtr __ret = JNIEnv.NewString (__this.Sendcommand (p0));
			// Copy-back runs only when a C# array was produced.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// The Java string local reference goes back to Java.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the ([B) overload of sendcommand.
		/// </summary>
		static IntPtr id_sendcommand_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendcommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendcommand", "([B)Ljava/lang/String;", "GetSendcommand_arrayBHandler")]
		public virtual unsafe string Sendcommand (byte[] p0)
		{
			if (id_sendcommand_arrayB == IntPtr.Zero)
				id_sendcommand_arrayB = JNIEnv.GetMethodID (class_ref, "sendcommand", "([B)Ljava/lang/String;");
			// NewArray copies p0 into a new Java byte array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The slot holds the Java array reference.
				__args [0] = new JValue (native_p0);

				// Virtual for an exact instance, non-virtual for a subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommand_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommand", "([B)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and delete only when p0 is not null.
				if (p0 != null) {
					// Changes the Java method made to the array come back into p0.
					JNIEnv.CopyArray (native_p0, p0);
					// The Java copy is freed after copying back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for overrides of sendcommand with a string, distinct from the byte-array
		/// overload.
		/// </summary>
		static Delegate cb_sendcommand_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendcommand_Ljava_lang_String_Handler ()
		{
			if (cb_sendcommand_Ljava_lang_String_ == null)
				cb_sendcommand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sendcommand_Ljava_lang_String_);
			return cb_sendcommand_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument and runs the string overload of the override.
		/// </summary>
		static IntPtr n_Sendcommand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Sendcommand (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (Ljava/lang/String;) overload of sendcommand.
		/// </summary>
		static IntPtr id_sendcommand_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendcommand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendcommand", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendcommand_Ljava_lang_String_Handler")]
		public virtual unsafe string Sendcommand (string p0)
		{
			if (id_sendcommand_Ljava_lang_String_ == IntPtr.Zero)
				id_sendcommand_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendcommand", "(Ljava/lang/String;)Ljava/lang/String;");
			// Local reference for the command string, freed in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// The same Java name resolves to a different method than the byte-array overload
				// because the ID was taken for this signature.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommand_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommand", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed on every path out of the method.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendcommandBig5.
		/// </summary>
		static Delegate cb_sendcommandBig5_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendcommandBig5_Ljava_lang_String_Handler ()
		{
			if (cb_sendcommandBig5_Ljava_lang_String_ == null)
				cb_sendcommandBig5_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendcommandBig5_Ljava_lang_String_);
			return cb_sendcommandBig5_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string and passes it to the override.
		/// </summary>
		static IntPtr n_SendcommandBig5_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SendcommandBig5 (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendcommandBig5.
		/// </summary>
		static IntPtr id_sendcommandBig5_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendcommandBig5' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendcommandBig5", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendcommandBig5_Ljava_lang_String_Handler")]
		public virtual unsafe string SendcommandBig5 (string p0)
		{
			if (id_sendcommandBig5_Ljava_lang_String_ == IntPtr.Zero)
				id_sendcommandBig5_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendcommandBig5", "(Ljava/lang/String;)Ljava/lang/String;");
			// The C# string is turned into a Java string here; any further encoding happens inside
			// the Java method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// Result converted and its reference released.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommandBig5_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommandBig5", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendcommandUTF8.
		/// </summary>
		static Delegate cb_sendcommandUTF8_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendcommandUTF8_Ljava_lang_String_Handler ()
		{
			if (cb_sendcommandUTF8_Ljava_lang_String_ == null)
				cb_sendcommandUTF8_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendcommandUTF8_Ljava_lang_String_);
			return cb_sendcommandUTF8_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string and passes it to the override.
		/// </summary>
		static IntPtr n_SendcommandUTF8_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SendcommandUTF8 (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendcommandUTF8.
		/// </summary>
		static IntPtr id_sendcommandUTF8_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendcommandUTF8' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendcommandUTF8", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendcommandUTF8_Ljava_lang_String_Handler")]
		public virtual unsafe string SendcommandUTF8 (string p0)
		{
			if (id_sendcommandUTF8_Ljava_lang_String_ == IntPtr.Zero)
				id_sendcommandUTF8_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendcommandUTF8", "(Ljava/lang/String;)Ljava/lang/String;");
			// One local reference for the argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// Same dispatch choice as the other instance methods.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommandUTF8_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommandUTF8", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in the finally.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendfile.
		/// </summary>
		static Delegate cb_sendfile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendfile_Ljava_lang_String_Handler ()
		{
			if (cb_sendfile_Ljava_lang_String_ == null)
				cb_sendfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sendfile_Ljava_lang_String_);
			return cb_sendfile_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string and runs the C# override of Sendfile.
		/// </summary>
		static IntPtr n_Sendfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Sendfile (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendfile.
		/// </summary>
		static IntPtr id_sendfile_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendfile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendfile", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendfile_Ljava_lang_String_Handler")]
		public virtual unsafe string Sendfile (string p0)
		{
			if (id_sendfile_Ljava_lang_String_ == IntPtr.Zero)
				id_sendfile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendfile", "(Ljava/lang/String;)Ljava/lang/String;");
			// Created before the try so it is always freed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// The returned string's reference is freed after copying.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendfile_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendfile", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed on every path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendpicture; an Action because the Java method returns void.
		/// </summary>
		static Delegate cb_sendpicture_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendpicture_IILjava_lang_String_Handler ()
		{
			if (cb_sendpicture_IILjava_lang_String_ == null)
				cb_sendpicture_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendpicture_IILjava_lang_String_);
			return cb_sendpicture_IILjava_lang_String_;
		}

		/// <summary>
		/// Copies the string argument and runs the override; no result goes back.
		/// </summary>
		static void n_Sendpicture_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Sendpicture (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendpicture.
		/// </summary>
		static IntPtr id_sendpicture_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendpicture' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendpicture", "(IILjava/lang/String;)V", "GetSendpicture_IILjava_lang_String_Handler")]
		public virtual unsafe void Sendpicture (int p0, int p1, string p2)
		{
			if (id_sendpicture_IILjava_lang_String_ == IntPtr.Zero)
				id_sendpicture_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendpicture", "(IILjava/lang/String;)V");
			// Only the third argument needs a local reference.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots: two ints by value and the string reference at index 2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);

				// Void call, so nothing is converted afterwards.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_IILjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture", "(IILjava/lang/String;)V"), __args);
			} finally {
				// Frees the string reference whatever the call's outcome.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendpicture_CPCL, same argument shape as sendpicture.
		/// </summary>
		static Delegate cb_sendpicture_CPCL_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendpicture_CPCL_IILjava_lang_String_Handler ()
		{
			if (cb_sendpicture_CPCL_IILjava_lang_String_ == null)
				cb_sendpicture_CPCL_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendpicture_CPCL_IILjava_lang_String_);
			return cb_sendpicture_CPCL_IILjava_lang_String_;
		}

		/// <summary>
		/// Copies the string argument and runs the override.
		/// </summary>
		static void n_Sendpicture_CPCL_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Sendpicture_CPCL (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendpicture_CPCL.
		/// </summary>
		static IntPtr id_sendpicture_CPCL_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendpicture_CPCL' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendpicture_CPCL", "(IILjava/lang/String;)V", "GetSendpicture_CPCL_IILjava_lang_String_Handler")]
		public virtual unsafe void Sendpicture_CPCL (int p0, int p1, string p2)
		{
			if (id_sendpicture_CPCL_IILjava_lang_String_ == IntPtr.Zero)
				id_sendpicture_CPCL_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendpicture_CPCL", "(IILjava/lang/String;)V");
			// Local reference for the string argument.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Index 2 holds the string, matching (IILjava/lang/String;)V.
				__args [2] = new JValue (native_p2);

				// Void call through either branch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_CPCL_IILjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture_CPCL", "(IILjava/lang/String;)V"), __args);
			} finally {
				// Freed in the finally.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendpicture_halftone.
		/// </summary>
		static Delegate cb_sendpicture_halftone_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendpicture_halftone_IILjava_lang_String_Handler ()
		{
			if (cb_sendpicture_halftone_IILjava_lang_String_ == null)
				cb_sendpicture_halftone_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendpicture_halftone_IILjava_lang_String_);
			return cb_sendpicture_halftone_IILjava_lang_String_;
		}

		/// <summary>
		/// Copies the string argument and runs the override.
		/// </summary>
		static void n_Sendpicture_halftone_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Sendpicture_halftone (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendpicture_halftone.
		/// </summary>
		static IntPtr id_sendpicture_halftone_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendpicture_halftone' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendpicture_halftone", "(IILjava/lang/String;)V", "GetSendpicture_halftone_IILjava_lang_String_Handler")]
		public virtual unsafe void Sendpicture_halftone (int p0, int p1, string p2)
		{
			if (id_sendpicture_halftone_IILjava_lang_String_ == IntPtr.Zero)
				id_sendpicture_halftone_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendpicture_halftone", "(IILjava/lang/String;)V");
			// Local reference for the string argument.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);

				// Virtual for an exact instance, non-virtual for a subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_halftone_IILjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture_halftone", "(IILjava/lang/String;)V"), __args);
			} finally {
				// Freed whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendpicture_resize.
		/// </summary>
		static Delegate cb_sendpicture_resize_IILjava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetSendpicture_resize_IILjava_lang_String_IIHandler ()
		{
			// The Action lists two ints, a string reference and two ints, matching the
			// five-parameter Java order.
			if (cb_sendpicture_resize_IILjava_lang_String_II == null)
				cb_sendpicture_resize_IILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr, int, int>) n_Sendpicture_resize_IILjava_lang_String_II);
			return cb_sendpicture_resize_IILjava_lang_String_II;
		}

		/// <summary>
		/// Only p2 is copied from Java; the four ints pass through.
		/// </summary>
		static void n_Sendpicture_resize_IILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Sendpicture_resize (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendpicture_resize.
		/// </summary>
		static IntPtr id_sendpicture_resize_IILjava_lang_String_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendpicture_resize' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("sendpicture_resize", "(IILjava/lang/String;II)V", "GetSendpicture_resize_IILjava_lang_String_IIHandler")]
		public virtual unsafe void Sendpicture_resize (int p0, int p1, string p2, int p3, int p4)
		{
			if (id_sendpicture_resize_IILjava_lang_String_II == IntPtr.Zero)
				id_sendpicture_resize_IILjava_lang_String_II = JNIEnv.GetMethodID (class_ref, "sendpicture_resize", "(IILjava/lang/String;II)V");
			// One local reference for the single string.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Five slots; (IILjava/lang/String;II) puts the string at index 2.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);

				// Void call with the five-slot block.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_resize_IILjava_lang_String_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture_resize", "(IILjava/lang/String;II)V"), __args);
			} finally {
				// Released in the finally.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for overrides of sendpicture_resize_halftone.
		/// </summary>
		static Delegate cb_sendpicture_resize_halftone_IILjava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetSendpicture_resize_halftone_IILjava_lang_String_IIHandler ()
		{
			if (cb_sendpicture_resize_halftone_IILjava_lang_String_II == null)
				cb_sendpicture_resize_halftone_IILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr, int, int>) n_Sendpicture_resize_halftone_IILjava_lang_String_II);
			return cb_sendpicture_resize_halftone_IILjava_lang_String_II;
		}

		/// <summary>
		/// Only p2 is copied from Java; the four ints pass through.
		/// </summary>
		static void n_Sendpicture_resize_halftone_IILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Sendpicture_resize_halftone (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for sendpicture_resize_halftone.
		/// </summary>
		static IntPtr id_sendpicture_resize_halftone_IILjava_lang_String_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='sendpicture_resize_halftone' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("sendpicture_resize_halftone", "(IILjava/lang/String;II)V", "GetSendpicture_resize_halftone_IILjava_lang_String_IIHandler")]
		public virtual unsafe void Sendpicture_resize_halftone (int p0, int p1, string p2, int p3, int p4)
		{
			if (id_sendpicture_resize_halftone_IILjava_lang_String_II == IntPtr.Zero)
				id_sendpicture_resize_halftone_IILjava_lang_String_II = JNIEnv.GetMethodID (class_ref, "sendpicture_resize_halftone", "(IILjava/lang/String;II)V");
			// Local reference for the string argument.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Five slots, the string again at index 2.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);

				// Void call; nothing to convert afterwards.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_resize_halftone_IILjava_lang_String_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture_resize_halftone", "(IILjava/lang/String;II)V"), __args);
			} finally {
				// Released whatever the outcome.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for overrides of setup, which takes seven ints.
		/// </summary>
		static Delegate cb_setup_IIIIIII;
#pragma warning disable 0169
		static Delegate GetSetup_IIIIIIIHandler ()
		{
			// The Func lists env, this, seven ints and the result: ten type arguments.
			if (cb_setup_IIIIIII == null)
				cb_setup_IIIIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, int, int, IntPtr>) n_Setup_IIIIIII);
			return cb_setup_IIIIIII;
		}

		/// <summary>
		/// All seven ints go to the override unchanged and in order.
		/// </summary>
		static IntPtr n_Setup_IIIIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5, int p6)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Setup (p0, p1, p2, p3, p4, p5, p6));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setup.
		/// </summary>
		static IntPtr id_setup_IIIIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='setup' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("setup", "(IIIIIII)Ljava/lang/String;", "GetSetup_IIIIIIIHandler")]
		public virtual unsafe string Setup (int p0, int p1, int p2, int p3, int p4, int p5, int p6)
		{
			if (id_setup_IIIIIII == IntPtr.Zero)
				id_setup_IIIIIII = JNIEnv.GetMethodID (class_ref, "setup", "(IIIIIII)Ljava/lang/String;");
			try {
				// Seven slots, one per int in (IIIIIII); p0 goes to index 0 and p6 to index 6.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (p6);

				// No references were made, so the finally is empty and only the result is
				// converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_setup_IIIIIII, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setup", "(IIIIIII)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the no-argument status.
		/// </summary>
		static Delegate cb_status;
#pragma warning disable 0169
		static Delegate GetStatusHandler ()
		{
			if (cb_status == null)
				cb_status = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Status);
			return cb_status;
		}

		/// <summary>
		/// Callback for Java calls to status().
		/// </summary>
		static IntPtr n_Status (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Status ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for status with no arguments; the (I) and (II) overloads each keep their own.
		/// </summary>
		static IntPtr id_status;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='status' and count(parameter)=0]"
		[Register ("status", "()Ljava/lang/String;", "GetStatusHandler")]
		public virtual unsafe string Status ()
		{
			if (id_status == IntPtr.Zero)
				id_status = JNIEnv.GetMethodID (class_ref, "status", "()Ljava/lang/String;");
			try {

				// The returned string is copied and its reference freed.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_status), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "status", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of status(int).
		/// </summary>
		static Delegate cb_status_I;
#pragma warning disable 0169
		static Delegate GetStatus_IHandler ()
		{
			if (cb_status_I == null)
				cb_status_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Status_I);
			return cb_status_I;
		}

		/// <summary>
		/// Passes the int straight to the override.
		/// </summary>
		static IntPtr n_Status_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Status (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (I) overload of status.
		/// </summary>
		static IntPtr id_status_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='status' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("status", "(I)Ljava/lang/String;", "GetStatus_IHandler")]
		public virtual unsafe string Status (int p0)
		{
			if (id_status_I == IntPtr.Zero)
				id_status_I = JNIEnv.GetMethodID (class_ref, "status", "(I)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// One int slot, stored by value.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_status_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "status", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of status(int, int).
		/// </summary>
		static Delegate cb_status_II;
#pragma warning disable 0169
		static Delegate GetStatus_IIHandler ()
		{
			if (cb_status_II == null)
				cb_status_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_Status_II);
			return cb_status_II;
		}

		/// <summary>
		/// Both ints go to the override in order.
		/// </summary>
		static IntPtr n_Status_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Status (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (II) overload of status.
		/// </summary>
		static IntPtr id_status_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='status' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("status", "(II)Ljava/lang/String;", "GetStatus_IIHandler")]
		public virtual unsafe string Status (int p0, int p1)
		{
			if (id_status_II == IntPtr.Zero)
				id_status_II = JNIEnv.GetMethodID (class_ref, "status", "(II)Ljava/lang/String;");
			try {
				// Two slots, p0 then p1, matching (II).
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				// Same dispatch as the other two status overloads.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_status_II, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "status", "(II)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the Bitmap overload of windowsfont; the five-argument overload
		/// has its own.
		/// </summary>
		static Delegate cb_windowsfont_IILandroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetWindowsfont_IILandroid_graphics_Bitmap_Handler ()
		{
			if (cb_windowsfont_IILandroid_graphics_Bitmap_ == null)
				cb_windowsfont_IILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, IntPtr>) n_Windowsfont_IILandroid_graphics_Bitmap_);
			return cb_windowsfont_IILandroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Wraps the Java Bitmap without taking its reference and returns the override's string to
		/// Java.
		/// </summary>
		static IntPtr n_Windowsfont_IILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Windowsfont (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (IILandroid/graphics/Bitmap;) overload of windowsfont.
		/// </summary>
		static IntPtr id_windowsfont_IILandroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='windowsfont' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap']]"
		[Register ("windowsfont", "(IILandroid/graphics/Bitmap;)Ljava/lang/String;", "GetWindowsfont_IILandroid_graphics_Bitmap_Handler")]
		public virtual unsafe string Windowsfont (int p0, int p1, global::Android.Graphics.Bitmap p2)
		{
			if (id_windowsfont_IILandroid_graphics_Bitmap_ == IntPtr.Zero)
				id_windowsfont_IILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "windowsfont", "(IILandroid/graphics/Bitmap;)Ljava/lang/String;");
			try {
				// Three slots: two ints and the Bitmap's existing handle at index 2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);

				// Nothing was allocated, so only the result string is converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_windowsfont_IILandroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "windowsfont", "(IILandroid/graphics/Bitmap;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for overrides of the five-argument windowsfont.
		/// </summary>
		static Delegate cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWindowsfont_IIILjava_lang_String_Ljava_lang_String_Handler ()
		{
			// The Func lists three ints, two string references and the result after env and this.
			if (cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_ == null)
				cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, IntPtr>) n_Windowsfont_IIILjava_lang_String_Ljava_lang_String_);
			return cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Only p3 and p4 are strings copied from Java; the three ints pass through.
		/// </summary>
		static IntPtr n_Windowsfont_IIILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Example.Tscdll.TSCActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Windowsfont (p0, p1, p2, p3, p4));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (IIILjava/lang/String;Ljava/lang/String;) overload.
		/// </summary>
		static IntPtr id_windowsfont_IIILjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCActivity']/method[@name='windowsfont' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("windowsfont", "(IIILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetWindowsfont_IIILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string Windowsfont (int p0, int p1, int p2, string p3, string p4)
		{
			if (id_windowsfont_IIILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_windowsfont_IIILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "windowsfont", "(IIILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Two local references, one for each string argument.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// Five slots; the signature puts the three ints at indexes 0 to 2 and the strings
				// at 3 and 4.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);

				// The ID chosen by signature keeps this call apart from the Bitmap overload of the
				// same Java name.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_windowsfont_IIILjava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "windowsfont", "(IIILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are freed on every path out of the method.
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}
	}
}
