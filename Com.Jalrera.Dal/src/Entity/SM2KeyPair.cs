/*
 * Binds a Java class that holds two byte arrays, reached through getPubKey/getPvtKey and
 * setPubKey/setPvtKey, so managed code can create instances and read or replace either array
 * through JNI. Every call goes through the static _members table, which names the Java class and
 * resolves method signatures to JNI calls. Arrays cross the boundary by copy: getters turn the
 * returned Java array into a managed byte[], and setters build a temporary Java array, pass it,
 * then copy it back. The static n_ callbacks and their lazily cached delegates let Java reach
 * managed overrides of the four virtual methods.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/SM2KeyPair", DoNotGenerateAcw=true)]
	public class SM2KeyPair : global::Java.Lang.Object {
		/// <summary>
		/// Raw handle of the bound Java class, read from the shared member table instead of being
		/// looked up again; new hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static member table lets the runtime dispatch every call on this instance
		/// through the "com/jalrera/dal/entity/SM2KeyPair" class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Report the Java class and managed type this binding was generated for, so the runtime
		/// can tell a plain SM2KeyPair from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected SM2KeyPair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/constructor[@name='SM2KeyPair' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SM2KeyPair () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A managed subclass may already have created the Java peer before this body runs, so
			// a non-zero Handle means there is nothing left to do.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() rather than typeof(SM2KeyPair) lets a managed subclass get a Java
				// instance of its own type; the reference returned is a local one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to this wrapper, so it is not freed
				// separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the no-argument Java constructor once the handle is
				// linked to this wrapper.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Built on first request and then reused; the runtime finds it through the name
		/// GetGetPubKeyHandler in the Register attribute on GetPubKey when a managed subclass
		/// overrides getPubKey.
		/// </summary>
		static Delegate cb_getPubKey;
#pragma warning disable 0169
		static Delegate GetGetPubKeyHandler ()
		{
			if (cb_getPubKey == null)
				cb_getPubKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPubKey);
			return cb_getPubKey;
		}

		/// <summary>
		/// Entry point from Java: looks up the managed peer without taking over the caller's
		/// reference, runs the possibly overridden GetPubKey and returns its bytes as a new Java
		/// byte array.
		/// </summary>
		static IntPtr n_GetPubKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPubKey ());
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='getPubKey' and count(parameter)=0]"
		[Register ("getPubKey", "()[B", "GetGetPubKeyHandler")]
		public virtual unsafe byte[] GetPubKey ()
		{
			try {
				// Virtual call through the member table, so a subclass's version of getPubKey
				// runs; the key joins the method name and its JNI signature.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPubKey.()[B", this, null);
				// Copies the Java array into a managed byte[] and releases the local reference
				// that came back from the call.
				return (byte[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getPvtKey;
#pragma warning disable 0169
		static Delegate GetGetPvtKeyHandler ()
		{
			if (cb_getPvtKey == null)
				cb_getPvtKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPvtKey);
			return cb_getPvtKey;
		}

		/// <summary>
		/// Mirror of n_GetPubKey for the getPvtKey array.
		/// </summary>
		static IntPtr n_GetPvtKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPvtKey ());
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='getPvtKey' and count(parameter)=0]"
		[Register ("getPvtKey", "()[B", "GetGetPvtKeyHandler")]
		public virtual unsafe byte[] GetPvtKey ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPvtKey.()[B", this, null);
				return (byte[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setPubKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetPubKey_arrayBHandler ()
		{
			if (cb_setPubKey_arrayB == null)
				cb_setPubKey_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPubKey_arrayB);
			return cb_setPubKey_arrayB;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides setPubKey; the Java array is copied
		/// into a managed one before the managed setter sees it.
		/// </summary>
		static void n_SetPubKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] pubKey = (byte[])JNIEnv.GetArray (native_pubKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetPubKey (pubKey);
			// Writes the managed array back into the caller's Java array so changes the override
			// made in place reach Java; a null argument has no array to write to.
			if (pubKey != null)
				JNIEnv.CopyArray (pubKey, native_pubKey);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='setPubKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setPubKey", "([B)V", "GetSetPubKey_arrayBHandler")]
		public virtual unsafe void SetPubKey (byte[] pubKey)
		{
			// Makes the Java copy of pubKey that is passed as the single argument.
			IntPtr native_pubKey = JNIEnv.NewArray (pubKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pubKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPubKey.([B)V", this, __args);
			} finally {
				// Copies the Java array back so changes the Java setter made in place show up in
				// pubKey, then frees the local reference; both run even if the call throws, and
				// only for a non-null pubKey.
				if (pubKey != null) {
					JNIEnv.CopyArray (native_pubKey, pubKey);
					JNIEnv.DeleteLocalRef (native_pubKey);
				}
			}
		}

		static Delegate cb_setPvtKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetPvtKey_arrayBHandler ()
		{
			if (cb_setPvtKey_arrayB == null)
				cb_setPvtKey_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPvtKey_arrayB);
			return cb_setPvtKey_arrayB;
		}

		static void n_SetPvtKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pvtKey)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] pvtKey = (byte[])JNIEnv.GetArray (native_pvtKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetPvtKey (pvtKey);
			if (pvtKey != null)
				JNIEnv.CopyArray (pvtKey, native_pvtKey);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='setPvtKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setPvtKey", "([B)V", "GetSetPvtKey_arrayBHandler")]
		public virtual unsafe void SetPvtKey (byte[] pvtKey)
		{
			// Same copy-in, call, copy-back sequence as SetPubKey, applied to the private array.
			IntPtr native_pvtKey = JNIEnv.NewArray (pvtKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pvtKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPvtKey.([B)V", this, __args);
			} finally {
				if (pvtKey != null) {
					JNIEnv.CopyArray (native_pvtKey, pvtKey);
					JNIEnv.DeleteLocalRef (native_pvtKey);
				}
			}
		}

		/// <summary>
		/// Shared by every member above; its initializer ties the JNI class name to this managed
		/// type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/SM2KeyPair", typeof (SM2KeyPair));
	}
}
