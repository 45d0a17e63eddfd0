/*
 * Lets managed code call a Java object that implements the card interface, and lets Java call back
 * into a managed implementation of that interface. Calls from managed code look up the JNI method
 * ID the first time and cache it. Each managed byte array is copied into a new Java array, the
 * method is called through JNI, and the possibly changed contents are copied back before the local
 * reference is deleted. Calls from Java go through the static n_ methods, whose delegates are
 * built once by the Get…Handler methods. These find the managed peer, run its method and copy
 * arrays back to Java. The constructor creates the shared class_ref that every method lookup
 * needs, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Jalrera.Dal.Memorycard {
	/// <summary>
	/// Managed wrapper for a Java object that implements com.jalrera.dal.memorycard.ICardAT88SC1608.
	/// Each interface call is forwarded through JNI to that object. The registered name must match
	/// the JNI type name in _members below.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/memorycard/ICardAT88SC1608", DoNotGenerateAcw=true)]
	internal class ICardAT88SC1608Invoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608 {

		/// <summary>
		/// Reads the class from the static _members descriptor, so it exists before any instance is
		/// built; Validate needs it because it runs before the constructor body sets class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the Java.Interop runtime the same static member table that java_class_ref and
		/// ThresholdType use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class of the wrapped object, taken from GetObjectClass rather than
		/// the interface class; after Dispose this is zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports this invoker type, since _members was built with typeof(ICardAT88SC1608Invoker).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class; every GetMethodID below
		/// resolves against it, so lookups find the methods of the implementing class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle, creating one if needed; transfer decides
		/// whether the caller's JNI reference is taken over. It hides the base static of the same
		/// name so the result is typed as the interface.
		/// </summary>
		public static new ICardAT88SC1608? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICardAT88SC1608> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, before any field is set. If the Java object does
		/// not implement the interface, it throws InvalidCastException naming the object's real
		/// Java class, so no wrapper is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.jalrera.dal.memorycard.ICardAT88SC1608"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only while it is non-zero, then zeroes it, so a
		/// second Dispose does not delete it twice; the base call then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	/// <summary>
	/// GetObjectClass returns a local reference that is valid only in the current JNI frame;
	/// turning it into a global reference lets class_ref live as long as the instance, and the
	/// local reference is freed at once.
	/// </summary>
	public ICardAT88SC1608Invoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
		class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

		/// <summary>
		/// Delegate for Java-to-managed calls of close, created on the first request and returned
		/// unchanged after that.
		/// </summary>
		static Delegate? cb_close;
		#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Maps the Java this pointer to its managed peer with DoNotTransfer, so the caller keeps
		/// ownership of that reference, and then calls the managed Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the close method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_close);
		}

		/// <summary>
		/// Same lazily created delegate cache as cb_close, here for the three-array cryptoF2
		/// callback.
		/// </summary>
		static Delegate? cb_cryptoF2_arrayBarrayBarrayB;
		#pragma warning disable 0169
		static Delegate GetCryptoF2_arrayBarrayBarrayBHandler ()
		{
			if (cb_cryptoF2_arrayBarrayBarrayB == null)
				cb_cryptoF2_arrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CryptoF2_arrayBarrayBarrayB);
			return cb_cryptoF2_arrayBarrayBarrayB;
		}

		/// <summary>
		/// Copies each Java array into a new managed byte[], calls CryptoF2, then writes the
		/// managed arrays back into the Java arrays so the Java caller sees any changes. The QInfo
		/// result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_CryptoF2_arrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.CryptoF2 (p0!, p1!, p2!));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the cryptoF2 method ID, resolved against class_ref on first use.
		/// </summary>
		IntPtr id_cryptoF2_arrayBarrayBarrayB;
		/// <summary>
		/// Example: a 16-byte p0 becomes a new 16-byte Java array. After the call those 16 bytes,
		/// whatever Java left in them, overwrite p0 in place. The returned object is wrapped with
		/// TransferLocalRef, so the wrapper takes over the local reference that CallObjectMethod
		/// returned.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.QInfo? CryptoF2 (byte[]? p0, byte[]? p1, byte[]? p2)
		{
			if (id_cryptoF2_arrayBarrayBarrayB == IntPtr.Zero)
				id_cryptoF2_arrayBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "cryptoF2", "([B[B[B)Lcom/jalrera/dal/entity/QInfo;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// The three JValue slots live on the stack only until this method returns, which
			// covers the synchronous JNI call that reads them.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			global::Com.Jalrera.Dal.Entity.QInfo? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.QInfo> (JNIEnv.CallObjectMethod  (Handle, id_cryptoF2_arrayBarrayBarrayB, __args), JniHandleOwnership.TransferLocalRef);
			// Only non-null arrays are copied back and have their local references deleted; each
			// array is handled separately, so a null p1 does not stop the copy-back of p0 or p2.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the initAuth callback, built the same lazy way as the others.
		/// </summary>
		static Delegate? cb_initAuth_arrayB;
		#pragma warning disable 0169
		static Delegate GetInitAuth_arrayBHandler ()
		{
			if (cb_initAuth_arrayB == null)
				cb_initAuth_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitAuth_arrayB);
			return cb_initAuth_arrayB;
		}

		/// <summary>
		/// Copies the Java array into managed memory, runs InitAuth, then copies the bytes back so
		/// any change made by the managed implementation reaches the Java array.
		/// </summary>
		static void n_InitAuth_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.InitAuth (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the initAuth method ID, resolved on first call.
		/// </summary>
		IntPtr id_initAuth_arrayB;
		/// <summary>
		/// The single array makes a round trip: it is copied into a new Java array, passed, and
		/// copied back into p0 after the void call returns.
		/// </summary>
		public unsafe void InitAuth (byte[]? p0)
		{
			if (id_initAuth_arrayB == IntPtr.Zero)
				id_initAuth_arrayB = JNIEnv.GetMethodID (class_ref, "initAuth", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_initAuth_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the open callback, which takes no arguments and returns a byte array.
		/// </summary>
		static Delegate? cb_open;
		#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Open);
			return cb_open;
		}

		/// <summary>
		/// The managed result is copied into a new Java array, which is returned to the Java caller
		/// as a local reference.
		/// </summary>
		static IntPtr n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Open ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the open method ID.
		/// </summary>
		IntPtr id_open;
		/// <summary>
		/// GetArray copies the returned Java array into a new managed byte[]; TransferLocalRef
		/// means the local reference from CallObjectMethod is taken over and released here.
		/// </summary>
		public unsafe byte[]? Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()[B");
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_open), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for the progConfigZone callback, which takes an int and a byte array.
		/// </summary>
		static Delegate? cb_progConfigZone_IarrayB;
		#pragma warning disable 0169
		static Delegate GetProgConfigZone_IarrayBHandler ()
		{
			if (cb_progConfigZone_IarrayB == null)
				cb_progConfigZone_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_ProgConfigZone_IarrayB);
			return cb_progConfigZone_IarrayB;
		}

		/// <summary>
		/// The int arrives as a plain value and needs no conversion; only the array is copied in
		/// and written back after ProgConfigZone.
		/// </summary>
		static void n_ProgConfigZone_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ProgConfigZone (p0, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the progConfigZone method ID, matched by the (I[B)V signature.
		/// </summary>
		IntPtr id_progConfigZone_IarrayB;
		/// <summary>
		/// p0 goes straight into a JValue, and only p1 needs a Java array and a copy-back.
		/// </summary>
		public unsafe void ProgConfigZone (int p0, byte[]? p1)
		{
			if (id_progConfigZone_IarrayB == IntPtr.Zero)
				id_progConfigZone_IarrayB = JNIEnv.GetMethodID (class_ref, "progConfigZone", "(I[B)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_progConfigZone_IarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the argument-free progFuse callback.
		/// </summary>
		static Delegate? cb_progFuse;
		#pragma warning disable 0169
		static Delegate GetProgFuseHandler ()
		{
			if (cb_progFuse == null)
				cb_progFuse = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProgFuse);
			return cb_progFuse;
		}

		/// <summary>
		/// No arguments need marshalling, so the peer is found and its ProgFuse is called.
		/// </summary>
		static void n_ProgFuse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ProgFuse ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the progFuse method ID.
		/// </summary>
		IntPtr id_progFuse;
		/// <summary>
		/// Because there are no arguments, the call uses the overload without a JValue buffer.
		/// </summary>
		public unsafe void ProgFuse ()
		{
			if (id_progFuse == IntPtr.Zero)
				id_progFuse = JNIEnv.GetMethodID (class_ref, "progFuse", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_progFuse);
		}

		/// <summary>
		/// Delegate cache for the progUserZone callback, which has the same shape as
		/// progConfigZone.
		/// </summary>
		static Delegate? cb_progUserZone_IarrayB;
		#pragma warning disable 0169
		static Delegate GetProgUserZone_IarrayBHandler ()
		{
			if (cb_progUserZone_IarrayB == null)
				cb_progUserZone_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_ProgUserZone_IarrayB);
			return cb_progUserZone_IarrayB;
		}

		/// <summary>
		/// Copies the Java array in, runs ProgUserZone with the int unchanged, then writes the
		/// array back to Java.
		/// </summary>
		static void n_ProgUserZone_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ProgUserZone (p0, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the progUserZone method ID.
		/// </summary>
		IntPtr id_progUserZone_IarrayB;
		/// <summary>
		/// Same round trip as ProgConfigZone: the int is passed by value, and p1 is copied out and
		/// back.
		/// </summary>
		public unsafe void ProgUserZone (int p0, byte[]? p1)
		{
			if (id_progUserZone_IarrayB == IntPtr.Zero)
				id_progUserZone_IarrayB = JNIEnv.GetMethodID (class_ref, "progUserZone", "(I[B)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_progUserZone_IarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the readConfigZone callback, which takes two ints and returns an
		/// array.
		/// </summary>
		static Delegate? cb_readConfigZone_II;
		#pragma warning disable 0169
		static Delegate GetReadConfigZone_IIHandler ()
		{
			if (cb_readConfigZone_II == null)
				cb_readConfigZone_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_ReadConfigZone_II);
			return cb_readConfigZone_II;
		}

		/// <summary>
		/// Both ints are passed through unchanged, and the managed result is copied into a new Java
		/// array that is returned as a local reference.
		/// </summary>
		static IntPtr n_ReadConfigZone_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ReadConfigZone (p0, p1));
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the readConfigZone method ID.
		/// </summary>
		IntPtr id_readConfigZone_II;
		/// <summary>
		/// Two int JValues are passed with no array marshalling; the Java result is copied into a
		/// managed byte[], and its local reference is taken over.
		/// </summary>
		public unsafe byte[]? ReadConfigZone (int p0, int p1)
		{
			if (id_readConfigZone_II == IntPtr.Zero)
				id_readConfigZone_II = JNIEnv.GetMethodID (class_ref, "readConfigZone", "(II)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_readConfigZone_II, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for the readFuse callback, which returns a single byte.
		/// </summary>
		static Delegate? cb_readFuse;
		#pragma warning disable 0169
		static Delegate GetReadFuseHandler ()
		{
			if (cb_readFuse == null)
				cb_readFuse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_ReadFuse);
			return cb_readFuse;
		}

		/// <summary>
		/// A Java byte is signed, so it maps to sbyte, and the value passes through unchanged; for
		/// example, the bit pattern 0x80 reaches Java as -128.
		/// </summary>
		static sbyte n_ReadFuse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadFuse ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the readFuse method ID, matched by the ()B signature.
		/// </summary>
		IntPtr id_readFuse;
		/// <summary>
		/// CallByteMethod returns the Java byte as an sbyte with no widening, so values stay in the
		/// range -128 to 127.
		/// </summary>
		public unsafe sbyte ReadFuse ()
		{
			if (id_readFuse == IntPtr.Zero)
				id_readFuse = JNIEnv.GetMethodID (class_ref, "readFuse", "()B");
			return JNIEnv.CallByteMethod  (Handle, id_readFuse);
		}

		/// <summary>
		/// Delegate cache for the readUserZone callback.
		/// </summary>
		static Delegate? cb_readUserZone_II;
		#pragma warning disable 0169
		static Delegate GetReadUserZone_IIHandler ()
		{
			if (cb_readUserZone_II == null)
				cb_readUserZone_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_ReadUserZone_II);
			return cb_readUserZone_II;
		}

		/// <summary>
		/// Same as n_ReadConfigZone: both ints go through unchanged, and the result array is copied
		/// into a new Java array.
		/// </summary>
		static IntPtr n_ReadUserZone_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ReadUserZone (p0, p1));
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the readUserZone method ID.
		/// </summary>
		IntPtr id_readUserZone_II;
		/// <summary>
		/// Same marshalling as ReadConfigZone, with the result copied into a new managed array.
		/// </summary>
		public unsafe byte[]? ReadUserZone (int p0, int p1)
		{
			if (id_readUserZone_II == IntPtr.Zero)
				id_readUserZone_II = JNIEnv.GetMethodID (class_ref, "readUserZone", "(II)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_readUserZone_II, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for the setUserZone callback, which takes one int.
		/// </summary>
		static Delegate? cb_setUserZone_I;
		#pragma warning disable 0169
		static Delegate GetSetUserZone_IHandler ()
		{
			if (cb_setUserZone_I == null)
				cb_setUserZone_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUserZone_I);
			return cb_setUserZone_I;
		}

		/// <summary>
		/// The int is passed straight to the managed SetUserZone; nothing needs copying back.
		/// </summary>
		static void n_SetUserZone_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetUserZone (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the setUserZone method ID.
		/// </summary>
		IntPtr id_setUserZone_I;
		/// <summary>
		/// A single int JValue is all the call needs, so no array is created or released.
		/// </summary>
		public unsafe void SetUserZone (int p0)
		{
			if (id_setUserZone_I == IntPtr.Zero)
				id_setUserZone_I = JNIEnv.GetMethodID (class_ref, "setUserZone", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setUserZone_I, __args);
		}

		/// <summary>
		/// Delegate cache for the verifyAuth callback, which has the same shape as initAuth.
		/// </summary>
		static Delegate? cb_verifyAuth_arrayB;
		#pragma warning disable 0169
		static Delegate GetVerifyAuth_arrayBHandler ()
		{
			if (cb_verifyAuth_arrayB == null)
				cb_verifyAuth_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_VerifyAuth_arrayB);
			return cb_verifyAuth_arrayB;
		}

		/// <summary>
		/// Copies the Java array in, runs VerifyAuth, and writes the bytes back to Java.
		/// </summary>
		static void n_VerifyAuth_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.VerifyAuth (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the verifyAuth method ID.
		/// </summary>
		IntPtr id_verifyAuth_arrayB;
		/// <summary>
		/// Same round trip as InitAuth: a new Java array goes in, and its contents overwrite p0
		/// after the call.
		/// </summary>
		public unsafe void VerifyAuth (byte[]? p0)
		{
			if (id_verifyAuth_arrayB == IntPtr.Zero)
				id_verifyAuth_arrayB = JNIEnv.GetMethodID (class_ref, "verifyAuth", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_verifyAuth_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the verifySC callback, which takes two ints and an array.
		/// </summary>
		static Delegate? cb_verifySC_IIarrayB;
		#pragma warning disable 0169
		static Delegate GetVerifySC_IIarrayBHandler ()
		{
			if (cb_verifySC_IIarrayB == null)
				cb_verifySC_IIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_VerifySC_IIarrayB);
			return cb_verifySC_IIarrayB;
		}

		/// <summary>
		/// Only the third argument is an array; it alone is copied in and written back after
		/// VerifySC.
		/// </summary>
		static void n_VerifySC_IIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.VerifySC (p0, p1, p2!);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the verifySC method ID, matched by the (II[B)V signature.
		/// </summary>
		IntPtr id_verifySC_IIarrayB;
		/// <summary>
		/// The ints fill the first two JValue slots and the new Java array fills the third; only p2
		/// is copied back and its local reference deleted.
		/// </summary>
		public unsafe void VerifySC (int p0, int p1, byte[]? p2)
		{
			if (id_verifySC_IIarrayB == IntPtr.Zero)
				id_verifySC_IIarrayB = JNIEnv.GetMethodID (class_ref, "verifySC", "(II[B)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_verifySC_IIarrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the setSlot callback, which takes one signed byte.
		/// </summary>
		static Delegate? cb_setSlot_B;
		#pragma warning disable 0169
		static Delegate GetSetSlot_BHandler ()
		{
			if (cb_setSlot_B == null)
				cb_setSlot_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetSlot_B);
			return cb_setSlot_B;
		}

		/// <summary>
		/// The sbyte arrives as the Java byte value and is passed to SetSlot unchanged.
		/// </summary>
		static void n_SetSlot_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetSlot (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cache of the setSlot method ID.
		/// </summary>
		IntPtr id_setSlot_B;
		/// <summary>
		/// The sbyte is wrapped in a JValue and reaches Java as a byte with the same bits; for
		/// example, -1 arrives as 0xFF.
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
		/// Ties the JNI name of the Java interface to this invoker type; java_class_ref,
		/// JniPeerMembers and ThresholdType all read from it. As a static readonly initializer, it
		/// is set before the static members that use it run.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/memorycard/ICardAT88SC1608", typeof (ICardAT88SC1608Invoker));
	}
}
