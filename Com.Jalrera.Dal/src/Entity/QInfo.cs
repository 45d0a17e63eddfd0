/*
 * Wraps the Java class com/jalrera/dal/entity/QInfo so managed code can read and write its two
 * byte-array values, and so Java can reach managed overrides of the same methods. Calls from C# go
 * through _members, which finds each Java method by its name-plus-signature __id string and
 * invokes it on this object's handle. Calls from Java arrive at the static n_ methods, whose
 * delegates the Get...Handler methods named in each Register attribute build on first use. Byte
 * arrays always cross the boundary as copies, and the setters copy contents back after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='QInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/QInfo", DoNotGenerateAcw=true)]
	public class QInfo : global::Java.Lang.Object {

		/// <summary>
		/// Callback delegates for the n_ methods, null until the matching Get...Handler first
		/// builds one, then reused on every later request.
		/// </summary>
		static Delegate cb_getQ1;
		static Delegate cb_getQ2;
		static Delegate cb_setQ1_arrayB;
		static Delegate cb_setQ2_arrayB;
		/// <summary>
		/// Binds every member lookup below to the Java class "com/jalrera/dal/entity/QInfo". The __id
		/// strings must match that class's Java method names and JNI signatures exactly, or the
		/// lookup fails at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/QInfo", typeof (QInfo));
		/// <summary>
		/// Java class handle taken from _members, so class lookup and method lookup share one
		/// source.
		/// </summary>
		internal static new IntPtr class_ref {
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

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating one; transfer decides whether
		/// this wrapper takes over that reference.
		/// </summary>
		protected QInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='QInfo']/constructor[@name='QInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base construction already bound this object to a Java
			// instance, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
			
				// The new reference is attached with SetHandle before FinishCreateInstance runs,
				// because finishing the construction needs this instance's handle.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the delegate that Java uses to reach n_GetQ1, building it only on the first
		/// request.
		/// </summary>
		static Delegate GetGetQ1Handler ()
		{
			if (cb_getQ1 == null)
				cb_getQ1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQ1);
			return cb_getQ1;
		}

		/// <summary>
		/// Runs when Java calls getQ1 on a managed subclass. It finds the managed wrapper without
		/// taking ownership of the reference, calls the virtual GetQ1, and returns a new Java array
		/// that holds a copy of the result.
		/// </summary>
		static IntPtr n_GetQ1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.QInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.QInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetQ1 ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='QInfo']/method[@name='getQ1' and count(parameter)=0]"
		[Register ("getQ1", "()[B", "GetGetQ1Handler")]
		public virtual unsafe byte[] GetQ1 ()
		{
			// The method name is joined to its JNI signature; ()[B means no arguments and a byte[]
			// result.
			const string __id = "getQ1.()[B";

			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetArray release the returned local reference once its
				// bytes are copied into a new managed array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetGetQ2Handler ()
		{
			if (cb_getQ2 == null)
				cb_getQ2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQ2);
			return cb_getQ2;
		}

		/// <summary>
		/// Same path as n_GetQ1, but it reads GetQ2.
		/// </summary>
		static IntPtr n_GetQ2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.QInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.QInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetQ2 ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='QInfo']/method[@name='getQ2' and count(parameter)=0]"
		[Register ("getQ2", "()[B", "GetGetQ2Handler")]
		public virtual unsafe byte[] GetQ2 ()
		{
			const string __id = "getQ2.()[B";

			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetSetQ1_arrayBHandler ()
		{
			if (cb_setQ1_arrayB == null)
				cb_setQ1_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQ1_arrayB);
			return cb_setQ1_arrayB;
		}

		static void n_SetQ1_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_q1)
		{
			global::Com.Jalrera.Dal.Entity.QInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.QInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's array is only borrowed here (DoNotTransfer). After the managed SetQ1 runs,
			// its possibly changed bytes are copied back, so edits made by an override reach the
			// caller's Java array.
			byte[] q1 = (byte[]) JNIEnv.GetArray (native_q1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetQ1 (q1);
			if (q1 != null)
				JNIEnv.CopyArray (q1, native_q1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='QInfo']/method[@name='setQ1' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setQ1", "([B)V", "GetSetQ1_arrayBHandler")]
		public virtual unsafe void SetQ1 (byte[] q1)
		{
			const string __id = "setQ1.([B)V";

			// Java receives a new array holding a copy of q1, not q1 itself.
			var native_q1 = JNIEnv.NewArray (q1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_q1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java's view of the array back into q1 and then frees the local reference.
				// For example, if q1 is {1,2,3} and Java overwrote it, q1 holds Java's bytes
				// afterwards. A null q1 skips both steps.
				if (q1 != null) {
					JNIEnv.CopyArray (native_q1, q1);
					JNIEnv.DeleteLocalRef (native_q1);
				}
			}
		}

		static Delegate GetSetQ2_arrayBHandler ()
		{
			if (cb_setQ2_arrayB == null)
				cb_setQ2_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQ2_arrayB);
			return cb_setQ2_arrayB;
		}

		static void n_SetQ2_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_q2)
		{
			global::Com.Jalrera.Dal.Entity.QInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.QInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] q2 = (byte[]) JNIEnv.GetArray (native_q2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetQ2 (q2);
			if (q2 != null)
				JNIEnv.CopyArray (q2, native_q2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='QInfo']/method[@name='setQ2' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setQ2", "([B)V", "GetSetQ2_arrayBHandler")]
		public virtual unsafe void SetQ2 (byte[] q2)
		{
			const string __id = "setQ2.([B)V";

			// Same marshalling as SetQ1: a copy goes out and its contents are copied back into q2
			// in the finally block.
			var native_q2 = JNIEnv.NewArray (q2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_q2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (q2 != null) {
					JNIEnv.CopyArray (native_q2, q2);
					JNIEnv.DeleteLocalRef (native_q2);
				}
			}
		}

	}
}
