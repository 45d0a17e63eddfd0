/*
 * Lets managed code use a Java object that implements the card interface. Each public method
 * forwards its call through JNI to the Java method of the same name. Each static n_ method goes
 * the other way and hands a call from Java to the managed implementation. Java method IDs are
 * looked up against the object's runtime class on first use and then cached per instance. Byte
 * arrays are copied across the boundary in both directions, so in-place changes made on either
 * side reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Memorycard {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is generated for this type, and it binds
	/// to the existing Java interface named here; the string must match the JNI name used in
	/// _members below.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/jalrera/dal/memorycard/ICardAT88SC102", DoNotGenerateAcw=true)]
	internal class ICardAT88SC102Invoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102 {
		/// <summary>
		/// Global reference to the Java runtime class of the wrapped instance, which may be a
		/// concrete class rather than the interface. It is set in the constructor and released in
		/// Dispose, and every GetMethodID call resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, taken from _members; Validate uses it to check
		/// instance-of before any wrapper exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the shared peer-member table so lookups resolve against the
		/// interface's JNI name.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's own runtime class rather than the interface class, so the base type
		/// resolves members against the concrete Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Always typeof(ICardAT88SC102Invoker), because _members was built with that type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}



		/// <summary>
		/// Hides the base GetObject so callers get the interface type; it returns an existing
		/// managed peer for the handle or wraps it, following the given ownership transfer.
		/// </summary>
		public static new global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? GetObject (IntPtr handle, JniHandleOwnership transfer) => 
			global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (handle, transfer);

		/// <summary>
		/// Runs inside the constructor's base-call argument, so a wrong handle is rejected before
		/// the base class takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Uses the Java instance-of check, so any class implementing the interface passes, and
			// a handle of an unrelated class raises InvalidCastException naming both class names.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.memorycard.ICardAT88SC102"));
			return handle;
		}



		/// <summary>
		/// Order matters here: the class reference is released before base.Dispose tears down the
		/// instance handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below means a second Dispose call never
			// deletes the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, so by the time the body executes, Handle is known to implement the
		/// interface.
		/// </summary>
		public ICardAT88SC102Invoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref be used in later calls from any
			// thread until Dispose.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists; deleting it
			// keeps the local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of blockErWrite. It is created on first
		/// request and reused after that, and the same pattern holds for every cb_ field below.
		/// </summary>
		static Delegate? cb_blockErWrite_I;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_BlockErWrite_I with JNINativeWrapper.CreateDelegate, which adds the runtime's
		/// exception marshaling around the callback.
		/// </summary>
		static Delegate GetBlockErWrite_IHandler ()
		{
			if (cb_blockErWrite_I == null)
				cb_blockErWrite_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_BlockErWrite_I);
			return cb_blockErWrite_I;
		}

		/// <summary>
		/// Entry point when Java calls blockErWrite on an object whose implementation is managed;
		/// jnienv and native__this come straight from JNI.
		/// </summary>
		static void n_BlockErWrite_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller, so the lookup
			// neither takes nor frees the reference.
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BlockErWrite (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for blockErWrite on class_ref. It is zero until the first call, then cached
		/// for this instance only; the other id_ fields work the same way.
		/// </summary>
		IntPtr id_blockErWrite_I;
		/// <summary>
		/// Passes p0 as a Java int. The signature "(I)V" means one int argument and a void return.
		/// </summary>
		public unsafe void BlockErWrite (int p0)
		{
			if (id_blockErWrite_I == IntPtr.Zero)
				id_blockErWrite_I = JNIEnv.GetMethodID (class_ref, "blockErWrite", "(I)V");
			// The argument block is stack-allocated and only lives for this call, so the pointer
			// must not be kept past CallVoidMethod.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_blockErWrite_I, __args);
		}

		/// <summary>
		/// Callback delegate for eraseAZSL2, which takes an int and a byte array.
		/// </summary>
		static Delegate? cb_eraseAZSL2_IarrayB;
#pragma warning disable 0169
		static Delegate GetEraseAZSL2_IarrayBHandler ()
		{
			if (cb_eraseAZSL2_IarrayB == null)
				cb_eraseAZSL2_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_EraseAZSL2_IarrayB);
			return cb_eraseAZSL2_IarrayB;
		}

		/// <summary>
		/// Receives the byte array as a JNI reference and marshals it both ways around the managed
		/// call.
		/// </summary>
		static void n_EraseAZSL2_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed array; if Java passed null, p1 is null.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The null-forgiving operator adds no runtime check, so a null from Java reaches the
			// implementation as null.
			__this.EraseAZSL2 (p0, p1!);
			// Writes any changes the managed implementation made to p1 back into the Java array,
			// so the Java caller sees in-place edits.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_eraseAZSL2_IarrayB;
		/// <summary>
		/// Signature "(I[B)V" is an int followed by a byte array, with a void return.
		/// </summary>
		public unsafe void EraseAZSL2 (int p0, byte[] p1)
		{
			if (id_eraseAZSL2_IarrayB == IntPtr.Zero)
				id_eraseAZSL2_IarrayB = JNIEnv.GetMethodID (class_ref, "eraseAZSL2", "(I[B)V");
			// NewArray makes a fresh Java array holding a copy of p1, so Java never sees the
			// managed buffer directly.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The Java method works on the copy. For example, if it sets element 0 to 5, p1[0] is
			// still unchanged until the copy-back below.
			JNIEnv.CallVoidMethod  (Handle, id_eraseAZSL2_IarrayB, __args);
			if (p1 != null) {
				// Copies the Java array's contents back into p1, which is how Java-side writes
				// reach the managed caller.
				JNIEnv.CopyArray (native_p1, p1);
				// Frees the local reference made by NewArray once its contents have been copied
				// back.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate? cb_fusePGM_I;
#pragma warning disable 0169
		static Delegate GetFusePGM_IHandler ()
		{
			if (cb_fusePGM_I == null)
				cb_fusePGM_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_FusePGM_I);
			return cb_fusePGM_I;
		}

		/// <summary>
		/// Java-to-managed entry for fusePGM; the int passes through unchanged.
		/// </summary>
		static void n_FusePGM_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FusePGM (p0);
		}
#pragma warning restore 0169

		IntPtr id_fusePGM_I;
		/// <summary>
		/// Forwards to Java fusePGM using the cached "(I)V" method ID.
		/// </summary>
		public unsafe void FusePGM (int p0)
		{
			if (id_fusePGM_I == IntPtr.Zero)
				id_fusePGM_I = JNIEnv.GetMethodID (class_ref, "fusePGM", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_fusePGM_I, __args);
		}

		static Delegate? cb_powerOff;
#pragma warning disable 0169
		static Delegate GetPowerOffHandler ()
		{
			if (cb_powerOff == null)
				cb_powerOff = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PowerOff);
			return cb_powerOff;
		}

		/// <summary>
		/// Java-to-managed entry for powerOff, which has no arguments.
		/// </summary>
		static void n_PowerOff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerOff ();
		}
#pragma warning restore 0169

		IntPtr id_powerOff;
		/// <summary>
		/// With no arguments, the call uses the CallVoidMethod overload that takes no argument
		/// block.
		/// </summary>
		public unsafe void PowerOff ()
		{
			if (id_powerOff == IntPtr.Zero)
				id_powerOff = JNIEnv.GetMethodID (class_ref, "powerOff", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_powerOff);
		}

		static Delegate? cb_powerOn;
#pragma warning disable 0169
		static Delegate GetPowerOnHandler ()
		{
			if (cb_powerOn == null)
				cb_powerOn = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PowerOn);
			return cb_powerOn;
		}

		/// <summary>
		/// Java-to-managed entry for powerOn.
		/// </summary>
		static void n_PowerOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerOn ();
		}
#pragma warning restore 0169

		IntPtr id_powerOn;
		/// <summary>
		/// Forwards to Java powerOn with signature "()V".
		/// </summary>
		public unsafe void PowerOn ()
		{
			if (id_powerOn == IntPtr.Zero)
				id_powerOn = JNIEnv.GetMethodID (class_ref, "powerOn", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_powerOn);
		}

		static Delegate? cb_readString_II;
#pragma warning disable 0169
		static Delegate GetReadString_IIHandler ()
		{
			if (cb_readString_II == null)
				cb_readString_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_ReadString_II);
			return cb_readString_II;
		}

		/// <summary>
		/// Returns a JNI reference to a new Java array that holds the managed result, which Java
		/// then receives as the method's return value.
		/// </summary>
		static IntPtr n_ReadString_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the whole byte[] returned by the managed ReadString into a Java byte
			// array.
			return JNIEnv.NewArray (__this.ReadString (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_readString_II;
		/// <summary>
		/// Takes two Java ints and returns a byte array; the signature is "(II)[B".
		/// </summary>
		public unsafe byte[] ReadString (int p0, int p1)
		{
			if (id_readString_II == IntPtr.Zero)
				id_readString_II = JNIEnv.GetMethodID (class_ref, "readString", "(II)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to GetArray,
			// which copies the elements into a managed byte[] and releases the reference. The
			// null-forgiving operator adds no runtime check on the result.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_readString_II, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}

		static Delegate? cb_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		/// <summary>
		/// Java-to-managed entry for reset.
		/// </summary>
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
#pragma warning restore 0169

		IntPtr id_reset;
		/// <summary>
		/// Forwards to Java reset with no arguments.
		/// </summary>
		public unsafe void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_reset);
		}

		static Delegate? cb_updateSC_arrayB;
#pragma warning disable 0169
		static Delegate GetUpdateSC_arrayBHandler ()
		{
			if (cb_updateSC_arrayB == null)
				cb_updateSC_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateSC_arrayB);
			return cb_updateSC_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for updateSC. The array is copied in, passed on, and copied back,
		/// the same way as in n_EraseAZSL2_IarrayB.
		/// </summary>
		static void n_UpdateSC_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.UpdateSC (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_updateSC_arrayB;
		/// <summary>
		/// Signature "([B)V": one byte array, void return. The array round-trips, so Java writes
		/// become visible in p0.
		/// </summary>
		public unsafe void UpdateSC (byte[] p0)
		{
			if (id_updateSC_arrayB == IntPtr.Zero)
				id_updateSC_arrayB = JNIEnv.GetMethodID (class_ref, "updateSC", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_updateSC_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_verifySC_arrayB;
#pragma warning disable 0169
		static Delegate GetVerifySC_arrayBHandler ()
		{
			if (cb_verifySC_arrayB == null)
				cb_verifySC_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_VerifySC_arrayB);
			return cb_verifySC_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for verifySC, using the same array copy-in and copy-back steps.
		/// </summary>
		static void n_VerifySC_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.VerifySC (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_verifySC_arrayB;
		/// <summary>
		/// Sends p0 to Java verifySC as a copy and then copies the Java array back into p0.
		/// </summary>
		public unsafe void VerifySC (byte[] p0)
		{
			if (id_verifySC_arrayB == IntPtr.Zero)
				id_verifySC_arrayB = JNIEnv.GetMethodID (class_ref, "verifySC", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_verifySC_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_writeAZSL1_IIarrayB;
#pragma warning disable 0169
		static Delegate GetWriteAZSL1_IIarrayBHandler ()
		{
			if (cb_writeAZSL1_IIarrayB == null)
				cb_writeAZSL1_IIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_WriteAZSL1_IIarrayB);
			return cb_writeAZSL1_IIarrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeAZSL1; the two ints pass through and only p2 needs
		/// marshaling.
		/// </summary>
		static void n_WriteAZSL1_IIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteAZSL1 (p0, p1, p2!);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_writeAZSL1_IIarrayB;
		/// <summary>
		/// Signature "(II[B)V". Only the third argument is an object reference, so it is the only
		/// one created and freed here.
		/// </summary>
		public unsafe void WriteAZSL1 (int p0, int p1, byte[] p2)
		{
			if (id_writeAZSL1_IIarrayB == IntPtr.Zero)
				id_writeAZSL1_IIarrayB = JNIEnv.GetMethodID (class_ref, "writeAZSL1", "(II[B)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_writeAZSL1_IIarrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate? cb_writeAZSL2_IIarrayB;
#pragma warning disable 0169
		static Delegate GetWriteAZSL2_IIarrayBHandler ()
		{
			if (cb_writeAZSL2_IIarrayB == null)
				cb_writeAZSL2_IIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_WriteAZSL2_IIarrayB);
			return cb_writeAZSL2_IIarrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeAZSL2, shaped like n_WriteAZSL1_IIarrayB.
		/// </summary>
		static void n_WriteAZSL2_IIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteAZSL2 (p0, p1, p2!);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_writeAZSL2_IIarrayB;
		/// <summary>
		/// Same argument layout as WriteAZSL1, forwarded to Java writeAZSL2.
		/// </summary>
		public unsafe void WriteAZSL2 (int p0, int p1, byte[] p2)
		{
			if (id_writeAZSL2_IIarrayB == IntPtr.Zero)
				id_writeAZSL2_IIarrayB = JNIEnv.GetMethodID (class_ref, "writeAZSL2", "(II[B)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_writeAZSL2_IIarrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate? cb_writeCPZ_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteCPZ_arrayBHandler ()
		{
			if (cb_writeCPZ_arrayB == null)
				cb_writeCPZ_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteCPZ_arrayB);
			return cb_writeCPZ_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeCPZ with one byte array.
		/// </summary>
		static void n_WriteCPZ_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteCPZ (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_writeCPZ_arrayB;
		/// <summary>
		/// Sends p0 to Java writeCPZ and then copies the Java array back into p0.
		/// </summary>
		public unsafe void WriteCPZ (byte[] p0)
		{
			if (id_writeCPZ_arrayB == IntPtr.Zero)
				id_writeCPZ_arrayB = JNIEnv.GetMethodID (class_ref, "writeCPZ", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_writeCPZ_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_writeEC2_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteEC2_arrayBHandler ()
		{
			if (cb_writeEC2_arrayB == null)
				cb_writeEC2_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteEC2_arrayB);
			return cb_writeEC2_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeEC2 with one byte array.
		/// </summary>
		static void n_WriteEC2_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteEC2 (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_writeEC2_arrayB;
		/// <summary>
		/// Forwards to Java writeEC2, with the array round-tripped as in the other single-array
		/// methods.
		/// </summary>
		public unsafe void WriteEC2 (byte[] p0)
		{
			if (id_writeEC2_arrayB == IntPtr.Zero)
				id_writeEC2_arrayB = JNIEnv.GetMethodID (class_ref, "writeEC2", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_writeEC2_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_writeEZ1_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteEZ1_arrayBHandler ()
		{
			if (cb_writeEZ1_arrayB == null)
				cb_writeEZ1_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteEZ1_arrayB);
			return cb_writeEZ1_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeEZ1.
		/// </summary>
		static void n_WriteEZ1_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteEZ1 (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_writeEZ1_arrayB;
		/// <summary>
		/// Forwards to Java writeEZ1; p0 may be changed in place by the Java side.
		/// </summary>
		public unsafe void WriteEZ1 (byte[] p0)
		{
			if (id_writeEZ1_arrayB == IntPtr.Zero)
				id_writeEZ1_arrayB = JNIEnv.GetMethodID (class_ref, "writeEZ1", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_writeEZ1_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_writeEZ2_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteEZ2_arrayBHandler ()
		{
			if (cb_writeEZ2_arrayB == null)
				cb_writeEZ2_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteEZ2_arrayB);
			return cb_writeEZ2_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeEZ2.
		/// </summary>
		static void n_WriteEZ2_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteEZ2 (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_writeEZ2_arrayB;
		/// <summary>
		/// Forwards to Java writeEZ2 with the same copy-in and copy-back steps.
		/// </summary>
		public unsafe void WriteEZ2 (byte[] p0)
		{
			if (id_writeEZ2_arrayB == IntPtr.Zero)
				id_writeEZ2_arrayB = JNIEnv.GetMethodID (class_ref, "writeEZ2", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_writeEZ2_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_writeIZ_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteIZ_arrayBHandler ()
		{
			if (cb_writeIZ_arrayB == null)
				cb_writeIZ_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteIZ_arrayB);
			return cb_writeIZ_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeIZ.
		/// </summary>
		static void n_WriteIZ_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteIZ (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_writeIZ_arrayB;
		/// <summary>
		/// Forwards to Java writeIZ, copying the Java array back into p0 after the call.
		/// </summary>
		public unsafe void WriteIZ (byte[] p0)
		{
			if (id_writeIZ_arrayB == IntPtr.Zero)
				id_writeIZ_arrayB = JNIEnv.GetMethodID (class_ref, "writeIZ", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_writeIZ_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_writeMTZ_arrayB;
#pragma warning disable 0169
		static Delegate GetWriteMTZ_arrayBHandler ()
		{
			if (cb_writeMTZ_arrayB == null)
				cb_writeMTZ_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteMTZ_arrayB);
			return cb_writeMTZ_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for writeMTZ.
		/// </summary>
		static void n_WriteMTZ_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteMTZ (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_writeMTZ_arrayB;
		/// <summary>
		/// Forwards to Java writeMTZ; it is the last of the single-array methods.
		/// </summary>
		public unsafe void WriteMTZ (byte[] p0)
		{
			if (id_writeMTZ_arrayB == IntPtr.Zero)
				id_writeMTZ_arrayB = JNIEnv.GetMethodID (class_ref, "writeMTZ", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_writeMTZ_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setSlot_B;
#pragma warning disable 0169
		static Delegate GetSetSlot_BHandler ()
		{
			if (cb_setSlot_B == null)
				cb_setSlot_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetSlot_B);
			return cb_setSlot_B;
		}

		/// <summary>
		/// Java's byte is signed, so it arrives as sbyte and is passed on unchanged.
		/// </summary>
		static void n_SetSlot_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSlot (p0);
		}
#pragma warning restore 0169

		IntPtr id_setSlot_B;
		/// <summary>
		/// Takes sbyte because Java byte is signed 8-bit; for example, -1 here is byte -1 (bit
		/// pattern 0xFF) on the Java side.
		/// </summary>
		public unsafe void SetSlot (sbyte p0)
		{
			if (id_setSlot_B == IntPtr.Zero)
				id_setSlot_B = JNIEnv.GetMethodID (class_ref, "setSlot", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setSlot_B, __args);
		}

		/// <summary>
		/// Shared member table keyed by the interface's JNI name. It supplies JniPeerMembers,
		/// ThresholdType and java_class_ref, and a mismatch with the RegisterAttribute name would
		/// make Validate check against the wrong class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/memorycard/ICardAT88SC102", typeof (ICardAT88SC102Invoker));
	}
}
