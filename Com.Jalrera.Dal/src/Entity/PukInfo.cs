/*
 * Wraps a Java object that holds two byte arrays, a public key and signature information, with a
 * getter and setter for each. Calls from managed code go to Java through the shared _members
 * table, copying each array across the boundary. The n_ callbacks and their cached delegates
 * handle the reverse path, so a managed subclass that overrides a getter or setter receives Java's
 * calls. Setters copy arrays back after the call, so in-place changes made on either side stay
 * visible to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PukInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/PukInfo", DoNotGenerateAcw=true)]
	public partial class PukInfo : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps an existing Java PukInfo reference; transfer says whether this wrapper takes
		/// ownership of it.
		/// </summary>
		protected PukInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PukInfo", typeof (PukInfo));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PukInfo']/constructor[@name='PukInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PukInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and is activating this
			// managed peer; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass be built as its own Java class; the handle is
				// attached before FinishCreateInstance completes the same "()V" construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_getPubKey;
#pragma warning restore 0649, 0169

		static IntPtr n_GetPubKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PukInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PukInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed key bytes from GetPubKey, possibly an override, into a new Java
			// array owned by the caller.
			return JNIEnv.NewArray (__this.GetPubKey ());
		}

		static Delegate GetGetPubKeyHandler ()
		{
			if (cb_getPubKey == null)
				cb_getPubKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPubKey);
			return cb_getPubKey;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PukInfo']/method[@name='getPubKey' and count(parameter)=0]"
		[Register ("getPubKey", "()[B", "GetGetPubKeyHandler")]
		public unsafe virtual byte[] GetPubKey ()
		{
			const string __id = "getPubKey.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each call copies the current Java array into a new managed array, so editing the
				// result does not change the stored key.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_getSigInfo;
#pragma warning restore 0649, 0169

		static IntPtr n_GetSigInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PukInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PukInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy as n_GetPubKey, applied to the signature bytes.
			return JNIEnv.NewArray (__this.GetSigInfo ());
		}

		static Delegate GetGetSigInfoHandler ()
		{
			if (cb_getSigInfo == null)
				cb_getSigInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSigInfo);
			return cb_getSigInfo;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PukInfo']/method[@name='getSigInfo' and count(parameter)=0]"
		[Register ("getSigInfo", "()[B", "GetGetSigInfoHandler")]
		public unsafe virtual byte[] GetSigInfo ()
		{
			const string __id = "getSigInfo.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns a fresh managed copy of the Java array, as GetPubKey does.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setPubKey_arrayB;
#pragma warning restore 0649, 0169

		static void n_SetPubKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey)
		{
			global::Com.Jalrera.Dal.Entity.PukInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PukInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the caller's Java array into managed bytes, then hands them to the possibly
			// overridden SetPubKey.
			byte[] pubKey = (byte[]) JNIEnv.GetArray (native_pubKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetPubKey (pubKey);
			// Copies any changes the override made to the managed array back into the caller's
			// Java array.
			if (pubKey != null)
				JNIEnv.CopyArray (pubKey, native_pubKey);
		}

		static Delegate GetSetPubKey_arrayBHandler ()
		{
			if (cb_setPubKey_arrayB == null)
				cb_setPubKey_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPubKey_arrayB);
			return cb_setPubKey_arrayB;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PukInfo']/method[@name='setPubKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setPubKey", "([B)V", "GetSetPubKey_arrayBHandler")]
		public unsafe virtual void SetPubKey (byte[] pubKey)
		{
			const string __id = "setPubKey.([B)V";
			// Copies the managed bytes into a temporary Java array for the call.
			IntPtr native_pubKey = JNIEnv.NewArray (pubKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pubKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release happen only for a non-null argument, so in-place changes
				// made by Java reach the caller's array before the reference is deleted.
				if (pubKey != null) {
					JNIEnv.CopyArray (native_pubKey, pubKey);
					JNIEnv.DeleteLocalRef (native_pubKey);
				}
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setSigInfo_arrayB;
#pragma warning restore 0649, 0169

		static void n_SetSigInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_sigInfo)
		{
			global::Com.Jalrera.Dal.Entity.PukInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PukInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-in, call and copy-back sequence as n_SetPubKey_arrayB, for the signature
			// bytes.
			byte[] sigInfo = (byte[]) JNIEnv.GetArray (native_sigInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSigInfo (sigInfo);
			if (sigInfo != null)
				JNIEnv.CopyArray (sigInfo, native_sigInfo);
		}

		static Delegate GetSetSigInfo_arrayBHandler ()
		{
			if (cb_setSigInfo_arrayB == null)
				cb_setSigInfo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSigInfo_arrayB);
			return cb_setSigInfo_arrayB;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PukInfo']/method[@name='setSigInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setSigInfo", "([B)V", "GetSetSigInfo_arrayBHandler")]
		public unsafe virtual void SetSigInfo (byte[] sigInfo)
		{
			const string __id = "setSigInfo.([B)V";
			// Copies the managed bytes into a temporary Java array for the call.
			IntPtr native_sigInfo = JNIEnv.NewArray (sigInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sigInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For a non-null argument, Java-side changes are copied back into the caller's
				// array before the temporary reference is released.
				if (sigInfo != null) {
					JNIEnv.CopyArray (native_sigInfo, sigInfo);
					JNIEnv.DeleteLocalRef (native_sigInfo);
				}
			}
		}

	}
}
