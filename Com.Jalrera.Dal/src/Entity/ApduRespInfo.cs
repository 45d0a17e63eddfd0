/*
 * Lets C# read and write a Java object holding two signed bytes, a byte array and an int length.
 * Calls from C# go through the static _members table, which finds each Java method by its name
 * plus JNI signature and invokes it on this instance's handle. When Java calls a method that a
 * managed subclass overrides, control comes back through the static n_ callbacks, whose delegates
 * are built on first request and cached. Byte arrays are copied between the Java and managed heaps
 * at each crossing rather than shared.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Entity {

	/// <summary>
	/// Managed binding for the Java class com/jalrera/dal/entity/ApduRespInfo. DoNotGenerateAcw means
	/// no Java callable wrapper is generated, so the Java type must already exist on the device
	/// classpath.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ApduRespInfo", DoNotGenerateAcw=true)]
	public class ApduRespInfo : global::Java.Lang.Object {
		/// <summary>
		/// Cached callback delegates, one per Java accessor; each stays null until its
		/// Get...Handler method first runs and is reused after that.
		/// </summary>
		static Delegate cb_getLenOut;
		static Delegate cb_setLenOut_I;
		static Delegate cb_getSwA;
		static Delegate cb_setSwA_B;
		static Delegate cb_getSwB;
		static Delegate cb_setSwB_B;
		static Delegate cb_getDataOut;
		static Delegate cb_setDataOut_arrayB;
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding was
		/// declared for, so the base class can compare them with the actual type of a peer, which
		/// may be a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected ApduRespInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ApduRespInfo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// A nonzero Handle means a Java object already backs this peer, so returning here
			// avoids creating and binding a second one.
			if (Handle !=IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates a Java object for the runtime type, which may be a
				// managed subclass; SetHandle binds it and takes ownership of that local reference
				// before FinishCreateInstance runs the ()V constructor on it.
				JniObjectReference __ref = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (),  null);
				SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {}
		}

		[global::Android.Runtime.Register (".ctor", "(BB[BI)V", "")]
		public unsafe ApduRespInfo (sbyte swA, sbyte swB, byte[] dataOut, int lenOut)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_dataOut = JNIEnv.NewArray (dataOut);
			try {
				// Slots follow the (BB[BI)V signature: byte, byte, byte array, int; swapping any
				// two would hand Java values of the wrong type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (swA);
				__args [1] = new JniArgumentValue (swB);
				__args [2] = new JniArgumentValue (native_dataOut);
				__args [3] = new JniArgumentValue (lenOut);
				JniObjectReference __ref = _members.InstanceMethods.StartCreateInstance ("(BB[BI)V", GetType (), __args);
				SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(BB[BI)V", this, __args);
			} finally {
				// The Java constructor got a separate Java copy of dataOut; here that copy is
				// written back into dataOut, so writes Java made reach the caller, and the local
				// reference is freed. With a null dataOut both steps are skipped.
				if (dataOut != null) {
					JNIEnv.CopyArray (native_dataOut, dataOut);
					JNIEnv.DeleteLocalRef (native_dataOut);
				}
			}
		}

		/// <summary>
		/// The Register attribute on LenOut's getter names this method; it wraps n_GetLenOut only
		/// once and caches the delegate in cb_getLenOut.
		/// </summary>
		static Delegate GetGetLenOutHandler ()
		{
			if (cb_getLenOut == null)
				cb_getLenOut = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLenOut);
			return cb_getLenOut;
		}

		/// <summary>
		/// Runs when Java calls getLenOut on an object backed by a managed subclass: finds the
		/// managed peer without taking over the Java reference, then reads the virtual LenOut so an
		/// override supplies the value.
		/// </summary>
		static int n_GetLenOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LenOut;
		}

		static Delegate GetSetLenOut_IHandler ()
		{
			if (cb_setLenOut_I == null)
				cb_setLenOut_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLenOut_I);
			return cb_setLenOut_I;
		}

		static void n_SetLenOut_I (IntPtr jnienv, IntPtr native__this, int lenOut)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LenOut = lenOut;
		}

		/// <summary>
		/// Marked obsolete, so each use from C# raises a compiler warning; the Java calls still
		/// happen as usual.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe int LenOut {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='getLenOut' and count(parameter)=0]"
			[Register ("getLenOut", "()I", "GetGetLenOutHandler")]
			get {
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getLenOut.()I", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='setLenOut' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLenOut", "(I)V", "GetSetLenOut_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLenOut.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetSwAHandler ()
		{
			if (cb_getSwA == null)
				cb_getSwA = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetSwA);
			return cb_getSwA;
		}

		static sbyte n_GetSwA (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SwA;
		}

		static Delegate GetSetSwA_BHandler ()
		{
			if (cb_setSwA_B == null)
				cb_setSwA_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetSwA_B);
			return cb_setSwA_B;
		}

		static void n_SetSwA_B (IntPtr jnienv, IntPtr native__this, sbyte swA)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwA = swA;
		}

		/// <summary>
		/// Java byte is signed, so values come through as sbyte: a Java byte holding 0x90 reads as
		/// -112, and casting it to byte gives 144 again.
		/// </summary>
		public virtual unsafe sbyte SwA {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='getSwA' and count(parameter)=0]"
			[Register ("getSwA", "()B", "GetGetSwAHandler")]
			get {
				try {
					sbyte __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getSwA.()B", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='setSwA' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setSwA", "(B)V", "GetSetSwA_BHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSwA.(B)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetSwBHandler ()
		{
			if (cb_getSwB == null)
				cb_getSwB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetSwB);
			return cb_getSwB;
		}

		static sbyte n_GetSwB (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SwB;
		}

		static Delegate GetSetSwB_BHandler ()
		{
			if (cb_setSwB_B == null)
				cb_setSwB_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetSwB_B);
			return cb_setSwB_B;
		}

		static void n_SetSwB_B (IntPtr jnienv, IntPtr native__this, sbyte swB)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwB = swB;
		}

		public virtual unsafe sbyte SwB {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='getSwB' and count(parameter)=0]"
			[Register ("getSwB", "()B", "GetGetSwBHandler")]
			get {
				try {
					sbyte __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getSwB.()B", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='setSwB' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setSwB", "(B)V", "GetSetSwB_BHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSwB.(B)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetDataOutHandler ()
		{
			if (cb_getDataOut == null)
				cb_getDataOut = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataOut);
			return cb_getDataOut;
		}

		/// <summary>
		/// Java expects a Java array reference back, so the managed result of the virtual
		/// GetDataOut is copied into a new Java array whose local reference goes to the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetDataOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetDataOut ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='getDataOut' and count(parameter)=0]"
		[Register ("getDataOut", "()[B", "GetGetDataOutHandler")]
		public virtual unsafe byte[] GetDataOut ()
		{
			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDataOut.()[B", this, null);
				// GetArray copies the Java array into a new managed byte[] and, because of
				// TransferLocalRef, frees the local reference; changing the returned array later
				// does not change the Java object's data.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetSetDataOut_arrayBHandler ()
		{
			if (cb_setDataOut_arrayB == null)
				cb_setDataOut_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataOut_arrayB);
			return cb_setDataOut_arrayB;
		}

		/// <summary>
		/// The incoming array is copied with DoNotTransfer, since its reference belongs to the Java
		/// caller; after the virtual SetDataOut runs, changes made to the copy are written back
		/// into the Java array.
		/// </summary>
		static void n_SetDataOut_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_dataOut)
		{
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] dataOut = (byte[]) JNIEnv.GetArray (native_dataOut, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetDataOut (dataOut);
			if (dataOut != null)
				JNIEnv.CopyArray (dataOut, native_dataOut);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduRespInfo']/method[@name='setDataOut' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setDataOut", "([B)V", "GetSetDataOut_arrayBHandler")]
		public virtual unsafe void SetDataOut (byte[] dataOut)
		{
			// Same copy-in, call, copy-back steps as the array constructor: Java gets its own
			// array, so later changes to dataOut on the managed side do not alter what the Java
			// object stored.
			IntPtr native_dataOut = JNIEnv.NewArray (dataOut);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dataOut);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataOut.([B)V", this, __args);
			} finally {
				if (dataOut != null) {
					JNIEnv.CopyArray (native_dataOut, dataOut);
					JNIEnv.DeleteLocalRef (native_dataOut);
				}
			}
		}

		/// <summary>
		/// Per-class table keyed by the Java class name; it is set before any member reads it, and
		/// every accessor, constructor and class_ref above goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ApduRespInfo", typeof (ApduRespInfo));
	}
}
