/*
 * Exposes a Java object holding two byte arrays, data and key info, to managed code, with reads
 * and writes forwarded over JNI to the Java peer through the shared _members table. Each Java
 * method also has a cb_ field, handler and n_ method so Java calls can reach overrides in a
 * managed subclass. Arrays are copied in both directions rather than shared.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSARecoverInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/RSARecoverInfo", DoNotGenerateAcw=true)]
	public class RSARecoverInfo : global::Java.Lang.Object {

		internal static IntPtr class_ref {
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
		/// Wraps a Java object that already exists; transfer decides whether this wrapper owns the
		/// given reference.
		/// </summary>
		protected RSARecoverInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RSARecoverInfo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, so only one Java object backs
			// the instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes the actual managed type, including a subclass, the type
				// instantiated on the Java side.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached by GetGetDataHandler on its first call.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on GetData; supplies the native callback
		/// used when a managed subclass overrides GetData.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Resolves the managed peer without taking the caller's reference, then returns a new Java
		/// array built from the virtual GetData result.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSARecoverInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSARecoverInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetData ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe global::System.Byte[] GetData ()
		{
			const string __id = "getData.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java result's local reference is consumed here and its bytes copied into a
				// new managed array, so changes to the returned array do not reach the Java
				// object.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getKeyInfo;
#pragma warning disable 0169
		static Delegate GetGetKeyInfoHandler ()
		{
			if (cb_getKeyInfo == null)
				cb_getKeyInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyInfo);
			return cb_getKeyInfo;
		}

		static IntPtr n_GetKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSARecoverInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSARecoverInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetKeyInfo ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getKeyInfo", "()[B", "GetGetKeyInfoHandler")]
		public virtual unsafe global::System.Byte[] GetKeyInfo ()
		{
			const string __id = "getKeyInfo.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		/// <summary>
		/// After the virtual setter runs, the managed array is written back into the incoming Java
		/// array so in-place edits by an override are visible to the Java caller; null skips the
		/// write-back.
		/// </summary>
		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Jalrera.Dal.Entity.RSARecoverInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSARecoverInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (data);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[] data)
		{
			const string __id = "setData.([B)V";
			// Java receives a copy of data; changes it makes in place are copied back in the
			// finally block.
			var native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if setData throws; only a non-null data has a Java copy to read back
				// and free.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}
		}

		static Delegate cb_setKeyInfo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetKeyInfo_arrayBHandler ()
		{
			if (cb_setKeyInfo_arrayB == null)
				cb_setKeyInfo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKeyInfo_arrayB);
			return cb_setKeyInfo_arrayB;
		}

		/// <summary>
		/// Same round trip as n_SetData_arrayB, applied to the key info array.
		/// </summary>
		static void n_SetKeyInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyInfo)
		{
			global::Com.Jalrera.Dal.Entity.RSARecoverInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSARecoverInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] keyInfo = (byte[]) JNIEnv.GetArray (native_keyInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetKeyInfo (keyInfo);
			if (keyInfo != null)
				JNIEnv.CopyArray (keyInfo, native_keyInfo);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setKeyInfo", "([B)V", "GetSetKeyInfo_arrayBHandler")]
		public virtual unsafe void SetKeyInfo (byte[] keyInfo)
		{
			const string __id = "setKeyInfo.([B)V";
			var native_keyInfo = JNIEnv.NewArray (keyInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Reads any Java-side edits back into keyInfo, then frees the Java copy.
				if (keyInfo != null) {
					JNIEnv.CopyArray (native_keyInfo, keyInfo);
					JNIEnv.DeleteLocalRef (native_keyInfo);
				}
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; each JNI call above looks up its method
		/// here by its name.signature id.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/RSARecoverInfo", typeof (RSARecoverInfo));
	}
}
