/*
 * Lets managed code call a Java object that implements com/jalrera/dal/IDeviceInfo through JNI,
 * and also forwards calls to a managed implementation. The constructor checks the handle's type,
 * then keeps a global reference to the object's runtime class. Each outgoing member looks up its
 * Java method ID against that class on first use and caches the ID per instance. Each member is
 * paired with a static n_ function, which finds the managed IDeviceInfo behind a Java handle and
 * forwards to it; a Get...Handler method builds and caches the delegate for that function. Dispose
 * releases the class reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']"
	[Register ("com/jalrera/dal/IDeviceInfo", DoNotGenerateAcw=true)]
	internal class IDeviceInfoInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IDeviceInfo {

		/// <summary>
		/// Shared JNI peer metadata for com/jalrera/dal/IDeviceInfo; the type name must match the Java
		/// interface exactly or lookups through it fail.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/jalrera/dal/IDeviceInfo", typeof (IDeviceInfoInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, not the interface. Every
		/// method-ID lookup below resolves against it, so it is set in the constructor and stays
		/// valid until Dispose zeroes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface class from _members. Validate uses it only for the instance-of check,
		/// which runs before any instance exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class held in class_ref, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IDeviceInfo GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDeviceInfo> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle whose object does not implement the
		/// interface throws InvalidCastException before the wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IDeviceInfo"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDeviceInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame. It is
			// promoted to a global reference so later calls can use it, and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Filled on the first handler request and reused for every later one.
		/// </summary>
		static Delegate cb_getModuleSupported;
		static Delegate GetGetModuleSupportedHandler ()
		{
			if (cb_getModuleSupported == null)
				cb_getModuleSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModuleSupported);
			return cb_getModuleSupported;
		}

		static IntPtr n_GetModuleSupported (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the Java caller, so this lookup must not
			// release it.
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed dictionary into a new local Java Map handle for the caller.
			return global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Com.Jalrera.Dal.DeviceInfoESupported>.ToLocalJniHandle (__this.ModuleSupported);
		}

		/// <summary>
		/// Zero until the first get; the lookup then runs once per instance.
		/// </summary>
		IntPtr id_getModuleSupported;
		public IDictionary<global::Java.Lang.Integer, global::Com.Jalrera.Dal.DeviceInfoESupported> ModuleSupported {
			get {
				if (id_getModuleSupported == IntPtr.Zero)
					id_getModuleSupported = JNIEnv.GetMethodID (class_ref, "getModuleSupported", "()Ljava/util/Map;");
				// TransferLocalRef hands the local reference returned by the call to the
				// dictionary wrapper.
				return global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Com.Jalrera.Dal.DeviceInfoESupported>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getModuleSupported), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPrinterStatus;
		static Delegate GetGetPrinterStatusHandler ()
		{
			if (cb_getPrinterStatus == null)
				cb_getPrinterStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPrinterStatus);
			return cb_getPrinterStatus;
		}

		static int n_GetPrinterStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrinterStatus;
		}

		IntPtr id_getPrinterStatus;
		/// <summary>
		/// Matches Java "()I": the Java int is returned unchanged.
		/// </summary>
		public int PrinterStatus {
			get {
				if (id_getPrinterStatus == IntPtr.Zero)
					id_getPrinterStatus = JNIEnv.GetMethodID (class_ref, "getPrinterStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPrinterStatus);
			}
		}

		static Delegate cb_getFailCount_I;
		static Delegate GetGetFailCount_IHandler ()
		{
			if (cb_getFailCount_I == null)
				cb_getFailCount_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetFailCount_I);
			return cb_getFailCount_I;
		}

		static long n_GetFailCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFailCount (p0);
		}

		IntPtr id_getFailCount_I;
		/// <summary>
		/// The int argument travels in a one-slot JValue array on the stack, and the Java long
		/// ("J") maps directly to a C# long.
		/// </summary>
		public unsafe long GetFailCount (int p0)
		{
			if (id_getFailCount_I == IntPtr.Zero)
				id_getFailCount_I = JNIEnv.GetMethodID (class_ref, "getFailCount", "(I)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallLongMethod  (Handle, id_getFailCount_I, __args);
		}

		static Delegate cb_getModuleSupported_I;
		static Delegate GetGetModuleSupported_IHandler ()
		{
			if (cb_getModuleSupported_I == null)
				cb_getModuleSupported_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetModuleSupported_I);
			return cb_getModuleSupported_I;
		}

		static IntPtr n_GetModuleSupported_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetModuleSupported (p0));
		}

		IntPtr id_getModuleSupported_I;
		/// <summary>
		/// Shares the Java name getModuleSupported with the ModuleSupported property, but the "(I)"
		/// signature selects the overload that takes an int and returns a single ESupported object.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.DeviceInfoESupported GetModuleSupported (int p0)
		{
			if (id_getModuleSupported_I == IntPtr.Zero)
				id_getModuleSupported_I = JNIEnv.GetMethodID (class_ref, "getModuleSupported", "(I)Lcom/jalrera/dal/IDeviceInfo$ESupported;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (JNIEnv.CallObjectMethod (Handle, id_getModuleSupported_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getUsageCount_I;
		static Delegate GetGetUsageCount_IHandler ()
		{
			if (cb_getUsageCount_I == null)
				cb_getUsageCount_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetUsageCount_I);
			return cb_getUsageCount_I;
		}

		static long n_GetUsageCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetUsageCount (p0);
		}

		IntPtr id_getUsageCount_I;
		/// <summary>
		/// Same call pattern as GetFailCount, aimed at getUsageCount "(I)J".
		/// </summary>
		public unsafe long GetUsageCount (int p0)
		{
			if (id_getUsageCount_I == IntPtr.Zero)
				id_getUsageCount_I = JNIEnv.GetMethodID (class_ref, "getUsageCount", "(I)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallLongMethod  (Handle, id_getUsageCount_I, __args);
		}

	}
}
