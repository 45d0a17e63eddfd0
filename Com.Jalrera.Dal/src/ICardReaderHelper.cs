/*
 * Declares the managed form of a Java interface with three operations: polling with a reader type
 * and an int that returns a PollingResult, a deprecated pause switch, and stopping the polling.
 * ICardReaderHelperInvoker is the wrapper used when a Java object implementing the interface
 * reaches managed code: its constructor checks the object's type and keeps a global reference to
 * its class, and each method looks up its JNI method ID on first call and caches it. The static n_
 * callbacks run the other way, letting Java call a managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']"
	[Register ("com/jalrera/dal/ICardReaderHelper", "", "Com.Jalrera.Dal.ICardReaderHelperInvoker")]
	public interface ICardReaderHelper : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		/// <summary>
		/// The third Register argument names the handler method plus the type and assembly that
		/// hold it, which connect a managed implementation to Java.
		/// </summary>
		[Register ("polling", "(Lcom/jalrera/dal/entity/EReaderType;I)Lcom/jalrera/dal/entity/PollingResult;", "GetPolling_Lcom_jalrera_dal_entity_EReaderType_IHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.PollingResult Polling (global::Com.Jalrera.Dal.Entity.EReaderType p0, int p1);

		[global::System.Obsolete ("deprecated")]
		[Register ("setIsPause", "(Z)V", "GetSetIsPause_ZHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ConvertShop")]
		void SetIsPause (bool p0);

		[Register ("stopPolling", "()V", "GetStopPollingHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ConvertShop")]
		void StopPolling ();

	}

	[global::Android.Runtime.Register ("com/jalrera/dal/ICardReaderHelper", DoNotGenerateAcw=true)]
	internal class ICardReaderHelperInvoker : global::Java.Lang.Object, ICardReaderHelper {
		/// <summary>
		/// Interface class, looked up when the invoker type is first used and read only by
		/// Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalrera/dal/ICardReaderHelper");

		/// <summary>
		/// Returns the runtime class of the wrapped object captured in the constructor, not the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICardReaderHelperInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's class; method IDs are resolved against it and
		/// Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a Java handle, creating one if needed.
		/// </summary>
		public static ICardReaderHelper GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICardReaderHelper> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so an object of the wrong type
			// raises InvalidCastException with its Java class name instead of failing later on a
			// method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ICardReaderHelper"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference and zeroes the field so a second Dispose does not
			// delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICardReaderHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference; it is promoted to a global one so it stays
			// valid beyond this call, then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_polling_Lcom_jalrera_dal_entity_EReaderType_I;
#pragma warning disable 0169
		static Delegate GetPolling_Lcom_jalrera_dal_entity_EReaderType_IHandler ()
		{
			if (cb_polling_Lcom_jalrera_dal_entity_EReaderType_I == null)
				cb_polling_Lcom_jalrera_dal_entity_EReaderType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Polling_Lcom_jalrera_dal_entity_EReaderType_I);
			return cb_polling_Lcom_jalrera_dal_entity_EReaderType_I;
		}

		/// <summary>
		/// Java-to-managed path: wraps the receiver and the EReaderType without owning their
		/// references, calls Polling and returns the result as a new local reference.
		/// </summary>
		static IntPtr n_Polling_Lcom_jalrera_dal_entity_EReaderType_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalrera.Dal.ICardReaderHelper __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICardReaderHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EReaderType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Polling (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr m_Polling_Lcom_jalrera_dal_entity_EReaderType_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='polling' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.EReaderType'] and parameter[2][@type='int']]"
		[Register ("polling", "(Lcom/jalrera/dal/entity/EReaderType;I)Lcom/jalrera/dal/entity/PollingResult;", "GetPolling_Lcom_jalrera_dal_entity_EReaderType_IHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ConvertShop")]
		public unsafe global::Com.Jalrera.Dal.Entity.PollingResult Polling (global::Com.Jalrera.Dal.Entity.EReaderType p0, int p1)
		{
			// Zero until the first call, then reused; the ID is kept per instance because
			// class_ref is per instance.
			if (m_Polling_Lcom_jalrera_dal_entity_EReaderType_I == IntPtr.Zero)
				m_Polling_Lcom_jalrera_dal_entity_EReaderType_I = JNIEnv.GetMethodID (class_ref, "polling", "(Lcom/jalrera/dal/entity/EReaderType;I)Lcom/jalrera/dal/entity/PollingResult;");
			JValue* __args = stackalloc JValue [2];
			// p0 is passed as an object reference and p1 as a Java int.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The managed PollingResult takes over the local reference returned by the call.
			global::Com.Jalrera.Dal.Entity.PollingResult __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (JNIEnv.CallObjectMethod  (Handle, m_Polling_Lcom_jalrera_dal_entity_EReaderType_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_setIsPause_Z;
#pragma warning disable 0169
		static Delegate GetSetIsPause_ZHandler ()
		{
			if (cb_setIsPause_Z == null)
				cb_setIsPause_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsPause_Z);
			return cb_setIsPause_Z;
		}

		static void n_SetIsPause_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.ICardReaderHelper __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICardReaderHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIsPause (p0);
		}
#pragma warning restore 0169

		IntPtr id_setIsPause_Z;
		[global::System.Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='setIsPause' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsPause", "(Z)V", "GetSetIsPause_ZHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ConvertShop")]
		public unsafe void SetIsPause (bool p0)
		{
			// Same lazy method ID lookup as Polling.
			if (id_setIsPause_Z == IntPtr.Zero)
				id_setIsPause_Z = JNIEnv.GetMethodID (class_ref, "setIsPause", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setIsPause_Z, __args);
		}

		static Delegate cb_stopPolling;
#pragma warning disable 0169
		static Delegate GetStopPollingHandler ()
		{
			if (cb_stopPolling == null)
				cb_stopPolling = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopPolling);
			return cb_stopPolling;
		}

		static void n_StopPolling (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ICardReaderHelper __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICardReaderHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopPolling ();
		}
#pragma warning restore 0169

		IntPtr id_stopPolling;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICardReaderHelper']/method[@name='stopPolling' and count(parameter)=0]"
		[Register ("stopPolling", "()V", "GetStopPollingHandler:Com.Jalrera.Dal.ICardReaderHelperInvoker, ConvertShop")]
		public unsafe void StopPolling ()
		{
			// Same lazy method ID lookup; stopPolling takes no arguments, so none are built.
			if (id_stopPolling == IntPtr.Zero)
				id_stopPolling = JNIEnv.GetMethodID (class_ref, "stopPolling", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_stopPolling);
		}

	}
}
