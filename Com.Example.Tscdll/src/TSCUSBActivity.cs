/*
 * Lets managed code drive the Java class com/example/tscdll/TSCUSBActivity, an Android Activity
 * that also implements Runnable, through JNI. Each wrapper follows the same path. It looks up the
 * Java method ID once and keeps it in a static field. It turns managed arguments into JNI values:
 * Java strings, copied byte arrays or existing object handles. It calls into Java, converts the
 * returned Java object back to a managed value, and frees any temporary local references in a
 * finally block. Overridable members also carry a static n_ callback and a handler getter, so Java
 * can call back into a managed subclass that overrides them. Calls dispatch virtually only when
 * the instance is exactly TSCUSBActivity; otherwise they call this class's Java code nonvirtually.
 */
using System;
using Android.Runtime;
using Android.Hardware.Usb;
using Java.Lang;
using Android.Graphics;
namespace Com.Example.Tscdll
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']"
	[global::Android.Runtime.Register("com/example/tscdll/TSCUSBActivity", DoNotGenerateAcw=true)]
	public class TSCUSBActivity : global::Android.App.Activity, global::System.IDisposable, global::Java.Lang.IRunnable
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/field[@name='mUsbDevice']"
		[Register ("mUsbDevice")]
		public global::Android.Hardware.Usb.UsbDevice MUsbDevice {
			// Reads the Java field mUsbDevice on every access instead of caching a managed copy,
			// so a value that Java code assigns later is what this getter returns.
			get {
				// The field ID is resolved lazily and kept in the static mUsbDevice_jfieldId,
				// which the setter shares, so whichever accessor runs first pays for the lookup.
				// The descriptor string must match the Java field's declared type exactly, or the
				// lookup fails.
				if (mUsbDevice_jfieldId == IntPtr.Zero)
					mUsbDevice_jfieldId = JNIEnv.GetFieldID (class_ref, "mUsbDevice", "Landroid/hardware/usb/UsbDevice;");
				// GetObjectField yields a new local reference to the UsbDevice held in the field;
				// this getter owns that reference until it is handed on below.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mUsbDevice_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which takes ownership
				// and releases it. Repeated reads therefore do not grow the thread's local
				// reference table.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes straight into the Java field, so Java methods that read mUsbDevice see the
			// new value at once.
			set {
				// Uses the same cached field ID as the getter, so a first-time set does the lookup
				// itself and a later get reuses it.
				if (mUsbDevice_jfieldId == IntPtr.Zero)
					mUsbDevice_jfieldId = JNIEnv.GetFieldID (class_ref, "mUsbDevice", "Landroid/hardware/usb/UsbDevice;");
				// ToLocalJniHandle produces a local reference to the managed value's Java object,
				// owned by this setter and freed in the finally block.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// After SetField the Java field keeps the object alive on its own, so the
					// temporary local reference is no longer needed.
					JNIEnv.SetField (Handle, mUsbDevice_jfieldId, native_value);
				} finally {
					// Freeing in finally releases the reference even when SetField throws;
					// otherwise repeated sets in a loop could exhaust the local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/field[@name='mUsbManager']"
		[Register ("mUsbManager")]
		public global::Android.Hardware.Usb.UsbManager MUsbManager {
			// Reads mUsbManager from the Java object each time, so the managed side never holds a
			// stale cached UsbManager.
			get {
				// The static mUsbManager_jfieldId is filled on first use by either accessor and
				// reused by both afterwards. It is independent of the UsbDevice field ID.
				if (mUsbManager_jfieldId == IntPtr.Zero)
					mUsbManager_jfieldId = JNIEnv.GetFieldID (class_ref, "mUsbManager", "Landroid/hardware/usb/UsbManager;");
				// The returned local reference belongs to this getter until GetObject takes it
				// over on the next line.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mUsbManager_jfieldId);
				// TransferLocalRef makes GetObject responsible for deleting the local reference
				// after wrapping it as a UsbManager.
				return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Assigns the Java field directly, so Java code that reads mUsbManager sees whatever
			// was set last from either side.
			set {
				// The setter repeats the lazy lookup because it may run before the getter ever
				// has.
				if (mUsbManager_jfieldId == IntPtr.Zero)
					mUsbManager_jfieldId = JNIEnv.GetFieldID (class_ref, "mUsbManager", "Landroid/hardware/usb/UsbManager;");
				// A temporary local reference is created only for the duration of the SetField
				// call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The field stores its own reference to the object, which keeps the object
					// alive after the local reference is deleted.
					JNIEnv.SetField (Handle, mUsbManager_jfieldId, native_value);
				} finally {
					// Runs whether or not SetField succeeds, so each set frees exactly the one
					// local reference it created.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// JNI field ID for mUsbDevice. It is static because a field ID belongs to the Java class,
		/// not to an instance, and zero marks it as not yet looked up.
		/// </summary>
		static IntPtr mUsbDevice_jfieldId;
		/// <summary>
		/// JNI field ID for mUsbManager; it is filled in lazily the same way and shared by every
		/// instance.
		/// </summary>
		static IntPtr mUsbManager_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/field[@name='LED_SERVO_COMMAND']"
		[Register ("LED_SERVO_COMMAND")]
		public const sbyte LedServoCommand = (sbyte) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/field[@name='RELAY_COMMAND']"
		[Register ("RELAY_COMMAND")]
		public const sbyte RelayCommand = (sbyte) 3;
		/// <summary>
		/// Receives the Java class handle the first time class_ref is read. Every field, method and
		/// constructor lookup in this class depends on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each member resolves its IDs against this class. JNIEnv.FindClass with a ref argument
		/// looks the class up only while java_class_handle is still zero, and returns the stored
		/// handle after that.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The class name uses JNI slash notation, com/example/tscdll/TSCUSBActivity, not
				// the dotted Java form.
				return JNIEnv.FindClass ("com/example/tscdll/TSCUSBActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this names the Java class whose implementation these
		/// wrappers target. The methods compare GetType() with ThresholdType to choose between
		/// virtual and nonvirtual calls, and use ThresholdClass for the nonvirtual method lookup.
		/// </summary>
		protected override IntPtr ThresholdClass {
			// Returns class_ref, so the nonvirtual path always calls TSCUSBActivity's own Java
			// implementation.
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass inherits this value, so for any subclass instance GetType() differs
		/// from ThresholdType and every wrapper takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			// Returning the exact type is what makes the GetType() == ThresholdType test in each
			// wrapper true only for plain TSCUSBActivity instances.
			get { return typeof (TSCUSBActivity); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer tells the base
		/// class whether it now owns javaReference or must leave it to the caller.
		/// </summary>
		protected TSCUSBActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor, cached after the first direct
		/// construction of an exact TSCUSBActivity.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/constructor[@name='TSCUSBActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TSCUSBActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means the Java object already exists, for example when Java
			// created the activity and the managed peer is being attached to it. Creating another
			// Java instance would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block is empty, so an exception from the creation calls propagates to
			// the caller unchanged.
			try {
				// A managed subclass needs a Java object of its own peer class, not of
				// TSCUSBActivity, or Java would never dispatch overridden methods back to the
				// subclass. The type-based StartCreateInstance finds that class and its ()V
				// constructor.
				if (GetType () != typeof (TSCUSBActivity)) {
					// StartCreateInstance allocates the Java object without running its
					// constructor. SetHandle then links it to this managed instance and takes
					// ownership of the local reference.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after the handle is linked, so any call Java
					// makes back into managed code during construction can already find this
					// instance.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the exact-type path below from creating a second Java
					// object.
					return;
				}

				// Exact-type path: the constructor ID is looked up once against class_ref and
				// reused by later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates a TSCUSBActivity Java object and binds it to this instance before the
				// constructor runs, which mirrors the two-step subclass path above.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						 JniHandleOwnership.TransferLocalRef);
				// Runs the ()V constructor on the allocated object, which completes construction.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the n_WiFi_DHCP callback. It stays null until the handler getter first runs
		/// and is then reused for the whole process.
		/// </summary>
		static Delegate cb_WiFi_DHCP;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on WiFi_DHCP, so the runtime can find it by name when a
		/// managed subclass overrides WiFi_DHCP and its Java peer needs a native implementation to
		/// call.
		/// </summary>
		static Delegate GetWiFi_DHCPHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static callback so it can be registered as
			// a JNI native method. The Func shape of two IntPtr arguments returning an IntPtr
			// matches a no-argument Java method that returns a String.
			if (cb_WiFi_DHCP == null)
				cb_WiFi_DHCP = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_WiFi_DHCP);
			// Returning the cached delegate keeps it referenced from a static field, so the
			// garbage collector never collects it while Java may still call it.
			return cb_WiFi_DHCP;
		}

		/// <summary>
		/// Java lands here when it calls WiFi_DHCP on an object whose managed type overrides the
		/// method. jnienv and native__this come straight from the JNI call.
		/// </summary>
		static IntPtr n_WiFi_DHCP (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller owns the this reference; GetObject only finds
			// or creates the managed peer for it.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result, possibly from an override, becomes a new Java string whose local
			// reference is handed back to Java as the return value.
			return JNIEnv.NewString (__this.WiFi_DHCP ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID used only on the exact-type virtual path; the subclass path resolves its own
		/// ID on each call.
		/// </summary>
		static IntPtr id_WiFi_DHCP;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='WiFi_DHCP' and count(parameter)=0]"
		[Register ("WiFi_DHCP", "()Ljava/lang/String;", "GetWiFi_DHCPHandler")]
		public virtual unsafe string WiFi_DHCP ()
		{
			// The first call resolves and stores the ID. Later calls skip the lookup because a JNI
			// method ID stays valid while the class is loaded.
			if (id_WiFi_DHCP == IntPtr.Zero)
				id_WiFi_DHCP = JNIEnv.GetMethodID (class_ref, "WiFi_DHCP", "()Ljava/lang/String;");
			try {

				// An exact TSCUSBActivity uses an ordinary virtual JNI call. For a managed
				// subclass, a virtual call would reach the subclass's Java peer, which forwards to
				// the managed override. If that override calls base.WiFi_DHCP, the result would be
				// endless recursion. The nonvirtual call instead runs TSCUSBActivity's own Java
				// method. On that path the method ID is looked up again on every call rather than
				// cached.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_DHCP), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_DHCP", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the n_WiFi_Default callback, built on first request and kept for reuse.
		/// </summary>
		static Delegate cb_WiFi_Default;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on WiFi_Default names this getter, which is how the runtime finds
		/// the native callback for subclasses that override WiFi_Default.
		/// </summary>
		static Delegate GetWiFi_DefaultHandler ()
		{
			// Same two-IntPtr-in, IntPtr-out shape as the other no-argument methods that return a
			// String.
			if (cb_WiFi_Default == null)
				cb_WiFi_Default = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_WiFi_Default);
			return cb_WiFi_Default;
		}

		/// <summary>
		/// Callback from Java into a managed override of WiFi_Default. It returns a JNI string
		/// handle, not a managed string.
		/// </summary>
		static IntPtr n_WiFi_Default (IntPtr jnienv, IntPtr native__this)
		{
			// The this reference is borrowed from the caller, hence DoNotTransfer; no reference is
			// freed here.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes the local reference Java receives as the method's return value; Java
			// then owns it.
			return JNIEnv.NewString (__this.WiFi_Default ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual call to WiFi_Default.
		/// </summary>
		static IntPtr id_WiFi_Default;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='WiFi_Default' and count(parameter)=0]"
		[Register ("WiFi_Default", "()Ljava/lang/String;", "GetWiFi_DefaultHandler")]
		public virtual unsafe string WiFi_Default ()
		{
			// Lazy lookup keyed on the exact name and descriptor; renaming either on the Java side
			// breaks this call.
			if (id_WiFi_Default == IntPtr.Zero)
				id_WiFi_Default = JNIEnv.GetMethodID (class_ref, "WiFi_Default", "()Ljava/lang/String;");
			try {

				// Same dispatch rule as WiFi_DHCP: virtual for an exact TSCUSBActivity, nonvirtual
				// for managed subclasses so that an override calling base does not recurse.
				// GetString with TransferLocalRef converts the returned Java string and frees its
				// local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_Default), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_Default", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the int overload of WiFi_Port. It is a separate field because each JNI
		/// signature gets its own callback.
		/// </summary>
		static Delegate cb_WiFi_Port_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter referenced by name in the Register attribute of WiFi_Port(int).
		/// </summary>
		static Delegate GetWiFi_Port_IHandler ()
		{
			if (cb_WiFi_Port_I == null)
				cb_WiFi_Port_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WiFi_Port_I);
			return cb_WiFi_Port_I;
		}

		/// <summary>
		/// Java passes the int argument by value as p0, so no reference handling is needed for it.
		/// </summary>
		static IntPtr n_WiFi_Port_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the managed peer without taking ownership of the caller's reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards p0 unchanged and converts the result into a Java string for the caller.
			return JNIEnv.NewString (__this.WiFi_Port (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) signature, kept apart from any other overload's ID.
		/// </summary>
		static IntPtr id_WiFi_Port_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='WiFi_Port' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("WiFi_Port", "(I)Ljava/lang/String;", "GetWiFi_Port_IHandler")]
		public virtual unsafe string WiFi_Port (int p0)
		{
			// The lookup uses the descriptor with the int parameter; a different descriptor would
			// resolve a different overload or fail.
			if (id_WiFi_Port_I == IntPtr.Zero)
				id_WiFi_Port_I = JNIEnv.GetMethodID (class_ref, "WiFi_Port", "(I)Ljava/lang/String;");
			try {
				// The one-slot argument buffer lives on the stack. That is enough because JNI
				// reads the arguments only while the call runs.
				JValue* __args = stackalloc JValue [1];
				// The int is stored by value, so nothing needs releasing after the call.
				__args [0] = new JValue (p0);
				// Passes __args on both paths; as elsewhere, the subclass path looks up the
				// nonvirtual method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_Port_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_Port", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the WiFi_SSID callback, which takes one Java string.
		/// </summary>
		static Delegate cb_WiFi_SSID_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in WiFi_SSID's Register attribute, used when a managed subclass overrides
		/// WiFi_SSID.
		/// </summary>
		static Delegate GetWiFi_SSID_Ljava_lang_String_Handler ()
		{
			// Three IntPtr arguments (env, this, string) and an IntPtr result, matching
			// (Ljava/lang/String;)Ljava/lang/String;.
			if (cb_WiFi_SSID_Ljava_lang_String_ == null)
				cb_WiFi_SSID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WiFi_SSID_Ljava_lang_String_);
			return cb_WiFi_SSID_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for an overriding subclass; native_p0 is a Java string reference that
		/// Java still owns.
		/// </summary>
		static IntPtr n_WiFi_SSID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Borrowed this reference, hence DoNotTransfer.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is converted into a managed string without freeing the Java reference,
			// which stays the caller's.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's result goes back to Java as a newly created string reference.
			return JNIEnv.NewString (__this.WiFi_SSID (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual WiFi_SSID call.
		/// </summary>
		static IntPtr id_WiFi_SSID_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='WiFi_SSID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("WiFi_SSID", "(Ljava/lang/String;)Ljava/lang/String;", "GetWiFi_SSID_Ljava_lang_String_Handler")]
		public virtual unsafe string WiFi_SSID (string p0)
		{
			// Looked up on first call and reused afterwards.
			if (id_WiFi_SSID_Ljava_lang_String_ == IntPtr.Zero)
				id_WiFi_SSID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_SSID", "(Ljava/lang/String;)Ljava/lang/String;");
			// The Java copy of p0 is created before the try, so the finally block can free it
			// however the call ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The argument slot holds the local string reference, not the managed string.
				__args [0] = new JValue (native_p0);
				// Result conversion and dispatch follow the same pattern as the methods above.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_SSID_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_SSID", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string created for the call. Without this, each call would leave a
				// local reference behind until the thread returned to Java.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the three-string WiFi_StaticIP callback.
		/// </summary>
		static Delegate cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from WiFi_StaticIP's Register attribute.
		/// </summary>
		static Delegate GetWiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The Func has five IntPtr inputs (env, this and three strings) and an IntPtr result.
			if (cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The three string arguments arrive as Java references in the same order as the Java
		/// parameters.
		/// </summary>
		static IntPtr n_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Borrows the this reference and finds its managed peer.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each string is converted separately; none of the Java references is freed, because
			// the caller owns them.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Passes the three managed strings in their original order and returns the override's
			// result as a new Java string.
			return JNIEnv.NewString (__this.WiFi_StaticIP (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the three-string WiFi_StaticIP signature.
		/// </summary>
		static IntPtr id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='WiFi_StaticIP' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("WiFi_StaticIP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetWiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string WiFi_StaticIP (string p0, string p1, string p2)
		{
			// The descriptor lists three String parameters; that count must match the three-slot
			// argument buffer below.
			if (id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_StaticIP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// All three Java strings are created before the try, so the finally block can release
			// each one.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots, one for each String in the descriptor.
				JValue* __args = stackalloc JValue [3];
				// Slot order must follow parameter order: p0 in slot 0, p1 in slot 1, p2 in slot
				// 2. Swapping slots would silently swap the Java arguments.
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// The dispatch choice is the same as elsewhere. The subclass path resolves the
				// nonvirtual method ID again on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_StaticIP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_StaticIP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Each of the three local string references is freed, in creation order, whether
				// the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for WiFi_WEP, which takes an int followed by a string.
		/// </summary>
		static Delegate cb_WiFi_WEP_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter that the Register attribute on WiFi_WEP points to.
		/// </summary>
		static Delegate GetWiFi_WEP_ILjava_lang_String_Handler ()
		{
			// The Func lists int then IntPtr after env and this, mirroring the descriptor
			// (ILjava/lang/String;).
			if (cb_WiFi_WEP_ILjava_lang_String_ == null)
				cb_WiFi_WEP_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_WiFi_WEP_ILjava_lang_String_);
			return cb_WiFi_WEP_ILjava_lang_String_;
		}

		/// <summary>
		/// p0 arrives by value; native_p1 is a Java string reference that Java owns.
		/// </summary>
		static IntPtr n_WiFi_WEP_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the string needs converting; the int is used as it is.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The result returns to Java as a fresh string reference.
			return JNIEnv.NewString (__this.WiFi_WEP (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the int-plus-string WiFi_WEP signature.
		/// </summary>
		static IntPtr id_WiFi_WEP_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='WiFi_WEP' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("WiFi_WEP", "(ILjava/lang/String;)Ljava/lang/String;", "GetWiFi_WEP_ILjava_lang_String_Handler")]
		public virtual unsafe string WiFi_WEP (int p0, string p1)
		{
			// Looked up once against class_ref with the exact mixed descriptor.
			if (id_WiFi_WEP_ILjava_lang_String_ == IntPtr.Zero)
				id_WiFi_WEP_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_WEP", "(ILjava/lang/String;)Ljava/lang/String;");
			// Only p1 needs a Java object; the int goes straight into its slot.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots, ordered int first and string second to match the descriptor.
				JValue* __args = stackalloc JValue [2];
				// Slot 0 holds the int by value.
				__args [0] = new JValue (p0);
				// Slot 1 holds the local reference created above.
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_WEP_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_WEP", "(ILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the only local reference this call created; the int slot needs no cleanup.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for the one-string WiFi_WPA callback.
		/// </summary>
		static Delegate cb_WiFi_WPA_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter that the Register attribute on WiFi_WPA names for subclass overrides.
		/// </summary>
		static Delegate GetWiFi_WPA_Ljava_lang_String_Handler ()
		{
			// Same delegate shape as the other one-string-in, string-out members.
			if (cb_WiFi_WPA_Ljava_lang_String_ == null)
				cb_WiFi_WPA_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WiFi_WPA_Ljava_lang_String_);
			return cb_WiFi_WPA_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java for a managed override of WiFi_WPA.
		/// </summary>
		static IntPtr n_WiFi_WPA_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without taking ownership of it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's return value is turned into a Java string for the caller.
			return JNIEnv.NewString (__this.WiFi_WPA (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID used by the virtual path of WiFi_WPA.
		/// </summary>
		static IntPtr id_WiFi_WPA_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='WiFi_WPA' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("WiFi_WPA", "(Ljava/lang/String;)Ljava/lang/String;", "GetWiFi_WPA_Ljava_lang_String_Handler")]
		public virtual unsafe string WiFi_WPA (string p0)
		{
			// Resolves the ID on first use only.
			if (id_WiFi_WPA_Ljava_lang_String_ == IntPtr.Zero)
				id_WiFi_WPA_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "WiFi_WPA", "(Ljava/lang/String;)Ljava/lang/String;");
			// Created outside the try so the finally block always has a value to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Exact-type instances call WiFi_WPA virtually; subclasses call TSCUSBActivity's
				// implementation nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_WiFi_WPA_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "WiFi_WPA", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument's local reference after the call or after an exception.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the nine-parameter Java method barcode. Its field name keeps the lowercase
		/// Java name, while the managed method is Barcode.
		/// </summary>
		static Delegate cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Barcode's Register attribute; it supplies the callback used when a
		/// subclass overrides Barcode.
		/// </summary>
		static Delegate GetBarcode_IILjava_lang_String_IIIIILjava_lang_String_Handler ()
		{
			// The Func lists the nine parameters in Java order (int, int, string handle, five
			// ints, string handle) after env and this, then the IntPtr result.
			if (cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_ == null)
				cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, int, int, int, int, int, IntPtr, IntPtr>) n_Barcode_IILjava_lang_String_IIIIILjava_lang_String_);
			return cb_barcode_IILjava_lang_String_IIIIILjava_lang_String_;
		}

		/// <summary>
		/// Of the nine Java arguments, only the third and the ninth are references that need
		/// converting.
		/// </summary>
		static IntPtr n_Barcode_IILjava_lang_String_IIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4, int p5, int p6, int p7, IntPtr native_p8)
		{
			// The this reference is borrowed, so the peer is looked up with DoNotTransfer.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the string in position 2 (zero-based) without freeing the caller's
			// reference.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Converts the string in position 8, the last parameter, in the same way.
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			// All nine values go to the managed method in their original order, and its result
			// becomes the Java return string.
			return JNIEnv.NewString (__this.Barcode (p0, p1, p2, p3, p4, p5, p6, p7, p8));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for barcode with descriptor (IILjava/lang/String;IIIIILjava/lang/String;).
		/// </summary>
		static IntPtr id_barcode_IILjava_lang_String_IIIIILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='barcode' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.lang.String']]"
		[Register ("barcode", "(IILjava/lang/String;IIIIILjava/lang/String;)Ljava/lang/String;", "GetBarcode_IILjava_lang_String_IIIIILjava_lang_String_Handler")]
		public virtual unsafe string Barcode (int p0, int p1, string p2, int p3, int p4, int p5, int p6, int p7, string p8)
		{
			// Looks up the lowercase Java name barcode, not the managed name Barcode.
			if (id_barcode_IILjava_lang_String_IIIIILjava_lang_String_ == IntPtr.Zero)
				id_barcode_IILjava_lang_String_IIIIILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "barcode", "(IILjava/lang/String;IIIIILjava/lang/String;)Ljava/lang/String;");
			// Creates the Java string for the third parameter before the try, so it can be freed.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Creates the Java string for the last parameter; both are freed in the finally block.
			IntPtr native_p8 = JNIEnv.NewString (p8);
			try {
				// Nine slots. Reading the descriptor I, I, String, I, I, I, I, I, String gives
				// indexes 0 and 1 for ints, 2 for a string, 3 to 7 for ints and 8 for a string.
				JValue* __args = stackalloc JValue [9];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Slot 2 takes the string reference, not the managed string.
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (p6);
				__args [7] = new JValue (p7);
				// Slot 8 takes the second string reference, which completes the descriptor order.
				__args [8] = new JValue (native_p8);
				// The dispatch rule is the same; the subclass path repeats the method lookup with
				// the full nine-parameter descriptor.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_barcode_IILjava_lang_String_IIIIILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "barcode", "(IILjava/lang/String;IIIIILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the third-parameter string.
				JNIEnv.DeleteLocalRef (native_p2);
				// Frees the last-parameter string; both deletions run even if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p8);
			}
		}

		/// <summary>
		/// Delegate for the bitmap2Gray callback, which takes and returns a Bitmap.
		/// </summary>
		static Delegate cb_bitmap2Gray_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Bitmap2Gray's Register attribute.
		/// </summary>
		static Delegate GetBitmap2Gray_Landroid_graphics_Bitmap_Handler ()
		{
			// One object handle in and one out, matching
			// (Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;.
			if (cb_bitmap2Gray_Landroid_graphics_Bitmap_ == null)
				cb_bitmap2Gray_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bitmap2Gray_Landroid_graphics_Bitmap_);
			return cb_bitmap2Gray_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Called by Java for a managed override of Bitmap2Gray; native_p0 is the caller's Bitmap
		/// reference.
		/// </summary>
		static IntPtr n_Bitmap2Gray_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer for this without owning the reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Bitmap reference with DoNotTransfer, since the caller still owns
			// it.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);;
			// ToLocalJniHandle turns the returned managed Bitmap into a new local reference, which
			// Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Bitmap2Gray (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for bitmap2Gray.
		/// </summary>
		static IntPtr id_bitmap2Gray_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='bitmap2Gray' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("bitmap2Gray", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetBitmap2Gray_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap Bitmap2Gray (global::Android.Graphics.Bitmap p0)
		{
			// Resolved once against class_ref.
			if (id_bitmap2Gray_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_bitmap2Gray_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "bitmap2Gray", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			try {
				// The Bitmap is passed as its existing Java handle, so no new local reference is
				// made and none needs freeing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);


				// The returned Bitmap reference is wrapped by GetObject, which takes ownership
				// through TransferLocalRef. The dispatch rule is the same as for the string
				// methods.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_bitmap2Gray_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bitmap2Gray", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the static Java method byteArrayToHex. There is no callback or handler
		/// field, because a static method cannot be overridden and Java never calls back through
		/// it.
		/// </summary>
		static IntPtr id_byteArrayToHex_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='byteArrayToHex' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("byteArrayToHex", "([B)Ljava/lang/String;", "")]
		public unsafe static string ByteArrayToHex (byte[] p0)
		{
			// GetStaticMethodID, not GetMethodID, because the Java method is static.
			if (id_byteArrayToHex_arrayB == IntPtr.Zero)
				id_byteArrayToHex_arrayB = JNIEnv.GetStaticMethodID (class_ref, "byteArrayToHex", "([B)Ljava/lang/String;");
			// NewArray copies the managed bytes into a new Java byte[]. Java works on that copy,
			// not on the managed array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The call goes to class_ref with no instance and no virtual or nonvirtual choice.
				// The returned Java string is converted and its local reference freed.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_byteArrayToHex_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				// The result is held in __ret so that the finally block's copy-back runs before
				// the method returns.
				return __ret;
			} finally {
				// When p0 is null, the copy-back and the deletion are both skipped.
				if (p0 != null) {
					// Copies the Java array back into p0, so any bytes the Java method changed
					// also show in the caller's array.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the temporary Java array once its contents have been copied back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for checkInfo, which takes nothing and returns nothing.
		/// </summary>
		static Delegate cb_checkInfo;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in CheckInfo's Register attribute for subclass overrides.
		/// </summary>
		static Delegate GetCheckInfoHandler ()
		{
			// An Action rather than a Func, because the Java descriptor ()V has no return value.
			if (cb_checkInfo == null)
				cb_checkInfo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckInfo);
			return cb_checkInfo;
		}

		/// <summary>
		/// Void callback: Java calls it and nothing is returned.
		/// </summary>
		static void n_CheckInfo (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the this reference to find the managed peer.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed CheckInfo, which may be a subclass override.
			__this.CheckInfo ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for checkInfo with descriptor ()V.
		/// </summary>
		static IntPtr id_checkInfo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='checkInfo' and count(parameter)=0]"
		[Register ("checkInfo", "()V", "GetCheckInfoHandler")]
		public virtual unsafe void CheckInfo ()
		{
			// Looked up lazily against class_ref.
			if (id_checkInfo == IntPtr.Zero)
				id_checkInfo = JNIEnv.GetMethodID (class_ref, "checkInfo", "()V");
			try {

				// CallVoidMethod and CallNonvirtualVoidMethod mirror the object-returning calls;
				// the choice between them follows the same exact-type rule.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_checkInfo);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkInfo", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the clearbuffer callback.
		/// </summary>
		static Delegate cb_clearbuffer;
#pragma warning disable 0169
		/// <summary>
		/// Getter that the Register attribute on Clearbuffer names.
		/// </summary>
		static Delegate GetClearbufferHandler ()
		{
			// No-argument, string-returning delegate shape.
			if (cb_clearbuffer == null)
				cb_clearbuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clearbuffer);
			return cb_clearbuffer;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides Clearbuffer.
		/// </summary>
		static IntPtr n_Clearbuffer (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference, so DoNotTransfer.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes the Java return string.
			return JNIEnv.NewString (__this.Clearbuffer ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for clearbuffer.
		/// </summary>
		static IntPtr id_clearbuffer;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='clearbuffer' and count(parameter)=0]"
		[Register ("clearbuffer", "()Ljava/lang/String;", "GetClearbufferHandler")]
		public virtual unsafe string Clearbuffer ()
		{
			// The first call does the lookup; later calls reuse the ID.
			if (id_clearbuffer == IntPtr.Zero)
				id_clearbuffer = JNIEnv.GetMethodID (class_ref, "clearbuffer", "()Ljava/lang/String;");
			try {

				// The returned Java string is converted and its local reference released by
				// TransferLocalRef. Subclasses take the nonvirtual path.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_clearbuffer), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearbuffer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument closeport overload. The int overload has its own field,
		/// cb_closeport_I.
		/// </summary>
		static Delegate cb_closeport;
#pragma warning disable 0169
		/// <summary>
		/// Getter for the ()Ljava/lang/String; form of closeport, named in that overload's Register
		/// attribute.
		/// </summary>
		static Delegate GetCloseportHandler ()
		{
			// The no-argument delegate shape tells this overload apart from the int one.
			if (cb_closeport == null)
				cb_closeport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Closeport);
			return cb_closeport;
		}

		/// <summary>
		/// Java lands here for an override of the no-argument Closeport.
		/// </summary>
		static IntPtr n_Closeport (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup does not take ownership of native__this.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the no-argument managed overload and returns its result as a Java string.
			return JNIEnv.NewString (__this.Closeport ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for closeport(); it is separate from id_closeport_I because JNI resolves
		/// overloads by descriptor.
		/// </summary>
		static IntPtr id_closeport;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='closeport' and count(parameter)=0]"
		[Register ("closeport", "()Ljava/lang/String;", "GetCloseportHandler")]
		public virtual unsafe string Closeport ()
		{
			// The descriptor with no parameters selects this overload.
			if (id_closeport == IntPtr.Zero)
				id_closeport = JNIEnv.GetMethodID (class_ref, "closeport", "()Ljava/lang/String;");
			try {

				// The dispatch rule is the same; the nonvirtual lookup also uses the no-parameter
				// descriptor.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_closeport), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeport", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for closeport(int).
		/// </summary>
		static Delegate cb_closeport_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the Register attribute of the int overload.
		/// </summary>
		static Delegate GetCloseport_IHandler ()
		{
			// The extra int in the Func matches the descriptor (I)Ljava/lang/String;.
			if (cb_closeport_I == null)
				cb_closeport_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Closeport_I);
			return cb_closeport_I;
		}

		/// <summary>
		/// Callback for overrides of Closeport(int); the int arrives by value.
		/// </summary>
		static IntPtr n_Closeport_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup with a borrowed reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards p0 to the int overload.
			return JNIEnv.NewString (__this.Closeport (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for closeport(int).
		/// </summary>
		static IntPtr id_closeport_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='closeport' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("closeport", "(I)Ljava/lang/String;", "GetCloseport_IHandler")]
		public virtual unsafe string Closeport (int p0)
		{
			// The (I) descriptor resolves the int overload.
			if (id_closeport_I == IntPtr.Zero)
				id_closeport_I = JNIEnv.GetMethodID (class_ref, "closeport", "(I)Ljava/lang/String;");
			try {
				// A single stack slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				// Stored by value; there is no reference to free.
				__args [0] = new JValue (p0);
				// Exact type calls virtually and a subclass calls nonvirtually, in both cases with
				// the one-int argument buffer.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_closeport_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeport", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for downloadbmp, which takes one string.
		/// </summary>
		static Delegate cb_downloadbmp_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Downloadbmp's Register attribute.
		/// </summary>
		static Delegate GetDownloadbmp_Ljava_lang_String_Handler ()
		{
			// One-string-in, string-out delegate shape.
			if (cb_downloadbmp_Ljava_lang_String_ == null)
				cb_downloadbmp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Downloadbmp_Ljava_lang_String_);
			return cb_downloadbmp_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for an overriding Downloadbmp.
		/// </summary>
		static IntPtr n_Downloadbmp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument is converted without freeing Java's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's result is returned as a new Java string.
			return JNIEnv.NewString (__this.Downloadbmp (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for downloadbmp.
		/// </summary>
		static IntPtr id_downloadbmp_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='downloadbmp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadbmp", "(Ljava/lang/String;)Ljava/lang/String;", "GetDownloadbmp_Ljava_lang_String_Handler")]
		public virtual unsafe string Downloadbmp (string p0)
		{
			// Resolved lazily with the one-String descriptor.
			if (id_downloadbmp_Ljava_lang_String_ == IntPtr.Zero)
				id_downloadbmp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "downloadbmp", "(Ljava/lang/String;)Ljava/lang/String;");
			// The Java copy of p0 is made before the try, so it is released on every exit path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The slot carries the local string reference.
				__args [0] = new JValue (native_p0);
				// The same dispatch choice and result conversion as the other string methods.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_downloadbmp_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "downloadbmp", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary string reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for downloadpcx.
		/// </summary>
		static Delegate cb_downloadpcx_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Downloadpcx's Register attribute.
		/// </summary>
		static Delegate GetDownloadpcx_Ljava_lang_String_Handler ()
		{
			// Same delegate shape as downloadbmp: one string in, one string out.
			if (cb_downloadpcx_Ljava_lang_String_ == null)
				cb_downloadpcx_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Downloadpcx_Ljava_lang_String_);
			return cb_downloadpcx_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for a managed override of Downloadpcx.
		/// </summary>
		static IntPtr n_Downloadpcx_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads Java's string argument without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's result becomes a new Java string reference.
			return JNIEnv.NewString (__this.Downloadpcx (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for downloadpcx.
		/// </summary>
		static IntPtr id_downloadpcx_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='downloadpcx' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadpcx", "(Ljava/lang/String;)Ljava/lang/String;", "GetDownloadpcx_Ljava_lang_String_Handler")]
		public virtual unsafe string Downloadpcx (string p0)
		{
			// Looked up once with the exact name and descriptor.
			if (id_downloadpcx_Ljava_lang_String_ == IntPtr.Zero)
				id_downloadpcx_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "downloadpcx", "(Ljava/lang/String;)Ljava/lang/String;");
			// Made before the try so the finally block can always free it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Exact-type instances call virtually; subclasses call nonvirtually to avoid
				// re-entering their own override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_downloadpcx_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "downloadpcx", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument's local reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for downloadttf.
		/// </summary>
		static Delegate cb_downloadttf_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Downloadttf's Register attribute.
		/// </summary>
		static Delegate GetDownloadttf_Ljava_lang_String_Handler ()
		{
			// One string in and one string out, like the other download members.
			if (cb_downloadttf_Ljava_lang_String_ == null)
				cb_downloadttf_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Downloadttf_Ljava_lang_String_);
			return cb_downloadttf_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for an override of Downloadttf.
		/// </summary>
		static IntPtr n_Downloadttf_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the incoming string while leaving Java's reference with Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result as a Java string.
			return JNIEnv.NewString (__this.Downloadttf (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for downloadttf.
		/// </summary>
		static IntPtr id_downloadttf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='downloadttf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadttf", "(Ljava/lang/String;)Ljava/lang/String;", "GetDownloadttf_Ljava_lang_String_Handler")]
		public virtual unsafe string Downloadttf (string p0)
		{
			// Lazily resolved against class_ref.
			if (id_downloadttf_Ljava_lang_String_ == IntPtr.Zero)
				id_downloadttf_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "downloadttf", "(Ljava/lang/String;)Ljava/lang/String;");
			// Local string reference created before the try so it is always freed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The dispatch rule is the same; the subclass path repeats the method lookup on
				// each call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_downloadttf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "downloadttf", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the local reference after the call completes or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the formfeed callback.
		/// </summary>
		static Delegate cb_formfeed;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Formfeed's Register attribute.
		/// </summary>
		static Delegate GetFormfeedHandler ()
		{
			// No-argument, string-returning shape.
			if (cb_formfeed == null)
				cb_formfeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Formfeed);
			return cb_formfeed;
		}

		/// <summary>
		/// Called from Java for a managed override of Formfeed.
		/// </summary>
		static IntPtr n_Formfeed (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the override's result back as a Java string.
			return JNIEnv.NewString (__this.Formfeed ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for formfeed.
		/// </summary>
		static IntPtr id_formfeed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='formfeed' and count(parameter)=0]"
		[Register ("formfeed", "()Ljava/lang/String;", "GetFormfeedHandler")]
		public virtual unsafe string Formfeed ()
		{
			// The lookup happens once per process.
			if (id_formfeed == IntPtr.Zero)
				id_formfeed = JNIEnv.GetMethodID (class_ref, "formfeed", "()Ljava/lang/String;");
			try {

				// Virtual for an exact TSCUSBActivity, nonvirtual for subclasses; the string
				// result is converted and its reference freed.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formfeed), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formfeed", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for gray2Binary, a Bitmap-to-Bitmap method.
		/// </summary>
		static Delegate cb_gray2Binary_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Gray2Binary's Register attribute.
		/// </summary>
		static Delegate GetGray2Binary_Landroid_graphics_Bitmap_Handler ()
		{
			// One object handle in and one out.
			if (cb_gray2Binary_Landroid_graphics_Bitmap_ == null)
				cb_gray2Binary_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Gray2Binary_Landroid_graphics_Bitmap_);
			return cb_gray2Binary_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Java entry for a managed override of Gray2Binary.
		/// </summary>
		static IntPtr n_Gray2Binary_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Bitmap without taking ownership of it.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);;
			// Returns a new local reference to the override's Bitmap for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.Gray2Binary (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for gray2Binary.
		/// </summary>
		static IntPtr id_gray2Binary_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='gray2Binary' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("gray2Binary", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetGray2Binary_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap Gray2Binary (global::Android.Graphics.Bitmap p0)
		{
			// Resolved lazily with the Bitmap-to-Bitmap descriptor.
			if (id_gray2Binary_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_gray2Binary_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "gray2Binary", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			try {
				// The argument uses the Bitmap's existing handle, so there is nothing to free
				// afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);


				// GetObject with TransferLocalRef takes over the returned Bitmap reference;
				// dispatch follows the exact-type rule.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_gray2Binary_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "gray2Binary", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for gray2halftone.
		/// </summary>
		static Delegate cb_gray2halftone_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Gray2halftone's Register attribute.
		/// </summary>
		static Delegate GetGray2halftone_Landroid_graphics_Bitmap_Handler ()
		{
			// Bitmap handle in, Bitmap handle out.
			if (cb_gray2halftone_Landroid_graphics_Bitmap_ == null)
				cb_gray2halftone_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Gray2halftone_Landroid_graphics_Bitmap_);
			return cb_gray2halftone_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Callback into a managed override of Gray2halftone.
		/// </summary>
		static IntPtr n_Gray2halftone_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Bitmap reference stays owned by Java.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);;
			// The returned managed Bitmap is turned into a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.Gray2halftone (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for gray2halftone.
		/// </summary>
		static IntPtr id_gray2halftone_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='gray2halftone' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("gray2halftone", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetGray2halftone_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap Gray2halftone (global::Android.Graphics.Bitmap p0)
		{
			// The first call caches the ID.
			if (id_gray2halftone_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_gray2halftone_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "gray2halftone", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			try {
				// One slot holding the Bitmap's existing handle; no new reference is made.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);


				// The result Bitmap is wrapped with ownership of its local reference. Subclasses
				// use the nonvirtual path.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_gray2halftone_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "gray2halftone", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for lineGrey.
		/// </summary>
		static Delegate cb_lineGrey_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in LineGrey's Register attribute.
		/// </summary>
		static Delegate GetLineGrey_Landroid_graphics_Bitmap_Handler ()
		{
			// Same Bitmap-to-Bitmap delegate shape as gray2Binary and gray2halftone.
			if (cb_lineGrey_Landroid_graphics_Bitmap_ == null)
				cb_lineGrey_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LineGrey_Landroid_graphics_Bitmap_);
			return cb_lineGrey_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Java-to-managed entry for an override of LineGrey.
		/// </summary>
		static IntPtr n_LineGrey_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrows the Bitmap argument with DoNotTransfer.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);;
			// Gives Java a local reference to the managed result.
			return JNIEnv.ToLocalJniHandle (__this.LineGrey (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for lineGrey.
		/// </summary>
		static IntPtr id_lineGrey_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='lineGrey' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("lineGrey", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "GetLineGrey_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap LineGrey (global::Android.Graphics.Bitmap p0)
		{
			// Lazily looked up using the descriptor with one Bitmap parameter.
			if (id_lineGrey_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_lineGrey_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "lineGrey", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			try {
				// The Bitmap's handle goes into the single slot as it is.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);


				// The same pattern: the exact type calls virtually, a subclass calls nonvirtually,
				// and the returned reference is taken over by GetObject.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_lineGrey_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lineGrey", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the void, no-argument mopen callback.
		/// </summary>
		static Delegate cb_mopen;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Mopen's Register attribute.
		/// </summary>
		static Delegate GetMopenHandler ()
		{
			// An Action, because ()V returns nothing.
			if (cb_mopen == null)
				cb_mopen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Mopen);
			return cb_mopen;
		}

		/// <summary>
		/// Callback for a managed override of Mopen.
		/// </summary>
		static void n_Mopen (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed Mopen, which may be overridden.
			__this.Mopen ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for mopen.
		/// </summary>
		static IntPtr id_mopen;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='mopen' and count(parameter)=0]"
		[Register ("mopen", "()V", "GetMopenHandler")]
		public virtual unsafe void Mopen ()
		{
			// Looked up on first call.
			if (id_mopen == IntPtr.Zero)
				id_mopen = JNIEnv.GetMethodID (class_ref, "mopen", "()V");
			try {

				// Void virtual or nonvirtual call, chosen by comparing the runtime type with
				// ThresholdType.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_mopen);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mopen", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for msendbythread.
		/// </summary>
		static Delegate cb_msendbythread;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Msendbythread's Register attribute.
		/// </summary>
		static Delegate GetMsendbythreadHandler ()
		{
			// Void, no-argument Action shape.
			if (cb_msendbythread == null)
				cb_msendbythread = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Msendbythread);
			return cb_msendbythread;
		}

		/// <summary>
		/// Callback for an override of Msendbythread.
		/// </summary>
		static void n_Msendbythread (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the peer without taking ownership of the reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed method; nothing is returned to Java.
			__this.Msendbythread ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for msendbythread.
		/// </summary>
		static IntPtr id_msendbythread;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='msendbythread' and count(parameter)=0]"
		[Register ("msendbythread", "()V", "GetMsendbythreadHandler")]
		public virtual unsafe void Msendbythread ()
		{
			// Lazily resolved against class_ref.
			if (id_msendbythread == IntPtr.Zero)
				id_msendbythread = JNIEnv.GetMethodID (class_ref, "msendbythread", "()V");
			try {

				// The exact-type rule decides between a virtual and a nonvirtual void call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_msendbythread);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "msendbythread", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the nobackfeed callback.
		/// </summary>
		static Delegate cb_nobackfeed;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Nobackfeed's Register attribute.
		/// </summary>
		static Delegate GetNobackfeedHandler ()
		{
			// No-argument, string-returning shape.
			if (cb_nobackfeed == null)
				cb_nobackfeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Nobackfeed);
			return cb_nobackfeed;
		}

		/// <summary>
		/// Called from Java for an override of Nobackfeed.
		/// </summary>
		static IntPtr n_Nobackfeed (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a Java string.
			return JNIEnv.NewString (__this.Nobackfeed ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for nobackfeed.
		/// </summary>
		static IntPtr id_nobackfeed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='nobackfeed' and count(parameter)=0]"
		[Register ("nobackfeed", "()Ljava/lang/String;", "GetNobackfeedHandler")]
		public virtual unsafe string Nobackfeed ()
		{
			// The lookup runs once.
			if (id_nobackfeed == IntPtr.Zero)
				id_nobackfeed = JNIEnv.GetMethodID (class_ref, "nobackfeed", "()Ljava/lang/String;");
			try {

				// Virtual for the exact type, nonvirtual for subclasses; the returned string's
				// reference is freed during conversion.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_nobackfeed), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "nobackfeed", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the void open callback.
		/// </summary>
		static Delegate cb_open;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Open's Register attribute.
		/// </summary>
		static Delegate GetOpenHandler ()
		{
			// An Action shape for the ()V descriptor.
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Open);
			return cb_open;
		}

		/// <summary>
		/// Java calls this for a managed override of Open.
		/// </summary>
		static void n_Open (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs Open on the managed peer.
			__this.Open ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for open.
		/// </summary>
		static IntPtr id_open;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler")]
		public virtual unsafe void Open ()
		{
			// Cached after the first lookup.
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()V");
			try {

				// The same void dispatch rule as Mopen and CheckInfo.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_open);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "open", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for openport, which takes a UsbManager and a UsbDevice and returns nothing.
		/// </summary>
		static Delegate cb_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Openport's Register attribute.
		/// </summary>
		static Delegate GetOpenport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_Handler ()
		{
			// An Action with two object handles after env and this, matching the two-object
			// ()V-returning descriptor.
			if (cb_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_ == null)
				cb_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_);
			return cb_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_;
		}

		/// <summary>
		/// Java passes both objects as references it still owns.
		/// </summary>
		static void n_Openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Finds the managed peer for this.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the UsbManager reference without taking ownership.
			global::Android.Hardware.Usb.UsbManager p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbManager> (native_p0, JniHandleOwnership.DoNotTransfer);;
			// Wraps the UsbDevice reference the same way.
			global::Android.Hardware.Usb.UsbDevice p1 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (native_p1, JniHandleOwnership.DoNotTransfer);;
			// Forwards both wrapped objects in Java parameter order: manager first, then device.
			__this.Openport (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for openport with the UsbManager, UsbDevice descriptor.
		/// </summary>
		static IntPtr id_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='openport' and count(parameter)=2 and parameter[1][@type='android.hardware.usb.UsbManager'] and parameter[2][@type='android.hardware.usb.UsbDevice']]"
		[Register ("openport", "(Landroid/hardware/usb/UsbManager;Landroid/hardware/usb/UsbDevice;)V", "GetOpenport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_Handler")]
		public virtual unsafe void Openport (global::Android.Hardware.Usb.UsbManager p0, global::Android.Hardware.Usb.UsbDevice p1)
		{
			// Resolved lazily; the descriptor names both Android USB classes in full.
			if (id_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_ == IntPtr.Zero)
				id_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_ = JNIEnv.GetMethodID (class_ref, "openport", "(Landroid/hardware/usb/UsbManager;Landroid/hardware/usb/UsbDevice;)V");
			try {
				// Two slots, one for each object.
				JValue* __args = stackalloc JValue [2];
				// Slot 0 takes the UsbManager's existing handle; no new reference is created.
				__args [0] = new JValue (p0);
				// Slot 1 takes the UsbDevice's handle, which keeps the descriptor's order.
				__args [1] = new JValue (p1);


				// A void call, virtual or nonvirtual by the exact-type rule. This wrapper does not
				// change the MUsbManager or MUsbDevice properties itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_openport_Landroid_hardware_usb_UsbManager_Landroid_hardware_usb_UsbDevice_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openport", "(Landroid/hardware/usb/UsbManager;Landroid/hardware/usb/UsbDevice;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument printer_completestatus overload.
		/// </summary>
		static Delegate cb_printer_completestatus;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the no-argument overload's Register attribute.
		/// </summary>
		static Delegate GetPrinter_completestatusHandler ()
		{
			// No-argument, string-returning shape; the (II) overload has its own delegate.
			if (cb_printer_completestatus == null)
				cb_printer_completestatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printer_completestatus);
			return cb_printer_completestatus;
		}

		/// <summary>
		/// Callback for an override of the no-argument Printer_completestatus.
		/// </summary>
		static IntPtr n_Printer_completestatus (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result as a Java string.
			return JNIEnv.NewString (__this.Printer_completestatus ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printer_completestatus().
		/// </summary>
		static IntPtr id_printer_completestatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printer_completestatus' and count(parameter)=0]"
		[Register ("printer_completestatus", "()Ljava/lang/String;", "GetPrinter_completestatusHandler")]
		public virtual unsafe string Printer_completestatus ()
		{
			// The empty-parameter descriptor picks this overload.
			if (id_printer_completestatus == IntPtr.Zero)
				id_printer_completestatus = JNIEnv.GetMethodID (class_ref, "printer_completestatus", "()Ljava/lang/String;");
			try {

				// The dispatch rule is the same; the subclass path looks up the same no-parameter
				// descriptor.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printer_completestatus), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printer_completestatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printer_completestatus(int, int).
		/// </summary>
		static Delegate cb_printer_completestatus_II;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the two-int overload's Register attribute.
		/// </summary>
		static Delegate GetPrinter_completestatus_IIHandler ()
		{
			// Two ints after env and this, matching (II)Ljava/lang/String;.
			if (cb_printer_completestatus_II == null)
				cb_printer_completestatus_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_Printer_completestatus_II);
			return cb_printer_completestatus_II;
		}

		/// <summary>
		/// Both ints arrive by value.
		/// </summary>
		static IntPtr n_Printer_completestatus_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Peer lookup with a borrowed reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards both ints in order to the two-parameter overload.
			return JNIEnv.NewString (__this.Printer_completestatus (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (II) overload, kept apart from the no-argument one.
		/// </summary>
		static IntPtr id_printer_completestatus_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printer_completestatus' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("printer_completestatus", "(II)Ljava/lang/String;", "GetPrinter_completestatus_IIHandler")]
		public virtual unsafe string Printer_completestatus (int p0, int p1)
		{
			// The two-int descriptor selects this overload.
			if (id_printer_completestatus_II == IntPtr.Zero)
				id_printer_completestatus_II = JNIEnv.GetMethodID (class_ref, "printer_completestatus", "(II)Ljava/lang/String;");
			try {
				// Two stack slots, both holding ints by value.
				JValue* __args = stackalloc JValue [2];
				// The first int goes into slot 0.
				__args [0] = new JValue (p0);
				// The second int goes into slot 1; there are no references to free.
				__args [1] = new JValue (p1);
				// Virtual or nonvirtual by the exact-type rule, with the two-int argument buffer.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printer_completestatus_II, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printer_completestatus", "(II)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument printercodepage overload.
		/// </summary>
		static Delegate cb_printercodepage;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in that overload's Register attribute.
		/// </summary>
		static Delegate GetPrintercodepageHandler ()
		{
			// No-argument, string-returning shape.
			if (cb_printercodepage == null)
				cb_printercodepage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printercodepage);
			return cb_printercodepage;
		}

		/// <summary>
		/// Java entry for an override of Printercodepage().
		/// </summary>
		static IntPtr n_Printercodepage (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is returned as a Java string.
			return JNIEnv.NewString (__this.Printercodepage ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printercodepage().
		/// </summary>
		static IntPtr id_printercodepage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printercodepage' and count(parameter)=0]"
		[Register ("printercodepage", "()Ljava/lang/String;", "GetPrintercodepageHandler")]
		public virtual unsafe string Printercodepage ()
		{
			// Looked up once with the empty-parameter descriptor.
			if (id_printercodepage == IntPtr.Zero)
				id_printercodepage = JNIEnv.GetMethodID (class_ref, "printercodepage", "()Ljava/lang/String;");
			try {

				// Exact type calls virtually, subclasses call nonvirtually; the string result is
				// converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printercodepage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printercodepage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printercodepage(int).
		/// </summary>
		static Delegate cb_printercodepage_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the int overload's Register attribute.
		/// </summary>
		static Delegate GetPrintercodepage_IHandler ()
		{
			// One int after env and this.
			if (cb_printercodepage_I == null)
				cb_printercodepage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printercodepage_I);
			return cb_printercodepage_I;
		}

		/// <summary>
		/// Callback for an override of Printercodepage(int).
		/// </summary>
		static IntPtr n_Printercodepage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the peer without taking ownership.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int to the managed overload.
			return JNIEnv.NewString (__this.Printercodepage (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload.
		/// </summary>
		static IntPtr id_printercodepage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printercodepage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printercodepage", "(I)Ljava/lang/String;", "GetPrintercodepage_IHandler")]
		public virtual unsafe string Printercodepage (int p0)
		{
			// Lazily resolved with the one-int descriptor.
			if (id_printercodepage_I == IntPtr.Zero)
				id_printercodepage_I = JNIEnv.GetMethodID (class_ref, "printercodepage", "(I)Ljava/lang/String;");
			try {
				// One stack slot for the int.
				JValue* __args = stackalloc JValue [1];
				// Stored by value.
				__args [0] = new JValue (p0);
				// The same dispatch rule, with the int argument.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printercodepage_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printercodepage", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument printerfile overload.
		/// </summary>
		static Delegate cb_printerfile;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Printerfile()'s Register attribute.
		/// </summary>
		static Delegate GetPrinterfileHandler ()
		{
			// No-argument delegate shape.
			if (cb_printerfile == null)
				cb_printerfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printerfile);
			return cb_printerfile;
		}

		/// <summary>
		/// Java calls this for an override of Printerfile().
		/// </summary>
		static IntPtr n_Printerfile (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed string to Java.
			return JNIEnv.NewString (__this.Printerfile ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printerfile().
		/// </summary>
		static IntPtr id_printerfile;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printerfile' and count(parameter)=0]"
		[Register ("printerfile", "()Ljava/lang/String;", "GetPrinterfileHandler")]
		public virtual unsafe string Printerfile ()
		{
			// Looked up on first call.
			if (id_printerfile == IntPtr.Zero)
				id_printerfile = JNIEnv.GetMethodID (class_ref, "printerfile", "()Ljava/lang/String;");
			try {

				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerfile), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerfile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printerfile(int).
		/// </summary>
		static Delegate cb_printerfile_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the int overload's Register attribute.
		/// </summary>
		static Delegate GetPrinterfile_IHandler ()
		{
			// One-int delegate shape.
			if (cb_printerfile_I == null)
				cb_printerfile_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printerfile_I);
			return cb_printerfile_I;
		}

		/// <summary>
		/// Callback for an override of Printerfile(int).
		/// </summary>
		static IntPtr n_Printerfile_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup without ownership.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the int through unchanged.
			return JNIEnv.NewString (__this.Printerfile (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload of printerfile.
		/// </summary>
		static IntPtr id_printerfile_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printerfile' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printerfile", "(I)Ljava/lang/String;", "GetPrinterfile_IHandler")]
		public virtual unsafe string Printerfile (int p0)
		{
			// Resolved lazily with the one-int descriptor.
			if (id_printerfile_I == IntPtr.Zero)
				id_printerfile_I = JNIEnv.GetMethodID (class_ref, "printerfile", "(I)Ljava/lang/String;");
			try {
				// One slot for the int.
				JValue* __args = stackalloc JValue [1];
				// Stored by value.
				__args [0] = new JValue (p0);
				// The same dispatch rule and result conversion as the other overloads.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerfile_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerfile", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the seven-parameter printerfont callback.
		/// </summary>
		static Delegate cb_printerfont_IILjava_lang_String_IIILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Printerfont's Register attribute.
		/// </summary>
		static Delegate GetPrinterfont_IILjava_lang_String_IIILjava_lang_String_Handler ()
		{
			// The Func lists the seven Java parameters in order (int, int, string handle, int,
			// int, int, string handle), then the IntPtr result.
			if (cb_printerfont_IILjava_lang_String_IIILjava_lang_String_ == null)
				cb_printerfont_IILjava_lang_String_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, int, int, int, IntPtr, IntPtr>) n_Printerfont_IILjava_lang_String_IIILjava_lang_String_);
			return cb_printerfont_IILjava_lang_String_IIILjava_lang_String_;
		}

		/// <summary>
		/// Only the third and the seventh arguments are references that need converting.
		/// </summary>
		static IntPtr n_Printerfont_IILjava_lang_String_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4, int p5, IntPtr native_p6)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the string at position 2 (zero-based) and leaves Java's reference in place.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Converts the string at position 6, the last parameter.
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			// Forwards all seven values in their original order and returns the result as a Java
			// string.
			return JNIEnv.NewString (__this.Printerfont (p0, p1, p2, p3, p4, p5, p6));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printerfont with descriptor (IILjava/lang/String;IIILjava/lang/String;).
		/// </summary>
		static IntPtr id_printerfont_IILjava_lang_String_IIILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printerfont' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String']]"
		[Register ("printerfont", "(IILjava/lang/String;IIILjava/lang/String;)Ljava/lang/String;", "GetPrinterfont_IILjava_lang_String_IIILjava_lang_String_Handler")]
		public virtual unsafe string Printerfont (int p0, int p1, string p2, int p3, int p4, int p5, string p6)
		{
			// Looked up once against class_ref.
			if (id_printerfont_IILjava_lang_String_IIILjava_lang_String_ == IntPtr.Zero)
				id_printerfont_IILjava_lang_String_IIILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "printerfont", "(IILjava/lang/String;IIILjava/lang/String;)Ljava/lang/String;");
			// Java copy of the third parameter, created before the try so it can be freed.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Java copy of the last parameter; both copies are freed in the finally block.
			IntPtr native_p6 = JNIEnv.NewString (p6);
			try {
				// Seven slots. Reading the descriptor I, I, String, I, I, I, String puts the
				// strings at indexes 2 and 6 and ints everywhere else.
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Slot 2 carries the first string's local reference.
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				// Slot 6 carries the second string's local reference.
				__args [6] = new JValue (native_p6);
				// The dispatch rule is the same; the subclass path repeats the lookup with the
				// full descriptor.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerfont_IILjava_lang_String_IIILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerfont", "(IILjava/lang/String;IIILjava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the third-parameter string.
				JNIEnv.DeleteLocalRef (native_p2);
				// Frees the last-parameter string, whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		/// <summary>
		/// Delegate for the no-argument printermemory overload.
		/// </summary>
		static Delegate cb_printermemory;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Printermemory()'s Register attribute.
		/// </summary>
		static Delegate GetPrintermemoryHandler ()
		{
			// No-argument, string-returning shape.
			if (cb_printermemory == null)
				cb_printermemory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printermemory);
			return cb_printermemory;
		}

		/// <summary>
		/// Callback for an override of Printermemory().
		/// </summary>
		static IntPtr n_Printermemory (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the result as a Java string.
			return JNIEnv.NewString (__this.Printermemory ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printermemory().
		/// </summary>
		static IntPtr id_printermemory;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printermemory' and count(parameter)=0]"
		[Register ("printermemory", "()Ljava/lang/String;", "GetPrintermemoryHandler")]
		public virtual unsafe string Printermemory ()
		{
			// Lazily looked up.
			if (id_printermemory == IntPtr.Zero)
				id_printermemory = JNIEnv.GetMethodID (class_ref, "printermemory", "()Ljava/lang/String;");
			try {

				// Exact-type virtual call, subclass nonvirtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermemory), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermemory", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printermemory(int).
		/// </summary>
		static Delegate cb_printermemory_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the int overload's Register attribute.
		/// </summary>
		static Delegate GetPrintermemory_IHandler ()
		{
			// One-int delegate shape.
			if (cb_printermemory_I == null)
				cb_printermemory_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printermemory_I);
			return cb_printermemory_I;
		}

		/// <summary>
		/// Java entry for an override of Printermemory(int).
		/// </summary>
		static IntPtr n_Printermemory_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup without ownership.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int unchanged.
			return JNIEnv.NewString (__this.Printermemory (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload.
		/// </summary>
		static IntPtr id_printermemory_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printermemory' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printermemory", "(I)Ljava/lang/String;", "GetPrintermemory_IHandler")]
		public virtual unsafe string Printermemory (int p0)
		{
			// Resolved on first use.
			if (id_printermemory_I == IntPtr.Zero)
				id_printermemory_I = JNIEnv.GetMethodID (class_ref, "printermemory", "(I)Ljava/lang/String;");
			try {
				// One slot for the int.
				JValue* __args = stackalloc JValue [1];
				// Stored by value.
				__args [0] = new JValue (p0);
				// The same dispatch rule, with the int argument.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermemory_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermemory", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument printermileage overload.
		/// </summary>
		static Delegate cb_printermileage;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Printermileage()'s Register attribute.
		/// </summary>
		static Delegate GetPrintermileageHandler ()
		{
			// No-argument delegate shape.
			if (cb_printermileage == null)
				cb_printermileage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printermileage);
			return cb_printermileage;
		}

		/// <summary>
		/// Callback for an override of Printermileage().
		/// </summary>
		static IntPtr n_Printermileage (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a Java string.
			return JNIEnv.NewString (__this.Printermileage ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printermileage().
		/// </summary>
		static IntPtr id_printermileage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printermileage' and count(parameter)=0]"
		[Register ("printermileage", "()Ljava/lang/String;", "GetPrintermileageHandler")]
		public virtual unsafe string Printermileage ()
		{
			// Looked up once.
			if (id_printermileage == IntPtr.Zero)
				id_printermileage = JNIEnv.GetMethodID (class_ref, "printermileage", "()Ljava/lang/String;");
			try {

				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermileage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermileage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printermileage(int).
		/// </summary>
		static Delegate cb_printermileage_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the int overload's Register attribute.
		/// </summary>
		static Delegate GetPrintermileage_IHandler ()
		{
			// One-int shape.
			if (cb_printermileage_I == null)
				cb_printermileage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printermileage_I);
			return cb_printermileage_I;
		}

		/// <summary>
		/// Callback for an override of Printermileage(int).
		/// </summary>
		static IntPtr n_Printermileage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup with a borrowed reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the int to the managed overload.
			return JNIEnv.NewString (__this.Printermileage (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload.
		/// </summary>
		static IntPtr id_printermileage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printermileage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printermileage", "(I)Ljava/lang/String;", "GetPrintermileage_IHandler")]
		public virtual unsafe string Printermileage (int p0)
		{
			// Lazily resolved.
			if (id_printermileage_I == IntPtr.Zero)
				id_printermileage_I = JNIEnv.GetMethodID (class_ref, "printermileage", "(I)Ljava/lang/String;");
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// The int is stored by value.
				__args [0] = new JValue (p0);
				// The same dispatch rule as the other int overloads.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printermileage_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printermileage", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument printername overload.
		/// </summary>
		static Delegate cb_printername;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Printername()'s Register attribute.
		/// </summary>
		static Delegate GetPrinternameHandler ()
		{
			// No-argument, string-returning shape.
			if (cb_printername == null)
				cb_printername = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printername);
			return cb_printername;
		}

		/// <summary>
		/// Java calls this for an override of Printername().
		/// </summary>
		static IntPtr n_Printername (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed string to Java.
			return JNIEnv.NewString (__this.Printername ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printername().
		/// </summary>
		static IntPtr id_printername;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printername' and count(parameter)=0]"
		[Register ("printername", "()Ljava/lang/String;", "GetPrinternameHandler")]
		public virtual unsafe string Printername ()
		{
			// Cached after the first lookup.
			if (id_printername == IntPtr.Zero)
				id_printername = JNIEnv.GetMethodID (class_ref, "printername", "()Ljava/lang/String;");
			try {

				// Virtual for the exact type, nonvirtual for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printername), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printername", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printername(int).
		/// </summary>
		static Delegate cb_printername_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the int overload's Register attribute.
		/// </summary>
		static Delegate GetPrintername_IHandler ()
		{
			// One-int delegate shape.
			if (cb_printername_I == null)
				cb_printername_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printername_I);
			return cb_printername_I;
		}

		/// <summary>
		/// Callback for an override of Printername(int).
		/// </summary>
		static IntPtr n_Printername_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup without ownership.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int unchanged.
			return JNIEnv.NewString (__this.Printername (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload.
		/// </summary>
		static IntPtr id_printername_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printername' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printername", "(I)Ljava/lang/String;", "GetPrintername_IHandler")]
		public virtual unsafe string Printername (int p0)
		{
			// Resolved lazily.
			if (id_printername_I == IntPtr.Zero)
				id_printername_I = JNIEnv.GetMethodID (class_ref, "printername", "(I)Ljava/lang/String;");
			try {
				// One slot for the int.
				JValue* __args = stackalloc JValue [1];
				// Stored by value.
				__args [0] = new JValue (p0);
				// The same dispatch rule and result conversion.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printername_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printername", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument printerstatus overload.
		/// </summary>
		static Delegate cb_printerstatus;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Printerstatus()'s Register attribute.
		/// </summary>
		static Delegate GetPrinterstatusHandler ()
		{
			// No-argument delegate shape.
			if (cb_printerstatus == null)
				cb_printerstatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Printerstatus);
			return cb_printerstatus;
		}

		/// <summary>
		/// Callback for an override of Printerstatus().
		/// </summary>
		static IntPtr n_Printerstatus (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is handed back as a Java string.
			return JNIEnv.NewString (__this.Printerstatus ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printerstatus().
		/// </summary>
		static IntPtr id_printerstatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printerstatus' and count(parameter)=0]"
		[Register ("printerstatus", "()Ljava/lang/String;", "GetPrinterstatusHandler")]
		public virtual unsafe string Printerstatus ()
		{
			// Looked up on first call.
			if (id_printerstatus == IntPtr.Zero)
				id_printerstatus = JNIEnv.GetMethodID (class_ref, "printerstatus", "()Ljava/lang/String;");
			try {

				// Exact-type virtual call, subclass nonvirtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerstatus), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerstatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printerstatus(int).
		/// </summary>
		static Delegate cb_printerstatus_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the int overload's Register attribute.
		/// </summary>
		static Delegate GetPrinterstatus_IHandler ()
		{
			// One-int shape.
			if (cb_printerstatus_I == null)
				cb_printerstatus_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Printerstatus_I);
			return cb_printerstatus_I;
		}

		/// <summary>
		/// Java entry for an override of Printerstatus(int).
		/// </summary>
		static IntPtr n_Printerstatus_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int to the managed overload.
			return JNIEnv.NewString (__this.Printerstatus (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload.
		/// </summary>
		static IntPtr id_printerstatus_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printerstatus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printerstatus", "(I)Ljava/lang/String;", "GetPrinterstatus_IHandler")]
		public virtual unsafe string Printerstatus (int p0)
		{
			// Lazily looked up.
			if (id_printerstatus_I == IntPtr.Zero)
				id_printerstatus_I = JNIEnv.GetMethodID (class_ref, "printerstatus", "(I)Ljava/lang/String;");
			try {
				// One slot for the int argument.
				JValue* __args = stackalloc JValue [1];
				// Stored by value.
				__args [0] = new JValue (p0);
				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printerstatus_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printerstatus", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for printlabel(int, int).
		/// </summary>
		static Delegate cb_printlabel_II;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Printlabel's Register attribute.
		/// </summary>
		static Delegate GetPrintlabel_IIHandler ()
		{
			// Two ints after env and this.
			if (cb_printlabel_II == null)
				cb_printlabel_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_Printlabel_II);
			return cb_printlabel_II;
		}

		/// <summary>
		/// Both ints arrive by value from Java.
		/// </summary>
		static IntPtr n_Printlabel_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Peer lookup with a borrowed reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards both ints in their original order.
			return JNIEnv.NewString (__this.Printlabel (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for printlabel with descriptor (II)Ljava/lang/String;.
		/// </summary>
		static IntPtr id_printlabel_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='printlabel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("printlabel", "(II)Ljava/lang/String;", "GetPrintlabel_IIHandler")]
		public virtual unsafe string Printlabel (int p0, int p1)
		{
			// Resolved on first call.
			if (id_printlabel_II == IntPtr.Zero)
				id_printlabel_II = JNIEnv.GetMethodID (class_ref, "printlabel", "(II)Ljava/lang/String;");
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// The first int goes into slot 0.
				__args [0] = new JValue (p0);
				// The second int goes into slot 1; nothing needs freeing afterwards.
				__args [1] = new JValue (p1);
				// The same dispatch rule, with the two-int buffer.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_printlabel_II, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "printlabel", "(II)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument queryprinter overload.
		/// </summary>
		static Delegate cb_queryprinter;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Queryprinter()'s Register attribute.
		/// </summary>
		static Delegate GetQueryprinterHandler ()
		{
			// No-argument delegate shape.
			if (cb_queryprinter == null)
				cb_queryprinter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Queryprinter);
			return cb_queryprinter;
		}

		/// <summary>
		/// Callback for an override of Queryprinter().
		/// </summary>
		static IntPtr n_Queryprinter (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result as a Java string.
			return JNIEnv.NewString (__this.Queryprinter ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for queryprinter().
		/// </summary>
		static IntPtr id_queryprinter;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='queryprinter' and count(parameter)=0]"
		[Register ("queryprinter", "()Ljava/lang/String;", "GetQueryprinterHandler")]
		public virtual unsafe string Queryprinter ()
		{
			// Looked up once.
			if (id_queryprinter == IntPtr.Zero)
				id_queryprinter = JNIEnv.GetMethodID (class_ref, "queryprinter", "()Ljava/lang/String;");
			try {

				// Virtual for the exact type, nonvirtual for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_queryprinter), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryprinter", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for queryprinter(int).
		/// </summary>
		static Delegate cb_queryprinter_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the int overload's Register attribute.
		/// </summary>
		static Delegate GetQueryprinter_IHandler ()
		{
			// One-int delegate shape.
			if (cb_queryprinter_I == null)
				cb_queryprinter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Queryprinter_I);
			return cb_queryprinter_I;
		}

		/// <summary>
		/// Callback for an override of Queryprinter(int).
		/// </summary>
		static IntPtr n_Queryprinter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup without ownership.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int unchanged.
			return JNIEnv.NewString (__this.Queryprinter (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload.
		/// </summary>
		static IntPtr id_queryprinter_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='queryprinter' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("queryprinter", "(I)Ljava/lang/String;", "GetQueryprinter_IHandler")]
		public virtual unsafe string Queryprinter (int p0)
		{
			// Lazily resolved.
			if (id_queryprinter_I == IntPtr.Zero)
				id_queryprinter_I = JNIEnv.GetMethodID (class_ref, "queryprinter", "(I)Ljava/lang/String;");
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// Stored by value.
				__args [0] = new JValue (p0);
				// The same dispatch rule with the int argument.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_queryprinter_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queryprinter", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the restart callback.
		/// </summary>
		static Delegate cb_restart;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Restart's Register attribute.
		/// </summary>
		static Delegate GetRestartHandler ()
		{
			// No-argument, string-returning shape.
			if (cb_restart == null)
				cb_restart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Restart);
			return cb_restart;
		}

		/// <summary>
		/// Java entry for an override of Restart.
		/// </summary>
		static IntPtr n_Restart (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the result as a Java string.
			return JNIEnv.NewString (__this.Restart ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for restart.
		/// </summary>
		static IntPtr id_restart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='restart' and count(parameter)=0]"
		[Register ("restart", "()Ljava/lang/String;", "GetRestartHandler")]
		public virtual unsafe string Restart ()
		{
			// Looked up on first call.
			if (id_restart == IntPtr.Zero)
				id_restart = JNIEnv.GetMethodID (class_ref, "restart", "()Ljava/lang/String;");
			try {

				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_restart), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "restart", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for run, the Runnable method that this class implements.
		/// </summary>
		static Delegate cb_run;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Run's Register attribute. When a managed subclass overrides Run, this is
		/// how a Java caller of run() reaches that override.
		/// </summary>
		static Delegate GetRunHandler ()
		{
			// Void, no-argument Action shape.
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Java calls this, for example when a Java Thread runs this object as its Runnable and the
		/// managed type overrides Run.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed Run on whichever thread Java used for the call.
			__this.Run ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for run with descriptor ()V.
		/// </summary>
		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// Cached after the first lookup.
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			try {

				// This is also the IRunnable.Run implementation. Exact-type instances call Java's
				// run virtually; subclasses call TSCUSBActivity's run nonvirtually, so a base call
				// from an override does not loop.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the byte-array overload of sendcommand.
		/// </summary>
		static Delegate cb_sendcommand_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendcommand(byte[])'s Register attribute.
		/// </summary>
		static Delegate GetSendcommand_arrayBHandler ()
		{
			// One array handle in and one string handle out.
			if (cb_sendcommand_arrayB == null)
				cb_sendcommand_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sendcommand_arrayB);
			return cb_sendcommand_arrayB;
		}

		/// <summary>
		/// Java passes its own byte[]; this callback exchanges it with a managed copy.
		/// </summary>
		static IntPtr n_Sendcommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed byte[] and leaves the Java array
			// with its owner.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is held until the array has been copied back, so the Java caller sees any
			// change to the bytes before it gets the return value.
			IntPtr __ret = JNIEnv.NewString (__this.Sendcommand (p0));
			// The copy-back is skipped when the Java argument was null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// Returns the new Java string created for the managed result.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendcommand with descriptor ([B)Ljava/lang/String;.
		/// </summary>
		static IntPtr id_sendcommand_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendcommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendcommand", "([B)Ljava/lang/String;", "GetSendcommand_arrayBHandler")]
		public virtual unsafe string Sendcommand (byte[] p0)
		{
			// The [B descriptor selects the byte-array overload rather than the String one.
			if (id_sendcommand_arrayB == IntPtr.Zero)
				id_sendcommand_arrayB = JNIEnv.GetMethodID (class_ref, "sendcommand", "([B)Ljava/lang/String;");
			// NewArray copies the managed bytes into a new Java array that the Java method works
			// on.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The slot holds the Java array reference.
				__args [0] = new JValue (native_p0);


				// The dispatch rule is the same, and the result string is converted and its
				// reference freed.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommand_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommand", "([B)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// When p0 is null, the copy-back and the deletion are both skipped.
				if (p0 != null) {
					// Copies the Java array back into p0, so byte changes made in Java appear in
					// the caller's array.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the temporary Java array after copying.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for the String overload of sendcommand.
		/// </summary>
		static Delegate cb_sendcommand_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendcommand(string)'s Register attribute.
		/// </summary>
		static Delegate GetSendcommand_Ljava_lang_String_Handler ()
		{
			// One-string-in, string-out shape.
			if (cb_sendcommand_Ljava_lang_String_ == null)
				cb_sendcommand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sendcommand_Ljava_lang_String_);
			return cb_sendcommand_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for an override of Sendcommand(string).
		/// </summary>
		static IntPtr n_Sendcommand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the string without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result as a Java string.
			return JNIEnv.NewString (__this.Sendcommand (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the String overload, separate from the byte-array one.
		/// </summary>
		static IntPtr id_sendcommand_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendcommand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendcommand", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendcommand_Ljava_lang_String_Handler")]
		public virtual unsafe string Sendcommand (string p0)
		{
			// The String descriptor selects this overload.
			if (id_sendcommand_Ljava_lang_String_ == IntPtr.Zero)
				id_sendcommand_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendcommand", "(Ljava/lang/String;)Ljava/lang/String;");
			// Made before the try so the finally block always frees it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommand_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommand", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument's local reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for sendcommandBig5.
		/// </summary>
		static Delegate cb_sendcommandBig5_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in SendcommandBig5's Register attribute.
		/// </summary>
		static Delegate GetSendcommandBig5_Ljava_lang_String_Handler ()
		{
			// One string in, one string out.
			if (cb_sendcommandBig5_Ljava_lang_String_ == null)
				cb_sendcommandBig5_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendcommandBig5_Ljava_lang_String_);
			return cb_sendcommandBig5_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for an override of SendcommandBig5.
		/// </summary>
		static IntPtr n_SendcommandBig5_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is read from Java's reference, which stays with Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the override's result as a Java string.
			return JNIEnv.NewString (__this.SendcommandBig5 (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendcommandBig5.
		/// </summary>
		static IntPtr id_sendcommandBig5_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendcommandBig5' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendcommandBig5", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendcommandBig5_Ljava_lang_String_Handler")]
		public virtual unsafe string SendcommandBig5 (string p0)
		{
			// Looked up once with the exact name, including its case.
			if (id_sendcommandBig5_Ljava_lang_String_ == IntPtr.Zero)
				id_sendcommandBig5_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendcommandBig5", "(Ljava/lang/String;)Ljava/lang/String;");
			// Local string reference created before the try.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The same dispatch rule; here a managed string argument crosses as a Java string,
				// not as bytes.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommandBig5_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommandBig5", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for sendcommandUTF8.
		/// </summary>
		static Delegate cb_sendcommandUTF8_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in SendcommandUTF8's Register attribute.
		/// </summary>
		static Delegate GetSendcommandUTF8_Ljava_lang_String_Handler ()
		{
			// One-string delegate shape.
			if (cb_sendcommandUTF8_Ljava_lang_String_ == null)
				cb_sendcommandUTF8_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendcommandUTF8_Ljava_lang_String_);
			return cb_sendcommandUTF8_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for an override of SendcommandUTF8.
		/// </summary>
		static IntPtr n_SendcommandUTF8_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the argument without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Hands the result back as a Java string.
			return JNIEnv.NewString (__this.SendcommandUTF8 (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendcommandUTF8.
		/// </summary>
		static IntPtr id_sendcommandUTF8_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendcommandUTF8' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendcommandUTF8", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendcommandUTF8_Ljava_lang_String_Handler")]
		public virtual unsafe string SendcommandUTF8 (string p0)
		{
			// Resolved on first call.
			if (id_sendcommandUTF8_Ljava_lang_String_ == IntPtr.Zero)
				id_sendcommandUTF8_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendcommandUTF8", "(Ljava/lang/String;)Ljava/lang/String;");
			// Created before the try so it can always be deleted.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommandUTF8_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommandUTF8", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the local string reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for sendcommand_largebyte, which takes a byte array.
		/// </summary>
		static Delegate cb_sendcommand_largebyte_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendcommand_largebyte's Register attribute.
		/// </summary>
		static Delegate GetSendcommand_largebyte_arrayBHandler ()
		{
			// Array handle in, string handle out, the same shape as the byte-array sendcommand.
			if (cb_sendcommand_largebyte_arrayB == null)
				cb_sendcommand_largebyte_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sendcommand_largebyte_arrayB);
			return cb_sendcommand_largebyte_arrayB;
		}

		/// <summary>
		/// Java passes its byte[]; a managed copy is handed to the override.
		/// </summary>
		static IntPtr n_Sendcommand_largebyte_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed byte[] without freeing the Java reference.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is kept until the array has been written back.
			IntPtr __ret = JNIEnv.NewString (__this.Sendcommand_largebyte (p0));
			// The write-back is skipped for a null array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// Returns the Java string made from the managed result.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendcommand_largebyte.
		/// </summary>
		static IntPtr id_sendcommand_largebyte_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendcommand_largebyte' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendcommand_largebyte", "([B)Ljava/lang/String;", "GetSendcommand_largebyte_arrayBHandler")]
		public virtual unsafe string Sendcommand_largebyte (byte[] p0)
		{
			// Looked up once with the [B descriptor.
			if (id_sendcommand_largebyte_arrayB == IntPtr.Zero)
				id_sendcommand_largebyte_arrayB = JNIEnv.GetMethodID (class_ref, "sendcommand_largebyte", "([B)Ljava/lang/String;");
			// Copies the managed bytes into a new Java array. For a large array this copy costs
			// time and memory in proportion to its length.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The slot holds the Java array reference.
				__args [0] = new JValue (native_p0);


				// The same dispatch rule as the byte-array sendcommand.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendcommand_largebyte_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendcommand_largebyte", "([B)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and cleanup run only when p0 is not null.
				if (p0 != null) {
					// Copies the Java array's contents back into p0, so changes made in Java show
					// in the caller's array.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the temporary Java array.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for sendfile.
		/// </summary>
		static Delegate cb_sendfile_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendfile's Register attribute.
		/// </summary>
		static Delegate GetSendfile_Ljava_lang_String_Handler ()
		{
			// One-string-in, string-out shape.
			if (cb_sendfile_Ljava_lang_String_ == null)
				cb_sendfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sendfile_Ljava_lang_String_);
			return cb_sendfile_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for an override of Sendfile.
		/// </summary>
		static IntPtr n_Sendfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the string argument without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the result as a Java string.
			return JNIEnv.NewString (__this.Sendfile (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendfile.
		/// </summary>
		static IntPtr id_sendfile_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendfile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendfile", "(Ljava/lang/String;)Ljava/lang/String;", "GetSendfile_Ljava_lang_String_Handler")]
		public virtual unsafe string Sendfile (string p0)
		{
			// Lazily resolved.
			if (id_sendfile_Ljava_lang_String_ == IntPtr.Zero)
				id_sendfile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendfile", "(Ljava/lang/String;)Ljava/lang/String;");
			// Java copy of p0, created before the try.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendfile_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendfile", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument's local reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the Bitmap overload of sendpicture, which returns nothing.
		/// </summary>
		static Delegate cb_sendpicture_IILandroid_graphics_Bitmap_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendpicture(int, int, Bitmap)'s Register attribute.
		/// </summary>
		static Delegate GetSendpicture_IILandroid_graphics_Bitmap_Handler ()
		{
			// An Action with two ints and an object handle, matching
			// (IILandroid/graphics/Bitmap;)V.
			if (cb_sendpicture_IILandroid_graphics_Bitmap_ == null)
				cb_sendpicture_IILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendpicture_IILandroid_graphics_Bitmap_);
			return cb_sendpicture_IILandroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Java passes two ints by value and a Bitmap reference it still owns.
		/// </summary>
		static void n_Sendpicture_IILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Bitmap without taking ownership.
			global::Android.Graphics.Bitmap p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);;
			// Forwards the three values in order; nothing goes back to Java.
			__this.Sendpicture (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the Bitmap overload; the String overload has its own.
		/// </summary>
		static IntPtr id_sendpicture_IILandroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendpicture' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap']]"
		[Register ("sendpicture", "(IILandroid/graphics/Bitmap;)V", "GetSendpicture_IILandroid_graphics_Bitmap_Handler")]
		public virtual unsafe void Sendpicture (int p0, int p1, global::Android.Graphics.Bitmap p2)
		{
			// The Bitmap descriptor selects this overload.
			if (id_sendpicture_IILandroid_graphics_Bitmap_ == IntPtr.Zero)
				id_sendpicture_IILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "sendpicture", "(IILandroid/graphics/Bitmap;)V");
			try {
				// Three slots: int, int, Bitmap.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The Bitmap's existing handle goes into slot 2; no new reference is made, so
				// there is no finally cleanup.
				__args [2] = new JValue (p2);


				// A void call, virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_IILandroid_graphics_Bitmap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture", "(IILandroid/graphics/Bitmap;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the String overload of sendpicture.
		/// </summary>
		static Delegate cb_sendpicture_IILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendpicture(int, int, string)'s Register attribute.
		/// </summary>
		static Delegate GetSendpicture_IILjava_lang_String_Handler ()
		{
			// An Action with two ints and a string handle.
			if (cb_sendpicture_IILjava_lang_String_ == null)
				cb_sendpicture_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendpicture_IILjava_lang_String_);
			return cb_sendpicture_IILjava_lang_String_;
		}

		/// <summary>
		/// Callback for an override of the String overload.
		/// </summary>
		static void n_Sendpicture_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the third argument from Java's string without taking ownership.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Forwards the three values; it is a void call.
			__this.Sendpicture (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendpicture with descriptor (IILjava/lang/String;)V.
		/// </summary>
		static IntPtr id_sendpicture_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendpicture' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendpicture", "(IILjava/lang/String;)V", "GetSendpicture_IILjava_lang_String_Handler")]
		public virtual unsafe void Sendpicture (int p0, int p1, string p2)
		{
			// The String descriptor selects this overload.
			if (id_sendpicture_IILjava_lang_String_ == IntPtr.Zero)
				id_sendpicture_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendpicture", "(IILjava/lang/String;)V");
			// The Java copy of p2 is created before the try so it can be freed.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots ordered int, int, string.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Slot 2 carries the local string reference.
				__args [2] = new JValue (native_p2);
				// A void call chosen by the exact-type rule.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_IILjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture", "(IILjava/lang/String;)V"), __args);
			} finally {
				// Frees the string reference after the call or an exception.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for sendpicture_CPCL.
		/// </summary>
		static Delegate cb_sendpicture_CPCL_IILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendpicture_CPCL's Register attribute.
		/// </summary>
		static Delegate GetSendpicture_CPCL_IILjava_lang_String_Handler ()
		{
			// Two ints and a string handle, no return value.
			if (cb_sendpicture_CPCL_IILjava_lang_String_ == null)
				cb_sendpicture_CPCL_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendpicture_CPCL_IILjava_lang_String_);
			return cb_sendpicture_CPCL_IILjava_lang_String_;
		}

		/// <summary>
		/// Java entry for an override of Sendpicture_CPCL.
		/// </summary>
		static void n_Sendpicture_CPCL_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the string argument, leaving Java's reference with Java.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Forwards the values in order.
			__this.Sendpicture_CPCL (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendpicture_CPCL.
		/// </summary>
		static IntPtr id_sendpicture_CPCL_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendpicture_CPCL' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendpicture_CPCL", "(IILjava/lang/String;)V", "GetSendpicture_CPCL_IILjava_lang_String_Handler")]
		public virtual unsafe void Sendpicture_CPCL (int p0, int p1, string p2)
		{
			// Resolved once with the exact name and descriptor.
			if (id_sendpicture_CPCL_IILjava_lang_String_ == IntPtr.Zero)
				id_sendpicture_CPCL_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendpicture_CPCL", "(IILjava/lang/String;)V");
			// Local string reference for the third argument.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Slot 2 holds that reference; slots 0 and 1 hold the ints.
				__args [2] = new JValue (native_p2);
				// A void call, virtual or nonvirtual.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_CPCL_IILjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture_CPCL", "(IILjava/lang/String;)V"), __args);
			} finally {
				// Frees the string reference.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for sendpicture_halftone.
		/// </summary>
		static Delegate cb_sendpicture_halftone_IILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Sendpicture_halftone's Register attribute.
		/// </summary>
		static Delegate GetSendpicture_halftone_IILjava_lang_String_Handler ()
		{
			// The same Action shape as sendpicture_CPCL.
			if (cb_sendpicture_halftone_IILjava_lang_String_ == null)
				cb_sendpicture_halftone_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_Sendpicture_halftone_IILjava_lang_String_);
			return cb_sendpicture_halftone_IILjava_lang_String_;
		}

		/// <summary>
		/// Callback for an override of Sendpicture_halftone.
		/// </summary>
		static void n_Sendpicture_halftone_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the string argument without taking ownership.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Forwards the three values to the managed method.
			__this.Sendpicture_halftone (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendpicture_halftone.
		/// </summary>
		static IntPtr id_sendpicture_halftone_IILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='sendpicture_halftone' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendpicture_halftone", "(IILjava/lang/String;)V", "GetSendpicture_halftone_IILjava_lang_String_Handler")]
		public virtual unsafe void Sendpicture_halftone (int p0, int p1, string p2)
		{
			// Lazily looked up.
			if (id_sendpicture_halftone_IILjava_lang_String_ == IntPtr.Zero)
				id_sendpicture_halftone_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendpicture_halftone", "(IILjava/lang/String;)V");
			// Created before the try so the finally block always has it.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The string reference goes last, matching the descriptor order.
				__args [2] = new JValue (native_p2);
				// A void call chosen by the exact-type rule.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendpicture_halftone_IILjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendpicture_halftone", "(IILjava/lang/String;)V"), __args);
			} finally {
				// Frees the string reference.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for setup, which takes seven ints.
		/// </summary>
		static Delegate cb_setup_IIIIIII;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Setup's Register attribute.
		/// </summary>
		static Delegate GetSetup_IIIIIIIHandler ()
		{
			// Seven ints after env and this, then the IntPtr result, matching
			// (IIIIIII)Ljava/lang/String;.
			if (cb_setup_IIIIIII == null)
				cb_setup_IIIIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, int, int, IntPtr>) n_Setup_IIIIIII);
			return cb_setup_IIIIIII;
		}

		/// <summary>
		/// All seven arguments arrive by value, so no references need converting.
		/// </summary>
		static IntPtr n_Setup_IIIIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5, int p6)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the seven ints in their original order.
			return JNIEnv.NewString (__this.Setup (p0, p1, p2, p3, p4, p5, p6));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setup.
		/// </summary>
		static IntPtr id_setup_IIIIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='setup' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("setup", "(IIIIIII)Ljava/lang/String;", "GetSetup_IIIIIIIHandler")]
		public virtual unsafe string Setup (int p0, int p1, int p2, int p3, int p4, int p5, int p6)
		{
			// Resolved on first call.
			if (id_setup_IIIIIII == IntPtr.Zero)
				id_setup_IIIIIII = JNIEnv.GetMethodID (class_ref, "setup", "(IIIIIII)Ljava/lang/String;");
			try {
				// Seven stack slots, one for each int.
				JValue* __args = stackalloc JValue [7];
				// Slot i takes parameter pi for i from 0 to 6. Changing the order would move
				// values between Java parameters without any error.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				// The last slot; with only ints, no finally cleanup is needed.
				__args [6] = new JValue (p6);
				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_setup_IIIIIII, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setup", "(IIIIIII)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the no-argument status overload.
		/// </summary>
		static Delegate cb_status;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Status()'s Register attribute.
		/// </summary>
		static Delegate GetStatusHandler ()
		{
			// No-argument, string-returning shape.
			if (cb_status == null)
				cb_status = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Status);
			return cb_status;
		}

		/// <summary>
		/// Callback for an override of Status().
		/// </summary>
		static IntPtr n_Status (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the result as a Java string.
			return JNIEnv.NewString (__this.Status ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for status(); there are three status overloads, each with its own ID.
		/// </summary>
		static IntPtr id_status;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='status' and count(parameter)=0]"
		[Register ("status", "()Ljava/lang/String;", "GetStatusHandler")]
		public virtual unsafe string Status ()
		{
			// The empty-parameter descriptor selects this overload.
			if (id_status == IntPtr.Zero)
				id_status = JNIEnv.GetMethodID (class_ref, "status", "()Ljava/lang/String;");
			try {

				// Exact-type virtual call, subclass nonvirtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_status), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "status", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for status(int).
		/// </summary>
		static Delegate cb_status_I;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the one-int overload's Register attribute.
		/// </summary>
		static Delegate GetStatus_IHandler ()
		{
			// One-int shape.
			if (cb_status_I == null)
				cb_status_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Status_I);
			return cb_status_I;
		}

		/// <summary>
		/// Callback for an override of Status(int).
		/// </summary>
		static IntPtr n_Status_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Peer lookup without ownership.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int.
			return JNIEnv.NewString (__this.Status (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (I) overload.
		/// </summary>
		static IntPtr id_status_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='status' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("status", "(I)Ljava/lang/String;", "GetStatus_IHandler")]
		public virtual unsafe string Status (int p0)
		{
			// The one-int descriptor selects it.
			if (id_status_I == IntPtr.Zero)
				id_status_I = JNIEnv.GetMethodID (class_ref, "status", "(I)Ljava/lang/String;");
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// Stored by value.
				__args [0] = new JValue (p0);
				// The same dispatch rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_status_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "status", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for status(int, int).
		/// </summary>
		static Delegate cb_status_II;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the two-int overload's Register attribute.
		/// </summary>
		static Delegate GetStatus_IIHandler ()
		{
			// Two ints after env and this.
			if (cb_status_II == null)
				cb_status_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_Status_II);
			return cb_status_II;
		}

		/// <summary>
		/// Both ints arrive by value.
		/// </summary>
		static IntPtr n_Status_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards both ints in order.
			return JNIEnv.NewString (__this.Status (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (II) overload.
		/// </summary>
		static IntPtr id_status_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='status' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("status", "(II)Ljava/lang/String;", "GetStatus_IIHandler")]
		public virtual unsafe string Status (int p0, int p1)
		{
			// The two-int descriptor selects this overload.
			if (id_status_II == IntPtr.Zero)
				id_status_II = JNIEnv.GetMethodID (class_ref, "status", "(II)Ljava/lang/String;");
			try {
				// Two slots.
				JValue* __args = stackalloc JValue [2];
				// The first int goes into slot 0.
				__args [0] = new JValue (p0);
				// The second int goes into slot 1.
				__args [1] = new JValue (p1);
				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_status_II, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "status", "(II)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for threadopen.
		/// </summary>
		static Delegate cb_threadopen;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Threadopen's Register attribute.
		/// </summary>
		static Delegate GetThreadopenHandler ()
		{
			// Void, no-argument Action shape.
			if (cb_threadopen == null)
				cb_threadopen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Threadopen);
			return cb_threadopen;
		}

		/// <summary>
		/// Callback for an override of Threadopen.
		/// </summary>
		static void n_Threadopen (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed method; nothing is returned.
			__this.Threadopen ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for threadopen.
		/// </summary>
		static IntPtr id_threadopen;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='threadopen' and count(parameter)=0]"
		[Register ("threadopen", "()V", "GetThreadopenHandler")]
		public virtual unsafe void Threadopen ()
		{
			// Looked up on first call.
			if (id_threadopen == IntPtr.Zero)
				id_threadopen = JNIEnv.GetMethodID (class_ref, "threadopen", "()V");
			try {

				// A void call, virtual or nonvirtual.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_threadopen);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "threadopen", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Bitmap overload of windowsfont.
		/// </summary>
		static Delegate cb_windowsfont_IILandroid_graphics_Bitmap_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in Windowsfont(int, int, Bitmap)'s Register attribute.
		/// </summary>
		static Delegate GetWindowsfont_IILandroid_graphics_Bitmap_Handler ()
		{
			// Two ints and an object handle in, and a string handle out.
			if (cb_windowsfont_IILandroid_graphics_Bitmap_ == null)
				cb_windowsfont_IILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, IntPtr>) n_Windowsfont_IILandroid_graphics_Bitmap_);
			return cb_windowsfont_IILandroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Java passes two ints and a Bitmap reference it still owns.
		/// </summary>
		static IntPtr n_Windowsfont_IILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Bitmap without taking ownership.
			global::Android.Graphics.Bitmap p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);;
			// Returns the override's result as a Java string.
			return JNIEnv.NewString (__this.Windowsfont (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the Bitmap overload of windowsfont.
		/// </summary>
		static IntPtr id_windowsfont_IILandroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='windowsfont' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap']]"
		[Register ("windowsfont", "(IILandroid/graphics/Bitmap;)Ljava/lang/String;", "GetWindowsfont_IILandroid_graphics_Bitmap_Handler")]
		public virtual unsafe string Windowsfont (int p0, int p1, global::Android.Graphics.Bitmap p2)
		{
			// The Bitmap descriptor selects this overload over the five-parameter one.
			if (id_windowsfont_IILandroid_graphics_Bitmap_ == IntPtr.Zero)
				id_windowsfont_IILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "windowsfont", "(IILandroid/graphics/Bitmap;)Ljava/lang/String;");
			try {
				// Three slots: int, int, Bitmap.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Uses the Bitmap's existing handle; nothing is created, so nothing is freed.
				__args [2] = new JValue (p2);


				// The dispatch rule is the same; the string result is converted and its reference
				// freed.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_windowsfont_IILandroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "windowsfont", "(IILandroid/graphics/Bitmap;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the five-parameter windowsfont overload.
		/// </summary>
		static Delegate cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in that overload's Register attribute.
		/// </summary>
		static Delegate GetWindowsfont_IIILjava_lang_String_Ljava_lang_String_Handler ()
		{
			// Three ints and two string handles after env and this, then the string result.
			if (cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_ == null)
				cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, IntPtr>) n_Windowsfont_IIILjava_lang_String_Ljava_lang_String_);
			return cb_windowsfont_IIILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The last two arguments are Java string references; the first three are ints.
		/// </summary>
		static IntPtr n_Windowsfont_IIILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			// Borrowed this reference.
			global::Com.Example.Tscdll.TSCUSBActivity __this = global::Java.Lang.Object.GetObject<global::Com.Example.Tscdll.TSCUSBActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the fourth argument without taking ownership.
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// Converts the fifth argument in the same way.
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			// Forwards all five values in order and returns the result as a Java string.
			return JNIEnv.NewString (__this.Windowsfont (p0, p1, p2, p3, p4));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for windowsfont with descriptor (IIILjava/lang/String;Ljava/lang/String;).
		/// </summary>
		static IntPtr id_windowsfont_IIILjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.example.tscdll']/class[@name='TSCUSBActivity']/method[@name='windowsfont' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("windowsfont", "(IIILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetWindowsfont_IIILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string Windowsfont (int p0, int p1, int p2, string p3, string p4)
		{
			// Resolved once with the five-parameter descriptor.
			if (id_windowsfont_IIILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_windowsfont_IIILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "windowsfont", "(IIILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Java copy of the fourth argument, created before the try.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Java copy of the fifth argument; both are freed in the finally block.
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// Five slots. Reading the descriptor I, I, I, String, String puts ints at 0 to 2
				// and strings at 3 and 4.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Slot 3 carries the first string reference.
				__args [3] = new JValue (native_p3);
				// Slot 4 carries the second string reference.
				__args [4] = new JValue (native_p4);
				// Virtual or nonvirtual by the exact-type rule.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_windowsfont_IIILjava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "windowsfont", "(IIILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the fourth-argument string.
				JNIEnv.DeleteLocalRef (native_p3);
				// Frees the fifth-argument string, whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}
	}
}
