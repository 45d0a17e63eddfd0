/*
 * Exposes a Java card-information class (a card type byte, a CID byte and two byte arrays) to
 * managed code as a peer object. Each managed member calls its Java counterpart through the shared
 * `_members` table, using keys of the form "name.signature". Each static `n_` method goes the
 * other way: Java calls it to reach a managed override. The matching Get…Handler method creates
 * that callback delegate on first request and caches it. Byte arrays cross the boundary as Java
 * arrays; after a call, their contents are copied back so that changes made on the other side are
 * visible.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	/// <summary>
	/// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
	/// produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/PiccCardInfo", DoNotGenerateAcw=true)]
	public class PiccCardInfo : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class object, taken from the peer member table rather than looked up
		/// again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime compares an instance's type against this threshold to tell whether it is a
		/// managed subclass. This lets a base call from an override reach the Java implementation
		/// instead of dispatching back into the override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; `transfer` says whether this peer takes over or releases
		/// the given reference.
		/// </summary>
		protected PiccCardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe PiccCardInfo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when a Java peer was attached before this constructor
			// ran; creating a second Java object would leave that one unbound.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Creation is split in two steps, and SetHandle takes ownership of the new local
				// reference between them, so that this object is bound before the Java constructor
				// finishes.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register (".ctor", "(B[BB[B)V", "")]
		public unsafe PiccCardInfo (sbyte cardType, byte[] serialInfo, sbyte cid, byte[] other)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Managed arrays are converted to Java arrays before the try, so the finally block
			// only has handles that were actually created.
			IntPtr native_serialInfo = JNIEnv.NewArray (serialInfo);
			IntPtr native_other = JNIEnv.NewArray (other);
			try {
				// Slot order must match the signature "(B[BB[B)V": byte, byte array, byte, byte
				// array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (cardType);
				__args [1] = new JniArgumentValue (native_serialInfo);
				__args [2] = new JniArgumentValue (cid);
				__args [3] = new JniArgumentValue (native_other);
				var __id = _members.InstanceMethods.StartCreateInstance ("(B[BB[B)V", GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(B[BB[B)V", this, __args);
			} finally {
				// Copying back lets a caller see any change the Java constructor made to the
				// array; the local reference is then released. A null array has nothing to copy or
				// free.
				if (serialInfo != null) {
					JNIEnv.CopyArray (native_serialInfo, serialInfo);
					JNIEnv.DeleteLocalRef (native_serialInfo);
				}
				if (other != null) {
					JNIEnv.CopyArray (native_other, other);
					JNIEnv.DeleteLocalRef (native_other);
				}
			}
		}
		/// <summary>
		/// Cached so the same delegate is returned on each request.
		/// </summary>
		static Delegate cb_getCID;
#pragma warning disable 0169
		static Delegate GetGetCIDHandler ()
		{
			if (cb_getCID == null)
				cb_getCID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCID);
			return cb_getCID;
		}

		/// <summary>
		/// Java calls this when the CID getter runs on a managed subclass; the reference belongs to
		/// the caller, hence DoNotTransfer.
		/// </summary>
		static sbyte n_GetCID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CID;
		}
#pragma warning restore 0169

		static Delegate cb_setCID_B;
#pragma warning disable 0169
		static Delegate GetSetCID_BHandler ()
		{
			if (cb_setCID_B == null)
				cb_setCID_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCID_B);
			return cb_setCID_B;
		}

		static void n_SetCID_B (IntPtr jnienv, IntPtr native__this, sbyte cID)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CID = cID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java bytes are signed, so a stored 0xA0 reads here as -96.
		/// </summary>
		public virtual unsafe sbyte CID {
			[Register ("getCID", "()B", "GetGetCIDHandler")]
			get {
				const string __id = "getCID.()B";
				try {
					// The result is a primitive, so no reference needs releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setCID", "(B)V", "GetSetCID_BHandler")]
			set {
				const string __id = "setCID.(B)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getCardType;
#pragma warning disable 0169
		static Delegate GetGetCardTypeHandler ()
		{
			if (cb_getCardType == null)
				cb_getCardType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCardType);
			return cb_getCardType;
		}

		static sbyte n_GetCardType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CardType;
		}
#pragma warning restore 0169

		static Delegate cb_setCardType_B;
#pragma warning disable 0169
		static Delegate GetSetCardType_BHandler ()
		{
			if (cb_setCardType_B == null)
				cb_setCardType_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCardType_B);
			return cb_setCardType_B;
		}

		static void n_SetCardType_B (IntPtr jnienv, IntPtr native__this, sbyte cardType)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CardType = cardType;
		}
#pragma warning restore 0169

		public virtual unsafe sbyte CardType {
			[Register ("getCardType", "()B", "GetGetCardTypeHandler")]
			get {
				const string __id = "getCardType.()B";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setCardType", "(B)V", "GetSetCardType_BHandler")]
			set {
				const string __id = "setCardType.(B)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getOther;
#pragma warning disable 0169
		static Delegate GetGetOtherHandler ()
		{
			if (cb_getOther == null)
				cb_getOther = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOther);
			return cb_getOther;
		}

		static IntPtr n_GetOther (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed array is converted to a new Java array that is handed to the Java
			// caller.
			return JNIEnv.NewArray (__this.GetOther ());
		}
#pragma warning restore 0169

		[Register ("getOther", "()[B", "GetGetOtherHandler")]
		public virtual unsafe byte[] GetOther ()
		{
			const string __id = "getOther.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetArray release the returned local reference after
				// building the managed byte array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getSerialInfo;
#pragma warning disable 0169
		static Delegate GetGetSerialInfoHandler ()
		{
			if (cb_getSerialInfo == null)
				cb_getSerialInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialInfo);
			return cb_getSerialInfo;
		}

		static IntPtr n_GetSerialInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSerialInfo ());
		}
#pragma warning restore 0169

		[Register ("getSerialInfo", "()[B", "GetGetSerialInfoHandler")]
		public virtual unsafe byte[] GetSerialInfo ()
		{
			const string __id = "getSerialInfo.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setOther_arrayB;
#pragma warning disable 0169
		static Delegate GetSetOther_arrayBHandler ()
		{
			if (cb_setOther_arrayB == null)
				cb_setOther_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOther_arrayB);
			return cb_setOther_arrayB;
		}

		static void n_SetOther_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array stays owned by the caller (DoNotTransfer). After the override runs,
			// its managed copy is written back so that edits it made reach the Java array.
			byte[] other = (byte[]) JNIEnv.GetArray (native_other, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetOther (other);
			if (other != null)
				JNIEnv.CopyArray (other, native_other);
		}
#pragma warning restore 0169

		[Register ("setOther", "([B)V", "GetSetOther_arrayBHandler")]
		public virtual unsafe void SetOther (byte[] other)
		{
			const string __id = "setOther.([B)V";
			// As in the constructor, the Java array is created before the call and copied back
			// into `other` afterwards, then released.
			IntPtr native_other = JNIEnv.NewArray (other);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_other);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (other != null) {
					JNIEnv.CopyArray (native_other, other);
					JNIEnv.DeleteLocalRef (native_other);
				}
			}
		}

		static Delegate cb_setSerialInfo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetSerialInfo_arrayBHandler ()
		{
			if (cb_setSerialInfo_arrayB == null)
				cb_setSerialInfo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSerialInfo_arrayB);
			return cb_setSerialInfo_arrayB;
		}

		static void n_SetSerialInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_serialInfo)
		{
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] serialInfo = (byte[]) JNIEnv.GetArray (native_serialInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSerialInfo (serialInfo);
			if (serialInfo != null)
				JNIEnv.CopyArray (serialInfo, native_serialInfo);
		}
#pragma warning restore 0169

		[Register ("setSerialInfo", "([B)V", "GetSetSerialInfo_arrayBHandler")]
		public virtual unsafe void SetSerialInfo (byte[] serialInfo)
		{
			const string __id = "setSerialInfo.([B)V";
			// Same marshaling as SetOther: create the Java array, invoke, copy any changes back,
			// and delete the local reference when the input was not null.
			IntPtr native_serialInfo = JNIEnv.NewArray (serialInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (serialInfo != null) {
					JNIEnv.CopyArray (native_serialInfo, serialInfo);
					JNIEnv.DeleteLocalRef (native_serialInfo);
				}
			}
		}

		/// <summary>
		/// Shared by every member above. It binds the JNI class name to this managed type, and the
		/// cached method IDs are resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PiccCardInfo", typeof (PiccCardInfo));
	}
}
