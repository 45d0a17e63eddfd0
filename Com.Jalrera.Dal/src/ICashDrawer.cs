/*
 * Binds a Java interface with one method, open, returning an int, together with the invoker that
 * wraps Java objects implementing it. The invoker checks the object's type when constructed, keeps
 * a global reference to its class for method lookup, caches the method ID on first call and frees
 * the class reference on Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICashDrawer']"
	[Register ("com/jalrera/dal/ICashDrawer", "", "Com.Jalrera.Dal.ICashDrawerInvoker")]
	public interface ICashDrawer : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		[Register ("open", "()I", "GetOpenHandler:Com.Jalrera.Dal.ICashDrawerInvoker, ConvertShop")]
		int Open ();

	}

	[global::Android.Runtime.Register ("com/jalrera/dal/ICashDrawer", DoNotGenerateAcw=true)]
	internal class ICashDrawerInvoker : global::Java.Lang.Object, ICashDrawer {
		/// <summary>
		/// Used only by Validate, to reject handles that do not implement com.jalrera.dal.ICashDrawer.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalrera/dal/ICashDrawer");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICashDrawerInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, created in the constructor and deleted
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static ICashDrawer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICashDrawer> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the interface before the base
			// constructor stores it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ICashDrawer"));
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

		public ICashDrawerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is turned into a global one that outlives this call, then
			// freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Open);
			return cb_open;
		}

		/// <summary>
		/// Java-to-managed path: calls Open on the managed implementation and returns its int.
		/// </summary>
		static int n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ICashDrawer __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICashDrawer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Open ();
		}
#pragma warning restore 0169

		IntPtr id_open;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICashDrawer']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()I", "GetOpenHandler:Com.Jalrera.Dal.ICashDrawerInvoker, ConvertShop")]
		public unsafe int Open ()
		{
			// Looks up open's method ID once per wrapper, then calls it and returns the int
			// unchanged.
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()I");
			int __ret = JNIEnv.CallIntMethod  (Handle, id_open);
			return __ret;
		}

	}
}
