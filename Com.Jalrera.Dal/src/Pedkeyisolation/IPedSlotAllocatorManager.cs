/*
 * Exposes a Java slot allocator manager to C# and lets Java call a managed implementation of it,
 * both through JNI. The interface mirrors the Java methods, and each Register attribute ties a
 * member to a Java name, a JNI signature and a handler name. IPedSlotAllocatorManagerInvoker wraps
 * an existing Java object. Each managed call looks up its Java method ID once per wrapper, calls
 * it through Handle and turns any returned reference into a managed ISlotAllocator. In the other
 * direction, each handler builds a delegate to a static n_ method, which finds the managed object
 * behind the Java reference and forwards the call. The wrapper holds a global reference to the
 * object's class from construction until Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']"
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/IPedSlotAllocatorManager", DoNotGenerateAcw=true)]
	public partial interface IPedSlotAllocatorManager : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getAESSlotAllocator' and count(parameter)=0]"
		[Register ("getAESSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetAESSlotAllocatorHandler")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? AESSlotAllocator { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getRSASlotAllocator' and count(parameter)=0]"
		[Register ("getRSASlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetRSASlotAllocatorHandler")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? RSASlotAllocator { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getSlotAllocatorLock' and count(parameter)=0]"
		[Register ("getSlotAllocatorLock", "()I", "GetGetSlotAllocatorLockHandler")]
		int SlotAllocatorLock { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTIKSlotAllocator' and count(parameter)=0]"
		[Register ("getTIKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTIKSlotAllocatorHandler")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? TIKSlotAllocator { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTLKSlotAllocator' and count(parameter)=0]"
		[Register ("getTLKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTLKSlotAllocatorHandler")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? TLKSlotAllocator { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getSM2SlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSM2SlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetSM2SlotAllocator_IHandler")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? GetSM2SlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTMKSlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTMKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTMKSlotAllocator_IHandler")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? GetTMKSlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTWKSlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTWKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTWKSlotAllocator_IHandler")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? GetTWKSlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='releaseSlotAllocatorLock' and count(parameter)=0]"
		[Register ("releaseSlotAllocatorLock", "()I", "GetReleaseSlotAllocatorLockHandler")]
		int ReleaseSlotAllocatorLock ();
	}

	/// <summary>
	/// Wraps a Java object whose class implements the Java interface. DoNotGenerateAcw is set
	/// because the Java type already exists, so no Java wrapper class is produced for this managed
	/// type.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/IPedSlotAllocatorManager", DoNotGenerateAcw=true)]
	internal class IPedSlotAllocatorManagerInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager {

		/// <summary>
		/// Pairs the JNI interface name with this managed type and is shared by every wrapper. It
		/// backs JniPeerMembers below and supplies the interface class reference that Validate
		/// checks against.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/jalrera/dal/pedkeyisolation/IPedSlotAllocatorManager", typeof (IPedSlotAllocatorManagerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

	/// <summary>
	/// This is the class reference of the interface itself. It differs from class_ref, which is the
	/// concrete runtime class of the wrapped object, and only Validate reads it.
	/// </summary>
	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

		/// <summary>
		/// Returns the per-instance class reference taken in the constructor, not the interface
		/// class held by _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. Every method ID below is
		/// resolved against it, so it must stay valid until Dispose, which sets it back to
		/// IntPtr.Zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a JNI handle. transfer states whether the reference
		/// behind the handle passes to the returned object.
		/// </summary>
		public static new global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A reference to an object that does
		/// not implement the Java interface fails with InvalidCastException, naming both types, and
		/// no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.pedkeyisolation.IPedSlotAllocatorManager"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before the base class releases the object handle. Because the
		/// field is zeroed and checked first, a second Dispose skips the delete instead of freeing
		/// the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPedSlotAllocatorManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference. It is promoted to a global reference, which
			// stays usable across calls and threads for the wrapper's lifetime, and the local one
			// is deleted at once so it does not pile up in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate named by GetGetAESSlotAllocatorHandler in the Register
		/// attribute. The first request wraps n_GetAESSlotAllocator with
		/// JNINativeWrapper.CreateDelegate, and later requests return the same instance.
		/// </summary>
		static Delegate cb_getAESSlotAllocator;
		static Delegate GetGetAESSlotAllocatorHandler ()
		{
			if (cb_getAESSlotAllocator == null)
				cb_getAESSlotAllocator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAESSlotAllocator);
			return cb_getAESSlotAllocator;
		}

		/// <summary>
		/// Runs when Java calls getAESSlotAllocator on a managed implementation. DoNotTransfer
		/// leaves the caller's reference with Java, and the managed result goes back as a new local
		/// JNI handle.
		/// </summary>
		static IntPtr n_GetAESSlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AESSlotAllocator);
		}

		/// <summary>
		/// Method ID cache. IntPtr.Zero means it has not been looked up yet, so the first get
		/// resolves it against class_ref and later gets reuse it.
		/// </summary>
		IntPtr id_getAESSlotAllocator;
		public global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? AESSlotAllocator {
			get {
				if (id_getAESSlotAllocator == IntPtr.Zero)
					id_getAESSlotAllocator = JNIEnv.GetMethodID (class_ref, "getAESSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands that
				// reference to the resulting wrapper, so no local reference is left behind by each
				// call.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod  (Handle, id_getAESSlotAllocator), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same cached delegate and n_ callback pair as for AES, here serving getRSASlotAllocator.
		/// </summary>
		static Delegate cb_getRSASlotAllocator;
		static Delegate GetGetRSASlotAllocatorHandler ()
		{
			if (cb_getRSASlotAllocator == null)
				cb_getRSASlotAllocator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRSASlotAllocator);
			return cb_getRSASlotAllocator;
		}

		static IntPtr n_GetRSASlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RSASlotAllocator);
		}

		IntPtr id_getRSASlotAllocator;
		/// <summary>
		/// Follows the AES getter step for step, with its own cached ID for getRSASlotAllocator.
		/// </summary>
		public global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? RSASlotAllocator {
			get {
				if (id_getRSASlotAllocator == IntPtr.Zero)
					id_getRSASlotAllocator = JNIEnv.GetMethodID (class_ref, "getRSASlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod  (Handle, id_getRSASlotAllocator), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Func type ends in int, not IntPtr, because getSlotAllocatorLock has signature ()I.
		/// The value therefore needs no handle conversion on the way back to Java.
		/// </summary>
		static Delegate cb_getSlotAllocatorLock;
		static Delegate GetGetSlotAllocatorLockHandler ()
		{
			if (cb_getSlotAllocatorLock == null)
				cb_getSlotAllocatorLock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSlotAllocatorLock);
			return cb_getSlotAllocatorLock;
		}

		static int n_GetSlotAllocatorLock (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed int straight back to Java unchanged.
			return __this.SlotAllocatorLock;
		}

		IntPtr id_getSlotAllocatorLock;
		/// <summary>
		/// Calls the Java method through CallIntMethod and returns its int unchanged; what the
		/// number means is decided by the Java implementation.
		/// </summary>
		public int SlotAllocatorLock {
			get {
				if (id_getSlotAllocatorLock == IntPtr.Zero)
					id_getSlotAllocatorLock = JNIEnv.GetMethodID (class_ref, "getSlotAllocatorLock", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getSlotAllocatorLock);
			}
		}

		/// <summary>
		/// Delegate and callback for getTIKSlotAllocator, built the same way as the AES pair.
		/// </summary>
		static Delegate cb_getTIKSlotAllocator;
		static Delegate GetGetTIKSlotAllocatorHandler ()
		{
			if (cb_getTIKSlotAllocator == null)
				cb_getTIKSlotAllocator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTIKSlotAllocator);
			return cb_getTIKSlotAllocator;
		}

		static IntPtr n_GetTIKSlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TIKSlotAllocator);
		}

		IntPtr id_getTIKSlotAllocator;
		/// <summary>
		/// Resolves getTIKSlotAllocator once per wrapper, then wraps the returned local reference
		/// as an ISlotAllocator.
		/// </summary>
		public global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? TIKSlotAllocator {
			get {
				if (id_getTIKSlotAllocator == IntPtr.Zero)
					id_getTIKSlotAllocator = JNIEnv.GetMethodID (class_ref, "getTIKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod  (Handle, id_getTIKSlotAllocator), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate and callback for getTLKSlotAllocator, same shape as the other argument-free
		/// getters.
		/// </summary>
		static Delegate cb_getTLKSlotAllocator;
		static Delegate GetGetTLKSlotAllocatorHandler ()
		{
			if (cb_getTLKSlotAllocator == null)
				cb_getTLKSlotAllocator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTLKSlotAllocator);
			return cb_getTLKSlotAllocator;
		}

		static IntPtr n_GetTLKSlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TLKSlotAllocator);
		}

		IntPtr id_getTLKSlotAllocator;
		/// <summary>
		/// Resolves getTLKSlotAllocator once per wrapper, then wraps the returned local reference
		/// as an ISlotAllocator.
		/// </summary>
		public global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? TLKSlotAllocator {
			get {
				if (id_getTLKSlotAllocator == IntPtr.Zero)
					id_getTLKSlotAllocator = JNIEnv.GetMethodID (class_ref, "getTLKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod  (Handle, id_getTLKSlotAllocator), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The handler's Func type has an extra int input before the IntPtr result, matching the
		/// (I) in the JNI signature.
		/// </summary>
		static Delegate cb_getSM2SlotAllocator_I;

#pragma warning disable 0169
		static Delegate GetGetSM2SlotAllocator_IHandler ()
		{
			if (cb_getSM2SlotAllocator_I == null)
				cb_getSM2SlotAllocator_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetSM2SlotAllocator_I);
			return cb_getSM2SlotAllocator_I;
		}

		/// <summary>
		/// The Java int arrives as p0 and is forwarded unchanged to GetSM2SlotAllocator on the
		/// managed object.
		/// </summary>
		static IntPtr n_GetSM2SlotAllocator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSM2SlotAllocator (p0));
		}
#pragma warning restore 0169

		IntPtr id_getSM2SlotAllocator_I;
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetSM2SlotAllocator (int p0)
		{
			if (id_getSM2SlotAllocator_I == IntPtr.Zero)
				id_getSM2SlotAllocator_I = JNIEnv.GetMethodID (class_ref, "getSM2SlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
			// JNI reads call arguments as a JValue array. stackalloc keeps the array on this
			// frame, which is enough because CallObjectMethod completes before the method returns,
			// and the pointer is why the method is marked unsafe.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod  (Handle, id_getSM2SlotAllocator_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for getTMKSlotAllocator, taking one int like the SM2 handler.
		/// </summary>
		static Delegate cb_getTMKSlotAllocator_I;

#pragma warning disable 0169
		static Delegate GetGetTMKSlotAllocator_IHandler ()
		{
			if (cb_getTMKSlotAllocator_I == null)
				cb_getTMKSlotAllocator_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTMKSlotAllocator_I);
			return cb_getTMKSlotAllocator_I;
		}

		/// <summary>
		/// Forwards Java's int argument unchanged to the managed GetTMKSlotAllocator and returns
		/// the result as a local handle.
		/// </summary>
		static IntPtr n_GetTMKSlotAllocator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTMKSlotAllocator (p0));
		}
#pragma warning restore 0169

		IntPtr id_getTMKSlotAllocator_I;
		/// <summary>
		/// Packs p0 as the single JValue for the (I) signature, then wraps the returned local
		/// reference.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetTMKSlotAllocator (int p0)
		{
			if (id_getTMKSlotAllocator_I == IntPtr.Zero)
				id_getTMKSlotAllocator_I = JNIEnv.GetMethodID (class_ref, "getTMKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod  (Handle, id_getTMKSlotAllocator_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for getTWKSlotAllocator, the third getter that takes one int.
		/// </summary>
		static Delegate cb_getTWKSlotAllocator_I;

#pragma warning disable 0169
		static Delegate GetGetTWKSlotAllocator_IHandler ()
		{
			if (cb_getTWKSlotAllocator_I == null)
				cb_getTWKSlotAllocator_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTWKSlotAllocator_I);
			return cb_getTWKSlotAllocator_I;
		}

		static IntPtr n_GetTWKSlotAllocator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTWKSlotAllocator (p0));
		}
#pragma warning restore 0169

		IntPtr id_getTWKSlotAllocator_I;
		/// <summary>
		/// Follows GetTMKSlotAllocator step for step, with its own cached method ID for
		/// getTWKSlotAllocator.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetTWKSlotAllocator (int p0)
		{
			if (id_getTWKSlotAllocator_I == IntPtr.Zero)
				id_getTWKSlotAllocator_I = JNIEnv.GetMethodID (class_ref, "getTWKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod  (Handle, id_getTWKSlotAllocator_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for releaseSlotAllocatorLock, which returns int and takes no argument.
		/// </summary>
		static Delegate cb_releaseSlotAllocatorLock;
		static Delegate GetReleaseSlotAllocatorLockHandler ()
		{
			if (cb_releaseSlotAllocatorLock == null)
				cb_releaseSlotAllocatorLock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ReleaseSlotAllocatorLock);
			return cb_releaseSlotAllocatorLock;
		}

		static int n_ReleaseSlotAllocatorLock (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReleaseSlotAllocatorLock ();
		}

		IntPtr id_releaseSlotAllocatorLock;
		/// <summary>
		/// Calls releaseSlotAllocatorLock and returns its int unchanged. Nothing here pairs it with
		/// SlotAllocatorLock, so any required order of the two comes from the Java side.
		/// </summary>
		public int ReleaseSlotAllocatorLock ()
		{
			if (id_releaseSlotAllocatorLock == IntPtr.Zero)
				id_releaseSlotAllocatorLock = JNIEnv.GetMethodID (class_ref, "releaseSlotAllocatorLock", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_releaseSlotAllocatorLock);
		}

	}
}
