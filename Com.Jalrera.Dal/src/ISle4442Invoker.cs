/*
 * Wraps a Java object implementing com/jalrera/dal/ISle4442 so managed code can call its nine
 * sle4442 methods through JNI, and routes calls from Java back to a managed ISle4442 through the
 * static n_ methods. The setup mirrors ISignPadInvoker: the constructor validates the handle
 * against the interface and holds a global reference to the object's runtime class. Each method ID
 * is looked up on that class at its first call and then cached. Byte arrays cross the boundary by
 * copying: results come back as fresh managed arrays, and array arguments are copied in before a
 * call and copied back after it, so each side sees changes the other made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Invoker that wraps a Java object implementing com.jalrera.dal.ISle4442 so managed code can call
	/// its card methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/ISle4442", DoNotGenerateAcw=true)]
	internal class ISle4442Invoker : global::Java.Lang.Object, ISle4442 {
		/// <summary>
		/// Keyed on the interface name; java_class_ref resolves to the interface class and is used
		/// only by Validate.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/ISle4442", typeof (ISle4442Invoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the object's concrete class, created in the constructor and released
		/// by Dispose; all method ID lookups use it.
		/// </summary>
		private nint class_ref;

		public static ISle4442 GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISle4442> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor runs, so a wrong-typed handle throws
		/// InvalidCastException with its real class name instead of producing a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ISle4442"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion lets a repeated Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISle4442Invoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is valid only in the current JNI frame, so a global copy
			// is kept and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each ID is zero until its method's first call and is then cached for later calls on this
		/// instance.
		/// </summary>
		IntPtr id_sle4442Close_I;
		IntPtr id_sle4442Open_I;
		IntPtr id_sle4442ReadMMem_III;
		IntPtr id_sle4442ReadProMMem_I;
		IntPtr id_sle4442Reset_I;
		IntPtr id_sle4442UpdateSc_IarrayB;
		IntPtr id_sle4442VerifySc_IarrayB;
		IntPtr id_sle4442WriteMMem_IIIarrayB;
		IntPtr id_sle4442WriteProMMem_IIIarrayB;
		/// <summary>
		/// Sle4442Close and Sle4442Open pass one int and return nothing, so no arrays are created
		/// or freed.
		/// </summary>
		public unsafe void Sle4442Close (int p0)
		{
			if (id_sle4442Close_I == IntPtr.Zero)
				id_sle4442Close_I = JNIEnv.GetMethodID (class_ref, "sle4442Close", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_sle4442Close_I, __args);
		}
		/// <summary>
		/// One delegate per method is built on first request and held in a static field, so it
		/// stays reachable while Java can call it.
		/// </summary>
		static Delegate cb_sle4442Close_I;
		static Delegate GetSle4442Close_IHandler ()
		{
			if (cb_sle4442Close_I == null)
				cb_sle4442Close_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Sle4442Close_I);
			return cb_sle4442Close_I;
		}
		static void n_Sle4442Close_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer is used because the Java this reference belongs to the caller.
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Sle4442Close (p0);
		}
		public unsafe void Sle4442Open (int p0)
		{
			if (id_sle4442Open_I == IntPtr.Zero)
				id_sle4442Open_I = JNIEnv.GetMethodID (class_ref, "sle4442Open", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_sle4442Open_I, __args);
		}
		static Delegate cb_sle4442Open_I;
		static Delegate GetSle4442Open_IHandler ()
		{
			if (cb_sle4442Open_I == null)
				cb_sle4442Open_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Sle4442Open_I);
			return cb_sle4442Open_I;
		}
		static void n_Sle4442Open_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Sle4442Open (p0);
		}
		public unsafe byte[] Sle4442ReadMMem (int p0, int p1, int p2)
		{
			if (id_sle4442ReadMMem_III == IntPtr.Zero)
				id_sle4442ReadMMem_III = JNIEnv.GetMethodID (class_ref, "sle4442ReadMMem", "(III)[B");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The Java result is a local reference; TransferLocalRef lets GetArray take it over,
			// copy its bytes into a new managed byte[] and free it, so the caller gets a plain
			// managed array.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_sle4442ReadMMem_III, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		static Delegate cb_sle4442ReadMMem_III;
		static Delegate GetSle4442ReadMMem_IIIHandler ()
		{
			if (cb_sle4442ReadMMem_III == null)
				cb_sle4442ReadMMem_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr>) n_Sle4442ReadMMem_III);
			return cb_sle4442ReadMMem_III;
		}
		static IntPtr n_Sle4442ReadMMem_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java byte array, and that reference is
			// returned to the Java caller.
			return JNIEnv.NewArray (__this.Sle4442ReadMMem (p0, p1, p2));
		}
		public unsafe byte[] Sle4442ReadProMMem (int p0)
		{
			if (id_sle4442ReadProMMem_I == IntPtr.Zero)
				id_sle4442ReadProMMem_I = JNIEnv.GetMethodID (class_ref, "sle4442ReadProMMem", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same conversion as Sle4442ReadMMem, with one int argument and the (I)[B signature.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_sle4442ReadProMMem_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		static Delegate cb_sle4442ReadProMMem_I;
		static Delegate GetSle4442ReadProMMem_IHandler ()
		{
			if (cb_sle4442ReadProMMem_I == null)
				cb_sle4442ReadProMMem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Sle4442ReadProMMem_I);
			return cb_sle4442ReadProMMem_I;
		}
		static IntPtr n_Sle4442ReadProMMem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Sle4442ReadProMMem (p0));
		}
		public unsafe byte[] Sle4442Reset (int p0)
		{
			if (id_sle4442Reset_I == IntPtr.Zero)
				id_sle4442Reset_I = JNIEnv.GetMethodID (class_ref, "sle4442Reset", "(I)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Sle4442Reset returns its bytes through the same (I)[B path, copied into a new
			// managed array.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_sle4442Reset_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		static Delegate cb_sle4442Reset_I;
		static Delegate GetSle4442Reset_IHandler ()
		{
			if (cb_sle4442Reset_I == null)
				cb_sle4442Reset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Sle4442Reset_I);
			return cb_sle4442Reset_I;
		}
		static IntPtr n_Sle4442Reset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Sle4442Reset (p0));
		}
		public unsafe void Sle4442UpdateSc (int p0, byte[] p1)
		{
			if (id_sle4442UpdateSc_IarrayB == IntPtr.Zero)
				id_sle4442UpdateSc_IarrayB = JNIEnv.GetMethodID (class_ref, "sle4442UpdateSc", "(I[B)V");
			// p1 is copied into a new Java array before the call, so the Java method works on a
			// copy rather than on the managed buffer itself.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_sle4442UpdateSc_IarrayB, __args);
			// After the call, the Java array is copied back into p1, so any bytes the Java side
			// changed are visible to the caller; the copy-back and the local reference deletion
			// happen only when p1 is not null.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		static Delegate cb_sle4442UpdateSc_IarrayB;
		static Delegate GetSle4442UpdateSc_IarrayBHandler ()
		{
			if (cb_sle4442UpdateSc_IarrayB == null)
				cb_sle4442UpdateSc_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_Sle4442UpdateSc_IarrayB);
			return cb_sle4442UpdateSc_IarrayB;
		}
		static void n_Sle4442UpdateSc_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed byte[] without taking ownership of its
			// reference, which stays with the Java caller.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Sle4442UpdateSc (p0, p1);
			// Writes the managed array back into the Java one after the call, so changes made by
			// the managed implementation reach the Java caller; this is skipped when p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
		public unsafe void Sle4442VerifySc (int p0, byte[] p1)
		{
			if (id_sle4442VerifySc_IarrayB == IntPtr.Zero)
				id_sle4442VerifySc_IarrayB = JNIEnv.GetMethodID (class_ref, "sle4442VerifySc", "(I[B)V");
			// Uses the same copy-in, call, copy-back pattern as Sle4442UpdateSc, for the
			// sle4442VerifySc signature (I[B)V.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_sle4442VerifySc_IarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		static Delegate cb_sle4442VerifySc_IarrayB;
		static Delegate GetSle4442VerifySc_IarrayBHandler ()
		{
			if (cb_sle4442VerifySc_IarrayB == null)
				cb_sle4442VerifySc_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_Sle4442VerifySc_IarrayB);
			return cb_sle4442VerifySc_IarrayB;
		}
		static void n_Sle4442VerifySc_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Sle4442VerifySc (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
		public unsafe void Sle4442WriteMMem (int p0, int p1, int p2, byte[] p3)
		{
			if (id_sle4442WriteMMem_IIIarrayB == IntPtr.Zero)
				id_sle4442WriteMMem_IIIarrayB = JNIEnv.GetMethodID (class_ref, "sle4442WriteMMem", "(III[B)V");
			// The byte array is the fourth argument; the three ints come first, matching (III[B)V.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_sle4442WriteMMem_IIIarrayB, __args);
			// The copy-back into p3 and the release of the Java array happen only for a non-null
			// p3.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
		static Delegate cb_sle4442WriteMMem_IIIarrayB;
		static Delegate GetSle4442WriteMMem_IIIarrayBHandler ()
		{
			if (cb_sle4442WriteMMem_IIIarrayB == null)
				cb_sle4442WriteMMem_IIIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, IntPtr>) n_Sle4442WriteMMem_IIIarrayB);
			return cb_sle4442WriteMMem_IIIarrayB;
		}
		static void n_Sle4442WriteMMem_IIIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Makes the same borrowed copy of the Java array as n_Sle4442UpdateSc, with the array
			// as the fourth parameter.
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Sle4442WriteMMem (p0, p1, p2, p3);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
		public unsafe void Sle4442WriteProMMem (int p0, int p1, int p2, byte[] p3)
		{
			if (id_sle4442WriteProMMem_IIIarrayB == IntPtr.Zero)
				id_sle4442WriteProMMem_IIIarrayB = JNIEnv.GetMethodID (class_ref, "sle4442WriteProMMem", "(III[B)V");
			// Sle4442WriteProMMem shares the signature and array handling of Sle4442WriteMMem;
			// only the Java method name differs.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_sle4442WriteProMMem_IIIarrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
		static Delegate cb_sle4442WriteProMMem_IIIarrayB;
		static Delegate GetSle4442WriteProMMem_IIIarrayBHandler ()
		{
			if (cb_sle4442WriteProMMem_IIIarrayB == null)
				cb_sle4442WriteProMMem_IIIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, IntPtr>) n_Sle4442WriteProMMem_IIIarrayB);
			return cb_sle4442WriteProMMem_IIIarrayB;
		}
		static void n_Sle4442WriteProMMem_IIIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.ISle4442 __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISle4442> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Sle4442WriteProMMem (p0, p1, p2, p3);
			// As in the other array callbacks, the managed array is copied back to the Java one
			// only when it is not null.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
	}
}
