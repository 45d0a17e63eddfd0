/*
 * Wraps a Java object that implements the ISys interface so managed code can call its members
 * through JNI, and routes calls made from Java back into a managed ISys. Managed-to-Java calls go
 * through the public properties and methods: each looks up a JNI method ID by name and signature
 * against class_ref on first use, packs its arguments into a stack-allocated JValue array, makes
 * the call and converts the result. Java-to-managed calls arrive at the static n_ methods, which
 * the Get...Handler methods wrap in cached delegates; each finds the managed peer, unpacks its
 * arguments and calls the matching member. The constructor must set class_ref before any member is
 * used, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Com.Jalrera.Dal
{
	/// <summary>
	/// Binds this type to the Java interface com/jalrera/dal/ISys. DoNotGenerateAcw means no Java-side
	/// wrapper is made for this class. Instances only wrap Java objects that already implement the
	/// interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/jalrera/dal/ISys", DoNotGenerateAcw=true)]
	internal class ISysInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ISys {
		/// <summary>
		/// Peer-member table keyed by the Java interface name and shared by every instance. It
		/// supplies the interface's own class handle for Validate, and the managed type given here
		/// is what ThresholdType reports.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/ISys", typeof (ISysInvoker));

		/// <summary>
		/// Class handle of the ISys interface itself. It differs from class_ref, which is the
		/// concrete runtime class of one wrapped object; Validate tests incoming handles against
		/// this one.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared table to the base Java.Lang.Object code, so member lookups it performs
		/// go against the ISys interface entry.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns class_ref, so this is zero while the base constructor runs, before the
		/// constructor body sets it, and again after Dispose has cleared it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ManagedPeerType of the shared table, which is the ISysInvoker type passed when the table
		/// was built.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference, owned by this instance, to the runtime class of the wrapped Java
		/// object. Every method ID below is looked up against it, so it has to be nonzero before
		/// any member is called. The constructor sets it and Dispose deletes it and resets it to
		/// zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a raw handle to its managed ISys through the base lookup. The transfer value says
		/// whether the caller's reference is handed over and released, as with TransferLocalRef, or
		/// stays the caller's, as with DoNotTransfer.
		/// </summary>
		public static global::Com.Jalrera.Dal.ISys GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface is rejected before any peer state exists. The exception message
		/// names the object's actual Java class, taken from GetClassNameFromInstance, next to the
		/// expected interface name, which makes the wrong class visible in logs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ISys"));
			// Returning the handle unchanged lets Validate sit inline in the base(...) call as a
			// pure check.
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base class tears down the peer. The zero
		/// test and the reset mean a second Dispose skips DeleteGlobalRef instead of deleting the
		/// same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	/// <summary>
	/// The base constructor runs first with the validated handle and takes ownership according to
	/// transfer, so Handle is usable by the time the body asks for its class.
	/// </summary>
	public ISysInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference, which is valid only within the current JNI
		// frame. Promoting it to a global reference keeps it usable across later calls on any
		// thread. Deleting the local reference right away stops it from lingering in the local
		// reference table.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

		/// <summary>
		/// Cache for the delegate that Java's getBaseInfo calls are routed through. It is static,
		/// so one delegate serves every instance.
		/// </summary>
		static Delegate cb_getBaseInfo;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns that same object on later ones.
		/// JNINativeWrapper.CreateDelegate wraps n_GetBaseInfo into a form that can be handed to
		/// native code.
		/// </summary>
		static Delegate GetGetBaseInfoHandler ()
		{
			if (cb_getBaseInfo == null)
				cb_getBaseInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseInfo);
			return cb_getBaseInfo;
		}

		/// <summary>
		/// Java calls in with its JNI environment and its own object handle. DoNotTransfer leaves
		/// that handle with the caller. The BaseInfo result goes back as a fresh local reference,
		/// which then belongs to the Java side.
		/// </summary>
		static IntPtr n_GetBaseInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BaseInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getBaseInfo, where zero means not looked up yet. It is per instance
		/// because it is resolved against this instance's class_ref, so each new invoker repeats
		/// the lookup once.
		/// </summary>
		IntPtr id_getBaseInfo;
		public global::Com.Jalrera.Dal.Entity.BaseInfo BaseInfo {
			// The signature means no arguments and an object return. CallObjectMethod yields a
			// local reference, and TransferLocalRef gives it to GetObject, which then takes care
			// of releasing it.
			get {
				if (id_getBaseInfo == IntPtr.Zero)
					id_getBaseInfo = JNIEnv.GetMethodID (class_ref, "getBaseInfo", "()Lcom/jalrera/dal/entity/BaseInfo;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.BaseInfo> (JNIEnv.CallObjectMethod (Handle, id_getBaseInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getDate, filled once by GetGetDateHandler.
		/// </summary>
		static Delegate cb_getDate;
#pragma warning disable 0169
		static Delegate GetGetDateHandler ()
		{
			if (cb_getDate == null)
				cb_getDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDate);
			return cb_getDate;
		}

		/// <summary>
		/// Reads the managed Date and turns it into a new Java string. The returned local reference
		/// belongs to the Java caller from then on.
		/// </summary>
		static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Date);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setDate, built by the matching handler method on first
		/// request.
		/// </summary>
		static Delegate cb_setDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDate_Ljava_lang_String_Handler ()
		{
			if (cb_setDate_Ljava_lang_String_ == null)
				cb_setDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDate_Ljava_lang_String_);
			return cb_setDate_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string handle stays Java's (DoNotTransfer). GetString copies its text into
		/// a managed string before the managed setter runs.
		/// </summary>
		static void n_SetDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Date = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter need separate ID fields because JNI resolves a method by name and
		/// signature together, and getDate and setDate differ in both.
		/// </summary>
		IntPtr id_getDate;
		IntPtr id_setDate_Ljava_lang_String_;
		public unsafe string Date {
			get {
				if (id_getDate == IntPtr.Zero)
					id_getDate = JNIEnv.GetMethodID (class_ref, "getDate", "()Ljava/lang/String;");
				// The string comes back as a local reference, and TransferLocalRef lets GetString
				// release it after reading the text, so repeated reads leave no references behind.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDate), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDate", "(Ljava/lang/String;)V");
				// NewString creates a local reference that is needed only for this call. It is
				// placed in the one-slot JValue array, passed to setDate, and deleted only after
				// the call returns, because freeing it earlier would hand Java a dead reference.
				IntPtr native_p0 = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_setDate_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getDevInterfaceVer.
		/// </summary>
		static Delegate cb_getDevInterfaceVer;
#pragma warning disable 0169
		static Delegate GetGetDevInterfaceVerHandler ()
		{
			if (cb_getDevInterfaceVer == null)
				cb_getDevInterfaceVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDevInterfaceVer);
			return cb_getDevInterfaceVer;
		}

		/// <summary>
		/// Returns the managed value to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetDevInterfaceVer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DevInterfaceVer);
		}
#pragma warning restore 0169

		IntPtr id_getDevInterfaceVer;
		/// <summary>
		/// Read-only here: the interface binding has only getDevInterfaceVer, so there is no setter
		/// and no second method ID.
		/// </summary>
		public string DevInterfaceVer {
			get {
				if (id_getDevInterfaceVer == IntPtr.Zero)
					id_getDevInterfaceVer = JNIEnv.GetMethodID (class_ref, "getDevInterfaceVer", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDevInterfaceVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isNavigationBarEnabled. The Func has a bool result, so
		/// the callback passes a plain value back with no reference handling.
		/// </summary>
		static Delegate cb_isNavigationBarEnabled;
#pragma warning disable 0169
		static Delegate GetIsNavigationBarEnabledHandler ()
		{
			if (cb_isNavigationBarEnabled == null)
				cb_isNavigationBarEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNavigationBarEnabled);
			return cb_isNavigationBarEnabled;
		}

		/// <summary>
		/// The boolean is returned straight to Java; only the peer lookup touches a reference, and
		/// that one stays Java's.
		/// </summary>
		static bool n_IsNavigationBarEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNavigationBarEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isNavigationBarEnabled;
		/// <summary>
		/// A signature of "()Z" means no arguments and a boolean result. CallBooleanMethod returns
		/// a C# bool directly, so nothing needs releasing.
		/// </summary>
		public bool IsNavigationBarEnabled {
			get {
				if (id_isNavigationBarEnabled == IntPtr.Zero)
					id_isNavigationBarEnabled = JNIEnv.GetMethodID (class_ref, "isNavigationBarEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isNavigationBarEnabled);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isNavigationBarVisible, which is separate from the
		/// enabled flag above.
		/// </summary>
		static Delegate cb_isNavigationBarVisible;
#pragma warning disable 0169
		static Delegate GetIsNavigationBarVisibleHandler ()
		{
			if (cb_isNavigationBarVisible == null)
				cb_isNavigationBarVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNavigationBarVisible);
			return cb_isNavigationBarVisible;
		}

		static bool n_IsNavigationBarVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNavigationBarVisible;
		}
#pragma warning restore 0169

		IntPtr id_isNavigationBarVisible;
		/// <summary>
		/// Same pattern as IsNavigationBarEnabled but a different Java method, so it needs its own
		/// ID field. A name typo in GetMethodID would only fail on first use, not at construction.
		/// </summary>
		public bool IsNavigationBarVisible {
			get {
				if (id_isNavigationBarVisible == IntPtr.Zero)
					id_isNavigationBarVisible = JNIEnv.GetMethodID (class_ref, "isNavigationBarVisible", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isNavigationBarVisible);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isOnBase.
		/// </summary>
		static Delegate cb_isOnBase;
#pragma warning disable 0169
		static Delegate GetIsOnBaseHandler ()
		{
			if (cb_isOnBase == null)
				cb_isOnBase = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOnBase);
			return cb_isOnBase;
		}

		static bool n_IsOnBase (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOnBase;
		}
#pragma warning restore 0169

		IntPtr id_isOnBase;
		/// <summary>
		/// Boolean getter resolved on first read and reused after that; each read calls into Java
		/// again, so the value is never cached on the managed side.
		/// </summary>
		public bool IsOnBase {
			get {
				if (id_isOnBase == IntPtr.Zero)
					id_isOnBase = JNIEnv.GetMethodID (class_ref, "isOnBase", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isOnBase);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isPowerKeyEnabled.
		/// </summary>
		static Delegate cb_isPowerKeyEnabled;
#pragma warning disable 0169
		static Delegate GetIsPowerKeyEnabledHandler ()
		{
			if (cb_isPowerKeyEnabled == null)
				cb_isPowerKeyEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPowerKeyEnabled);
			return cb_isPowerKeyEnabled;
		}

		static bool n_IsPowerKeyEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPowerKeyEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isPowerKeyEnabled;
		/// <summary>
		/// Reads the flag that EnablePowerKey sets on the Java side; both go through the same
		/// wrapped object.
		/// </summary>
		public bool IsPowerKeyEnabled {
			get {
				if (id_isPowerKeyEnabled == IntPtr.Zero)
					id_isPowerKeyEnabled = JNIEnv.GetMethodID (class_ref, "isPowerKeyEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isPowerKeyEnabled);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isStatusBarEnabled.
		/// </summary>
		static Delegate cb_isStatusBarEnabled;
#pragma warning disable 0169
		static Delegate GetIsStatusBarEnabledHandler ()
		{
			if (cb_isStatusBarEnabled == null)
				cb_isStatusBarEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStatusBarEnabled);
			return cb_isStatusBarEnabled;
		}

		static bool n_IsStatusBarEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStatusBarEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isStatusBarEnabled;
		/// <summary>
		/// Companion read for EnableStatusBar. Like every getter here, it calls through on each
		/// access.
		/// </summary>
		public bool IsStatusBarEnabled {
			get {
				if (id_isStatusBarEnabled == IntPtr.Zero)
					id_isStatusBarEnabled = JNIEnv.GetMethodID (class_ref, "isStatusBarEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isStatusBarEnabled);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isStatusBarVisible.
		/// </summary>
		static Delegate cb_isStatusBarVisible;
#pragma warning disable 0169
		static Delegate GetIsStatusBarVisibleHandler ()
		{
			if (cb_isStatusBarVisible == null)
				cb_isStatusBarVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStatusBarVisible);
			return cb_isStatusBarVisible;
		}

		static bool n_IsStatusBarVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStatusBarVisible;
		}
#pragma warning restore 0169

		IntPtr id_isStatusBarVisible;
		/// <summary>
		/// Companion read for ShowStatusBar, with its own method ID separate from the enabled flag.
		/// </summary>
		public bool IsStatusBarVisible {
			get {
				if (id_isStatusBarVisible == IntPtr.Zero)
					id_isStatusBarVisible = JNIEnv.GetMethodID (class_ref, "isStatusBarVisible", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isStatusBarVisible);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getPedMode, with an int result.
		/// </summary>
		static Delegate cb_getPedMode;
#pragma warning disable 0169
		static Delegate GetGetPedModeHandler ()
		{
			if (cb_getPedMode == null)
				cb_getPedMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPedMode);
			return cb_getPedMode;
		}

		static int n_GetPedMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PedMode;
		}
#pragma warning restore 0169

		IntPtr id_getPedMode;
		/// <summary>
		/// A signature of "()I" means no arguments and an int result. The Java int is returned
		/// as-is; the meaning of its values is defined on the Java side.
		/// </summary>
		public int PedMode {
			get {
				if (id_getPedMode == IntPtr.Zero)
					id_getPedMode = JNIEnv.GetMethodID (class_ref, "getPedMode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPedMode);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getTermInfo.
		/// </summary>
		static Delegate cb_getTermInfo;
#pragma warning disable 0169
		static Delegate GetGetTermInfoHandler ()
		{
			if (cb_getTermInfo == null)
				cb_getTermInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTermInfo);
			return cb_getTermInfo;
		}

		static IntPtr n_GetTermInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary converts the managed dictionary into a Java map handle, typed with
			// ETermInfoKey keys and string values, and hands it back to the Java caller.
			return JavaDictionary<global::Com.Jalrera.Dal.Entity.ETermInfoKey, string>.ToLocalJniHandle (__this.TermInfo);
		}
#pragma warning restore 0169

		IntPtr id_getTermInfo;
		/// <summary>
		/// Bound to a method declared as returning java.util.Map. FromJniHandle wraps the result as
		/// an IDictionary with ETermInfoKey keys and string values, and TransferLocalRef makes the
		/// wrapper responsible for the local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<global::Com.Jalrera.Dal.Entity.ETermInfoKey, string> TermInfo {
			get {
				if (id_getTermInfo == IntPtr.Zero)
					id_getTermInfo = JNIEnv.GetMethodID (class_ref, "getTermInfo", "()Ljava/util/Map;");
				return JavaDictionary<global::Com.Jalrera.Dal.Entity.ETermInfoKey, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getTermInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument beep overload. The field name carries the JNI
		/// signature so it stays distinct from the string overload's cache below.
		/// </summary>
		static Delegate cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
#pragma warning disable 0169
		static Delegate GetBeep_Lcom_jalrera_dal_entity_EBeepMode_IHandler ()
		{
			if (cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I == null)
				cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_Beep_Lcom_jalrera_dal_entity_EBeepMode_I);
			return cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
		}

		/// <summary>
		/// The enum arrives as an object handle, not an int. GetObject with DoNotTransfer finds or
		/// builds the managed wrapper for that enum constant while leaving the reference with Java;
		/// the int needs no conversion.
		/// </summary>
		static bool n_Beep_Lcom_jalrera_dal_entity_EBeepMode_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EBeepMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Beep (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for beep with an enum and an int. The string overload has the same Java name, so each
		/// overload keeps its own ID resolved by its own signature.
		/// </summary>
		IntPtr id_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
		public unsafe bool Beep (global::Com.Jalrera.Dal.Entity.EBeepMode p0, int p1)
		{
			if (id_beep_Lcom_jalrera_dal_entity_EBeepMode_I == IntPtr.Zero)
				id_beep_Lcom_jalrera_dal_entity_EBeepMode_I = JNIEnv.GetMethodID (class_ref, "beep", "(Lcom/jalrera/dal/entity/EBeepMode;I)Z");
			// Arguments go in declared order. For example, Beep(mode, 3) sets slot 0 to the handle
			// of the mode object and slot 1 to 3, matching the enum-then-int signature. No local
			// reference is created here, so there is nothing to delete afterwards.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_beep_Lcom_jalrera_dal_entity_EBeepMode_I, __args);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the one-string beep overload, which returns nothing to Java.
		/// </summary>
		static Delegate cb_beep_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBeep_Ljava_lang_String_Handler ()
		{
			if (cb_beep_Ljava_lang_String_ == null)
				cb_beep_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Beep_Ljava_lang_String_);
			return cb_beep_Ljava_lang_String_;
		}

		static void n_Beep_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Beep (p0);
		}
#pragma warning restore 0169

		IntPtr id_beep_Ljava_lang_String_;
		/// <summary>
		/// Same Java name as the overload above but with a void signature taking one string. The
		/// string becomes a local reference that is deleted only after the call returns.
		/// </summary>
		public unsafe void Beep (string p0)
		{
			if (id_beep_Ljava_lang_String_ == IntPtr.Zero)
				id_beep_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "beep", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_beep_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for Java calls to checkPermission with two strings.
		/// </summary>
		static Delegate cb_checkPermission_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckPermission_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_checkPermission_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_checkPermission_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckPermission_Ljava_lang_String_Ljava_lang_String_);
			return cb_checkPermission_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string handles stay Java's. They are read into managed strings in order, p0 then
		/// p1, before the call.
		/// </summary>
		static bool n_CheckPermission_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckPermission (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_checkPermission_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Both strings are turned into local references and placed in slots 0 and 1. The boolean
		/// result is saved before either reference is deleted, and both deletions run after the
		/// call, so Java sees valid arguments for the whole call.
		/// </summary>
		public unsafe bool CheckPermission (string p0, string p1)
		{
			if (id_checkPermission_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_checkPermission_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkPermission", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_checkPermission_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls to disableKeyEvent.
		/// </summary>
		static Delegate cb_disableKeyEvent;
#pragma warning disable 0169
		static Delegate GetDisableKeyEventHandler ()
		{
			if (cb_disableKeyEvent == null)
				cb_disableKeyEvent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DisableKeyEvent);
			return cb_disableKeyEvent;
		}

		static bool n_DisableKeyEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisableKeyEvent ();
		}
#pragma warning restore 0169

		IntPtr id_disableKeyEvent;
		/// <summary>
		/// No arguments, so no JValue array is needed. The boolean result from Java is returned
		/// unchanged.
		/// </summary>
		public bool DisableKeyEvent ()
		{
			if (id_disableKeyEvent == IntPtr.Zero)
				id_disableKeyEvent = JNIEnv.GetMethodID (class_ref, "disableKeyEvent", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_disableKeyEvent);
		}

		/// <summary>
		/// Delegate cache for Java calls to enableKeyEvent, the counterpart of disableKeyEvent.
		/// </summary>
		static Delegate cb_enableKeyEvent;
#pragma warning disable 0169
		static Delegate GetEnableKeyEventHandler ()
		{
			if (cb_enableKeyEvent == null)
				cb_enableKeyEvent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_EnableKeyEvent);
			return cb_enableKeyEvent;
		}

		static bool n_EnableKeyEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnableKeyEvent ();
		}
#pragma warning restore 0169

		IntPtr id_enableKeyEvent;
		/// <summary>
		/// Mirrors DisableKeyEvent with its own method ID. Both return whatever boolean the Java
		/// implementation reports.
		/// </summary>
		public bool EnableKeyEvent ()
		{
			if (id_enableKeyEvent == IntPtr.Zero)
				id_enableKeyEvent = JNIEnv.GetMethodID (class_ref, "enableKeyEvent", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_enableKeyEvent);
		}

		/// <summary>
		/// Delegate cache for Java calls to enableNavigationBar with a boolean argument.
		/// </summary>
		static Delegate cb_enableNavigationBar_Z;
#pragma warning disable 0169
		static Delegate GetEnableNavigationBar_ZHandler ()
		{
			if (cb_enableNavigationBar_Z == null)
				cb_enableNavigationBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableNavigationBar_Z);
			return cb_enableNavigationBar_Z;
		}

		static void n_EnableNavigationBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableNavigationBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableNavigationBar_Z;
		/// <summary>
		/// The bool goes into a one-slot array as a JNI boolean. No reference is created, so
		/// nothing is freed after the call.
		/// </summary>
		public unsafe void EnableNavigationBar (bool p0)
		{
			if (id_enableNavigationBar_Z == IntPtr.Zero)
				id_enableNavigationBar_Z = JNIEnv.GetMethodID (class_ref, "enableNavigationBar", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_enableNavigationBar_Z, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to enableNavigationKey, which takes an enum and a boolean.
		/// </summary>
		static Delegate cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z;
#pragma warning disable 0169
		static Delegate GetEnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_ZHandler ()
		{
			if (cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z == null)
				cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_EnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z);
			return cb_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z;
		}

		/// <summary>
		/// The enum handle is wrapped without taking ownership, and the boolean passes through
		/// directly to the managed implementation.
		/// </summary>
		static void n_EnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ENavigationKey p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ENavigationKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnableNavigationKey (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z;
		/// <summary>
		/// Slot 0 holds the ENavigationKey object's own handle and slot 1 the flag. The result can
		/// be checked later with IsNavigationKeyEnabled for the same key.
		/// </summary>
		public unsafe void EnableNavigationKey (global::Com.Jalrera.Dal.Entity.ENavigationKey p0, bool p1)
		{
			if (id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z == IntPtr.Zero)
				id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z = JNIEnv.GetMethodID (class_ref, "enableNavigationKey", "(Lcom/jalrera/dal/entity/ENavigationKey;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_enableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_Z, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to enablePowerKey.
		/// </summary>
		static Delegate cb_enablePowerKey_Z;
#pragma warning disable 0169
		static Delegate GetEnablePowerKey_ZHandler ()
		{
			if (cb_enablePowerKey_Z == null)
				cb_enablePowerKey_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnablePowerKey_Z);
			return cb_enablePowerKey_Z;
		}

		static void n_EnablePowerKey_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnablePowerKey (p0);
		}
#pragma warning restore 0169

		IntPtr id_enablePowerKey_Z;
		/// <summary>
		/// Sets the flag that IsPowerKeyEnabled reads back. It uses a single boolean slot and has
		/// no references to release.
		/// </summary>
		public unsafe void EnablePowerKey (bool p0)
		{
			if (id_enablePowerKey_Z == IntPtr.Zero)
				id_enablePowerKey_Z = JNIEnv.GetMethodID (class_ref, "enablePowerKey", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_enablePowerKey_Z, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to enableStatusBar.
		/// </summary>
		static Delegate cb_enableStatusBar_Z;
#pragma warning disable 0169
		static Delegate GetEnableStatusBar_ZHandler ()
		{
			if (cb_enableStatusBar_Z == null)
				cb_enableStatusBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableStatusBar_Z);
			return cb_enableStatusBar_Z;
		}

		static void n_EnableStatusBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableStatusBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableStatusBar_Z;
		/// <summary>
		/// Sets the flag that IsStatusBarEnabled reads. Boolean argument only, so the call has no
		/// cleanup step.
		/// </summary>
		public unsafe void EnableStatusBar (bool p0)
		{
			if (id_enableStatusBar_Z == IntPtr.Zero)
				id_enableStatusBar_Z = JNIEnv.GetMethodID (class_ref, "enableStatusBar", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_enableStatusBar_Z, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to getAppLogs, which takes three strings and returns an
		/// int.
		/// </summary>
		static Delegate cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_GetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The three string handles are read in order into p0, p1 and p2, all left owned by Java,
		/// and the int result is passed back unchanged.
		/// </summary>
		static int n_GetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetAppLogs (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Worked through: GetAppLogs(a, b, c) creates three local references, puts them in slots
		/// 0, 1 and 2 in that order, calls the method, saves the int, then deletes all three.
		/// Skipping any deletion would leave one local reference behind per call.
		/// </summary>
		public unsafe int GetAppLogs (string p0, string p1, string p2)
		{
			if (id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAppLogs", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls to getRandom, which takes an int and returns a byte array.
		/// </summary>
		static Delegate cb_getRandom_I;
#pragma warning disable 0169
		static Delegate GetGetRandom_IHandler ()
		{
			if (cb_getRandom_I == null)
				cb_getRandom_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRandom_I);
			return cb_getRandom_I;
		}

		/// <summary>
		/// NewArray turns the managed byte[] into a Java byte array, whose local reference is
		/// returned to the Java caller.
		/// </summary>
		static IntPtr n_GetRandom_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetRandom (p0));
		}
#pragma warning restore 0169

		IntPtr id_getRandom_I;
		/// <summary>
		/// A signature of "(I)[B" means one int in and a byte array out. For example, GetRandom(16)
		/// puts 16 in the only slot, and the returned Java array is converted to a managed byte[]
		/// with TransferLocalRef releasing the Java reference.
		/// </summary>
		public unsafe byte[] GetRandom (int p0)
		{
			if (id_getRandom_I == IntPtr.Zero)
				id_getRandom_I = JNIEnv.GetMethodID (class_ref, "getRandom", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getRandom_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for Java calls to getTermInfoExt.
		/// </summary>
		static Delegate cb_getTermInfoExt;
#pragma warning disable 0169
		static Delegate GetGetTermInfoExtHandler ()
		{
			if (cb_getTermInfoExt == null)
				cb_getTermInfoExt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTermInfoExt);
			return cb_getTermInfoExt;
		}

		static IntPtr n_GetTermInfoExt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetTermInfoExt ());
		}
#pragma warning restore 0169

		IntPtr id_getTermInfoExt;
		/// <summary>
		/// Same byte-array conversion as GetRandom but with no arguments, so there is no JValue
		/// array and no stackalloc.
		/// </summary>
		public byte[] GetTermInfoExt ()
		{
			if (id_getTermInfoExt == IntPtr.Zero)
				id_getTermInfoExt = JNIEnv.GetMethodID (class_ref, "getTermInfoExt", "()[B");
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getTermInfoExt), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for Java calls to installApp, which takes a string and returns an int.
		/// </summary>
		static Delegate cb_installApp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInstallApp_Ljava_lang_String_Handler ()
		{
			if (cb_installApp_Ljava_lang_String_ == null)
				cb_installApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_InstallApp_Ljava_lang_String_);
			return cb_installApp_Ljava_lang_String_;
		}

		static int n_InstallApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.InstallApp (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_installApp_Ljava_lang_String_;
		/// <summary>
		/// The string argument becomes a local reference that is deleted after the call. The int
		/// status from Java is returned unchanged; its values are defined by the Java
		/// implementation.
		/// </summary>
		public unsafe int InstallApp (string p0)
		{
			if (id_installApp_Ljava_lang_String_ == IntPtr.Zero)
				id_installApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "installApp", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_installApp_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls to isNavigationKeyEnabled.
		/// </summary>
		static Delegate cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_;
#pragma warning disable 0169
		static Delegate GetIsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_Handler ()
		{
			if (cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ == null)
				cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_);
			return cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_;
		}

		/// <summary>
		/// Wraps the incoming enum handle without ownership, then returns the managed answer as a
		/// JNI boolean.
		/// </summary>
		static bool n_IsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ENavigationKey p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ENavigationKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsNavigationKeyEnabled (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_;
		/// <summary>
		/// Reads back what EnableNavigationKey set for one key. The enum goes in by its existing
		/// handle, so there is nothing to delete.
		/// </summary>
		public unsafe bool IsNavigationKeyEnabled (global::Com.Jalrera.Dal.Entity.ENavigationKey p0)
		{
			if (id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ == IntPtr.Zero)
				id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_ = JNIEnv.GetMethodID (class_ref, "isNavigationKeyEnabled", "(Lcom/jalrera/dal/entity/ENavigationKey;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_, __args);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls to readTUSN.
		/// </summary>
		static Delegate cb_readTUSN;
#pragma warning disable 0169
		static Delegate GetReadTUSNHandler ()
		{
			if (cb_readTUSN == null)
				cb_readTUSN = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadTUSN);
			return cb_readTUSN;
		}

		static IntPtr n_ReadTUSN (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReadTUSN ());
		}
#pragma warning restore 0169

		IntPtr id_readTUSN;
		/// <summary>
		/// No arguments and a string result. The returned local reference is released by GetString
		/// through TransferLocalRef after it copies the text.
		/// </summary>
		public string ReadTUSN ()
		{
			if (id_readTUSN == IntPtr.Zero)
				id_readTUSN = JNIEnv.GetMethodID (class_ref, "readTUSN", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_readTUSN), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls to reboot.
		/// </summary>
		static Delegate cb_reboot;
#pragma warning disable 0169
		static Delegate GetRebootHandler ()
		{
			if (cb_reboot == null)
				cb_reboot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reboot);
			return cb_reboot;
		}

		static void n_Reboot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reboot ();
		}
#pragma warning restore 0169

		IntPtr id_reboot;
		/// <summary>
		/// No arguments and no result, so CallVoidMethod is called without an argument array.
		/// </summary>
		public void Reboot ()
		{
			if (id_reboot == IntPtr.Zero)
				id_reboot = JNIEnv.GetMethodID (class_ref, "reboot", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_reboot);
		}

		/// <summary>
		/// Delegate cache for Java calls to resetStatusBar.
		/// </summary>
		static Delegate cb_resetStatusBar;
#pragma warning disable 0169
		static Delegate GetResetStatusBarHandler ()
		{
			if (cb_resetStatusBar == null)
				cb_resetStatusBar = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetStatusBar);
			return cb_resetStatusBar;
		}

		static void n_ResetStatusBar (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetStatusBar ();
		}
#pragma warning restore 0169

		IntPtr id_resetStatusBar;
		/// <summary>
		/// No-argument void call; any effect on the status bar flags happens on the Java side.
		/// </summary>
		public void ResetStatusBar ()
		{
			if (id_resetStatusBar == IntPtr.Zero)
				id_resetStatusBar = JNIEnv.GetMethodID (class_ref, "resetStatusBar", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_resetStatusBar);
		}

		/// <summary>
		/// Delegate cache for Java calls to setSettingsNeedPassword.
		/// </summary>
		static Delegate cb_setSettingsNeedPassword_Z;
#pragma warning disable 0169
		static Delegate GetSetSettingsNeedPassword_ZHandler ()
		{
			if (cb_setSettingsNeedPassword_Z == null)
				cb_setSettingsNeedPassword_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSettingsNeedPassword_Z);
			return cb_setSettingsNeedPassword_Z;
		}

		static void n_SetSettingsNeedPassword_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSettingsNeedPassword (p0);
		}
#pragma warning restore 0169

		IntPtr id_setSettingsNeedPassword_Z;
		/// <summary>
		/// Passes a single boolean. There is no getter bound for this setting, so it cannot be read
		/// back through this class.
		/// </summary>
		public unsafe void SetSettingsNeedPassword (bool p0)
		{
			if (id_setSettingsNeedPassword_Z == IntPtr.Zero)
				id_setSettingsNeedPassword_Z = JNIEnv.GetMethodID (class_ref, "setSettingsNeedPassword", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setSettingsNeedPassword_Z, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to showNavigationBar.
		/// </summary>
		static Delegate cb_showNavigationBar_Z;
#pragma warning disable 0169
		static Delegate GetShowNavigationBar_ZHandler ()
		{
			if (cb_showNavigationBar_Z == null)
				cb_showNavigationBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowNavigationBar_Z);
			return cb_showNavigationBar_Z;
		}

		static void n_ShowNavigationBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowNavigationBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_showNavigationBar_Z;
		/// <summary>
		/// Sets the state that IsNavigationBarVisible reads, passing one boolean slot.
		/// </summary>
		public unsafe void ShowNavigationBar (bool p0)
		{
			if (id_showNavigationBar_Z == IntPtr.Zero)
				id_showNavigationBar_Z = JNIEnv.GetMethodID (class_ref, "showNavigationBar", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_showNavigationBar_Z, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to showStatusBar.
		/// </summary>
		static Delegate cb_showStatusBar_Z;
#pragma warning disable 0169
		static Delegate GetShowStatusBar_ZHandler ()
		{
			if (cb_showStatusBar_Z == null)
				cb_showStatusBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowStatusBar_Z);
			return cb_showStatusBar_Z;
		}

		static void n_ShowStatusBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowStatusBar (p0);
		}
#pragma warning restore 0169

		IntPtr id_showStatusBar_Z;
		/// <summary>
		/// Sets the state that IsStatusBarVisible reads, with its own method ID.
		/// </summary>
		public unsafe void ShowStatusBar (bool p0)
		{
			if (id_showStatusBar_Z == IntPtr.Zero)
				id_showStatusBar_Z = JNIEnv.GetMethodID (class_ref, "showStatusBar", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_showStatusBar_Z, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to shutdown.
		/// </summary>
		static Delegate cb_shutdown;
#pragma warning disable 0169
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
			return cb_shutdown;
		}

		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Shutdown ();
		}
#pragma warning restore 0169

		IntPtr id_shutdown;
		/// <summary>
		/// No-argument void call. The ID is looked up on first use, like every other member.
		/// </summary>
		public void Shutdown ()
		{
			if (id_shutdown == IntPtr.Zero)
				id_shutdown = JNIEnv.GetMethodID (class_ref, "shutdown", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_shutdown);
		}

		/// <summary>
		/// Delegate cache for Java calls to switchSimCard, which takes an int and returns a
		/// boolean.
		/// </summary>
		static Delegate cb_switchSimCard_I;
#pragma warning disable 0169
		static Delegate GetSwitchSimCard_IHandler ()
		{
			if (cb_switchSimCard_I == null)
				cb_switchSimCard_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SwitchSimCard_I);
			return cb_switchSimCard_I;
		}

		static bool n_SwitchSimCard_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SwitchSimCard (p0);
		}
#pragma warning restore 0169

		IntPtr id_switchSimCard_I;
		/// <summary>
		/// A signature of "(I)Z" means one int in and a boolean out. For example, SwitchSimCard(1)
		/// passes 1 in the only slot and returns Java's boolean unchanged; the range of valid
		/// numbers is set by the Java implementation.
		/// </summary>
		public unsafe bool SwitchSimCard (int p0)
		{
			if (id_switchSimCard_I == IntPtr.Zero)
				id_switchSimCard_I = JNIEnv.GetMethodID (class_ref, "switchSimCard", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod  (Handle, id_switchSimCard_I, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to switchTouchMode, which takes an enum.
		/// </summary>
		static Delegate cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_;
#pragma warning disable 0169
		static Delegate GetSwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_Handler ()
		{
			if (cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ == null)
				cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_);
			return cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_;
		}

		static void n_SwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ETouchMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SwitchTouchMode (p0);
		}
#pragma warning restore 0169

		IntPtr id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_;
		/// <summary>
		/// The ETouchMode object's handle fills the only slot. No local reference is created, so
		/// the call needs no cleanup.
		/// </summary>
		public unsafe void SwitchTouchMode (global::Com.Jalrera.Dal.Entity.ETouchMode p0)
		{
			if (id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ == IntPtr.Zero)
				id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_ = JNIEnv.GetMethodID (class_ref, "switchTouchMode", "(Lcom/jalrera/dal/entity/ETouchMode;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to uninstallApp.
		/// </summary>
		static Delegate cb_uninstallApp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUninstallApp_Ljava_lang_String_Handler ()
		{
			if (cb_uninstallApp_Ljava_lang_String_ == null)
				cb_uninstallApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_UninstallApp_Ljava_lang_String_);
			return cb_uninstallApp_Ljava_lang_String_;
		}

		static int n_UninstallApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.UninstallApp (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_uninstallApp_Ljava_lang_String_;
		/// <summary>
		/// Same shape as InstallApp: the string's local reference is deleted after the call, and
		/// the int result is returned unchanged.
		/// </summary>
		public unsafe int UninstallApp (string p0)
		{
			if (id_uninstallApp_Ljava_lang_String_ == IntPtr.Zero)
				id_uninstallApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uninstallApp", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_uninstallApp_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls to updateFirmware.
		/// </summary>
		static Delegate cb_updateFirmware_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateFirmware_Ljava_lang_String_Handler ()
		{
			if (cb_updateFirmware_Ljava_lang_String_ == null)
				cb_updateFirmware_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_UpdateFirmware_Ljava_lang_String_);
			return cb_updateFirmware_Ljava_lang_String_;
		}

		static int n_UpdateFirmware_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.UpdateFirmware (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_updateFirmware_Ljava_lang_String_;
		/// <summary>
		/// One string in, int out. The local reference is freed only after the Java call has
		/// finished with it.
		/// </summary>
		public unsafe int UpdateFirmware (string p0)
		{
			if (id_updateFirmware_Ljava_lang_String_ == IntPtr.Zero)
				id_updateFirmware_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateFirmware", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_updateFirmware_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for Java calls to writeCSN.
		/// </summary>
		static Delegate cb_writeCSN_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWriteCSN_Ljava_lang_String_Handler ()
		{
			if (cb_writeCSN_Ljava_lang_String_ == null)
				cb_writeCSN_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteCSN_Ljava_lang_String_);
			return cb_writeCSN_Ljava_lang_String_;
		}

		static void n_WriteCSN_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISys __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteCSN (p0);
		}
#pragma warning restore 0169

		IntPtr id_writeCSN_Ljava_lang_String_;
		/// <summary>
		/// Void call with one string. The string's local reference is deleted after the call, and
		/// there is no matching read method in this interface.
		/// </summary>
		public unsafe void WriteCSN (string p0)
		{
			if (id_writeCSN_Ljava_lang_String_ == IntPtr.Zero)
				id_writeCSN_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeCSN", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_writeCSN_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
