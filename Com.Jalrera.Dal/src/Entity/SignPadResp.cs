/*
 * Exposes a Java object holding two byte arrays, num and signBmp, which can be supplied at
 * construction or through setters and read back through getters, all forwarded over JNI to the
 * Java peer. Each Java method has a cb_ field, handler and n_ method so Java calls can reach
 * overrides in a managed subclass. Arrays travel as copies. After each setter or the two-argument
 * constructor runs, the Java copies are read back into the caller's arrays before their references
 * are freed.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SignPadResp']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/SignPadResp", DoNotGenerateAcw=true)]
	public class SignPadResp : global::Java.Lang.Object {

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
		/// Wraps an existing Java object; transfer decides whether this wrapper owns the given
		/// reference.
		/// </summary>
		protected SignPadResp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SignPadResp ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates the Java object through its two-array constructor; the argument order, num then
		/// signBmp, must match the ([B[B)V signature.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "([B[B)V", "")]
		public unsafe SignPadResp (byte[] num, byte[] signBmp)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the no-argument constructor, an attached handle means the Java peer already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			// Both Java copies are made before the try, so the finally block always has them to
			// read back and free.
			var native_num = JNIEnv.NewArray (num);
			var native_signBmp = JNIEnv.NewArray (signBmp);
			try {
				// Two stack slots, one per array, filled in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_num);
				__args [1] = new JniArgumentValue (native_signBmp);
				// Start and finish both receive the same arguments; the finish step runs the Java
				// constructor with them on the object now attached as this instance's handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
			} finally {
				// Each non-null array gets the Java copy's contents back and its local reference
				// freed, independently of the other. With num null and signBmp non-null, only
				// signBmp is handled.
				if (num != null) {
					JNIEnv.CopyArray (native_num, num);
					JNIEnv.DeleteLocalRef (native_num);
				}
				if (signBmp != null) {
					JNIEnv.CopyArray (native_signBmp, signBmp);
					JNIEnv.DeleteLocalRef (native_signBmp);
				}
			}
		}

		/// <summary>
		/// Cached on first request by GetGetNumHandler.
		/// </summary>
		static Delegate cb_getNum;
#pragma warning disable 0169
		static Delegate GetGetNumHandler ()
		{
			if (cb_getNum == null)
				cb_getNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNum);
			return cb_getNum;
		}

		/// <summary>
		/// Resolves the managed peer without taking the caller's reference, then returns a Java
		/// copy of the virtual GetNum result.
		/// </summary>
		static IntPtr n_GetNum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetNum ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getNum", "()[B", "GetGetNumHandler")]
		public virtual unsafe global::System.Byte[] GetNum ()
		{
			const string __id = "getNum.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is released after its bytes are copied into a new
				// managed array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getSignBmp;
#pragma warning disable 0169
		static Delegate GetGetSignBmpHandler ()
		{
			if (cb_getSignBmp == null)
				cb_getSignBmp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignBmp);
			return cb_getSignBmp;
		}

		static IntPtr n_GetSignBmp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSignBmp ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getSignBmp", "()[B", "GetGetSignBmpHandler")]
		public virtual unsafe global::System.Byte[] GetSignBmp ()
		{
			const string __id = "getSignBmp.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setNum_arrayB;
#pragma warning disable 0169
		static Delegate GetSetNum_arrayBHandler ()
		{
			if (cb_setNum_arrayB == null)
				cb_setNum_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNum_arrayB);
			return cb_setNum_arrayB;
		}

		/// <summary>
		/// Round trip: Java array to managed copy, virtual setter, then the managed contents are
		/// written back so an override's in-place edits reach the Java caller.
		/// </summary>
		static void n_SetNum_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_num)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] num = (byte[]) JNIEnv.GetArray (native_num, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetNum (num);
			if (num != null)
				JNIEnv.CopyArray (num, native_num);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setNum", "([B)V", "GetSetNum_arrayBHandler")]
		public virtual unsafe void SetNum (byte[] num)
		{
			const string __id = "setNum.([B)V";
			// Java works on a copy of num that is read back and freed in the finally block.
			var native_num = JNIEnv.NewArray (num);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_num);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if setNum throws; a null num has nothing to read back or free.
				if (num != null) {
					JNIEnv.CopyArray (native_num, num);
					JNIEnv.DeleteLocalRef (native_num);
				}
			}
		}

		static Delegate cb_setSignBmp_arrayB;
#pragma warning disable 0169
		static Delegate GetSetSignBmp_arrayBHandler ()
		{
			if (cb_setSignBmp_arrayB == null)
				cb_setSignBmp_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSignBmp_arrayB);
			return cb_setSignBmp_arrayB;
		}

		/// <summary>
		/// Same round trip as n_SetNum_arrayB, applied to signBmp.
		/// </summary>
		static void n_SetSignBmp_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_signBmp)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] signBmp = (byte[]) JNIEnv.GetArray (native_signBmp, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSignBmp (signBmp);
			if (signBmp != null)
				JNIEnv.CopyArray (signBmp, native_signBmp);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setSignBmp", "([B)V", "GetSetSignBmp_arrayBHandler")]
		public virtual unsafe void SetSignBmp (byte[] signBmp)
		{
			const string __id = "setSignBmp.([B)V";
			var native_signBmp = JNIEnv.NewArray (signBmp);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_signBmp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies any Java-side edits back into signBmp, then frees the Java copy.
				if (signBmp != null) {
					JNIEnv.CopyArray (native_signBmp, signBmp);
					JNIEnv.DeleteLocalRef (native_signBmp);
				}
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; both constructors and each accessor
		/// above resolve their Java members through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/SignPadResp", typeof (SignPadResp));
	}
}
