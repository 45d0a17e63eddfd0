/*
 * Binds a Java interface for something that can be enabled, disabled and asked for that state,
 * plus the invoker that lets managed code call a Java object implementing it. The invoker's
 * constructor validates the object and holds a global reference to its class, and each member
 * resolves its JNI method ID on first use and keeps it per instance. Static n_ callbacks let Java
 * call a managed implementation of IsEnabled, Disable and Enable.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']"
	[Register ("com/jalrera/dal/IChannel", "", "Com.Jalrera.Dal.IChannelInvoker")]
	public interface IChannel : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		/// <summary>
		/// Read-only: only the Java getter isEnabled is bound.
		/// </summary>
		bool IsEnabled {
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler:Com.Jalrera.Dal.IChannelInvoker, ConvertShop")] get;
		}

		[Register ("disable", "()V", "GetDisableHandler:Com.Jalrera.Dal.IChannelInvoker, ConvertShop")]
		void Disable ();

		[Register ("enable", "()V", "GetEnableHandler:Com.Jalrera.Dal.IChannelInvoker, ConvertShop")]
		void Enable ();

	}

	[global::Android.Runtime.Register ("com/jalrera/dal/IChannel", DoNotGenerateAcw=true)]
	internal class IChannelInvoker : global::Java.Lang.Object, IChannel {
		/// <summary>
		/// Interface class, read only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalrera/dal/IChannel");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IChannelInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's class; method IDs are looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static IChannel GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IChannel> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException with the Java class name when the object does not
			// implement the interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IChannel"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChannelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the local class reference to a global one so cached method lookups stay
			// valid, then frees the local one.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Java-to-managed path: reads IsEnabled on the managed implementation.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IChannel __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabled;
		}
#pragma warning restore 0169
		IntPtr id_isEnabled;
		public unsafe bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler:Com.Jalrera.Dal.IChannelInvoker, ConvertShop")]
			get {
				// Resolves isEnabled on first read and reuses the ID afterwards.
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_isEnabled);
				return __ret;
			}
		}

		static Delegate cb_disable;
#pragma warning disable 0169
		static Delegate GetDisableHandler ()
		{
			if (cb_disable == null)
				cb_disable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disable);
			return cb_disable;
		}

		/// <summary>
		/// Java-to-managed path: runs Disable on the managed implementation.
		/// </summary>
		static void n_Disable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IChannel __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disable ();
		}
#pragma warning restore 0169

		IntPtr id_disable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='disable' and count(parameter)=0]"
		[Register ("disable", "()V", "GetDisableHandler:Com.Jalrera.Dal.IChannelInvoker, ConvertShop")]
		public unsafe void Disable ()
		{
			// Resolves disable on first call, then invokes it with no arguments.
			if (id_disable == IntPtr.Zero)
				id_disable = JNIEnv.GetMethodID (class_ref, "disable", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_disable);
		}

		static Delegate cb_enable;
#pragma warning disable 0169
		static Delegate GetEnableHandler ()
		{
			if (cb_enable == null)
				cb_enable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Enable);
			return cb_enable;
		}

		/// <summary>
		/// Java-to-managed path: runs Enable on the managed implementation.
		/// </summary>
		static void n_Enable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IChannel __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enable ();
		}
#pragma warning restore 0169

		IntPtr id_enable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IChannel']/method[@name='enable' and count(parameter)=0]"
		[Register ("enable", "()V", "GetEnableHandler:Com.Jalrera.Dal.IChannelInvoker, ConvertShop")]
		public unsafe void Enable ()
		{
			// Resolves enable on first call, then invokes it with no arguments.
			if (id_enable == IntPtr.Zero)
				id_enable = JNIEnv.GetMethodID (class_ref, "enable", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_enable);
		}

	}
}
