/*
 * Exposes a Java object as a managed class with a modulus length (an int) and exponent, ICC random
 * and modulus (byte arrays), each read and written by a JNI call on the Java peer. Those calls go
 * through the shared _members table, keyed by Java method name and signature, so Java-side
 * overrides are honored. In the other direction, each cb_ field, handler and n_ method form a path
 * that lets Java code reach overrides written in a managed subclass. Byte arrays cross the
 * boundary as copies, and setters copy the Java array back into the caller's array after the call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAPinKey']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/RSAPinKey", DoNotGenerateAcw=true)]
	public class RSAPinKey : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, taken from the shared peer-member table; ThresholdClass
		/// hands it to the base class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this binding's own Java class and managed type,
		/// which the Java.Lang.Object base compares against the runtime type of an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference.
		/// </summary>
		protected RSAPinKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RSAPinKey ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists for this instance, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than this class lets a managed subclass have its own
				// Java type instantiated; both the start and finish steps use the no-argument
				// signature ()V.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The peer takes ownership of the local reference returned by the start step, so
				// that reference is not left dangling once this constructor returns.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object that now backs this instance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Created on first request and cached, so later requests reuse one delegate.
		/// </summary>
		static Delegate cb_getModulusLen;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the ModulusLen getter; it supplies the native entry
		/// point used when a managed subclass overrides the getter, with JNINativeWrapper wrapping
		/// n_GetModulusLen so exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetModulusLenHandler ()
		{
			if (cb_getModulusLen == null)
				cb_getModulusLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetModulusLen);
			return cb_getModulusLen;
		}

		/// <summary>
		/// Entry point for Java calls: looks up the managed object for the Java reference without
		/// taking ownership, because the reference belongs to the caller. It then reads the virtual
		/// property so a managed override supplies the value.
		/// </summary>
		static int n_GetModulusLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ModulusLen;
		}
#pragma warning restore 0169

		static Delegate cb_setModulusLen_I;
#pragma warning disable 0169
		static Delegate GetSetModulusLen_IHandler ()
		{
			if (cb_setModulusLen_I == null)
				cb_setModulusLen_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetModulusLen_I);
			return cb_setModulusLen_I;
		}

		/// <summary>
		/// Same lookup as the getter path, then the virtual setter receives the int Java passed: a
		/// call with 256 arrives as modulusLen and is assigned unchanged.
		/// </summary>
		static void n_SetModulusLen_I (IntPtr jnienv, IntPtr native__this, int modulusLen)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ModulusLen = modulusLen;
		}
#pragma warning restore 0169

		public virtual unsafe int ModulusLen {
			[global::Android.Runtime.Register ("getModulusLen", "()I", "GetGetModulusLenHandler")]
			get {
				const string __id = "getModulusLen.()I";
				try {
					// A virtual invocation by name and signature means a Java subclass override of
					// getModulusLen is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setModulusLen", "(I)V", "GetSetModulusLen_IHandler")]
			set {
				const string __id = "setModulusLen.(I)V";
				try {
					// One stack slot holds the single int argument; setting ModulusLen = 256 sends
					// 256 as that argument to setModulusLen.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getExponent;
#pragma warning disable 0169
		static Delegate GetGetExponentHandler ()
		{
			if (cb_getExponent == null)
				cb_getExponent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExponent);
			return cb_getExponent;
		}

		static IntPtr n_GetExponent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new Java array from the managed result and returns its reference to the
			// Java caller.
			return JNIEnv.NewArray (__this.GetExponent ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getExponent", "()[B", "GetGetExponentHandler")]
		public virtual unsafe global::System.Byte[] GetExponent ()
		{
			const string __id = "getExponent.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the conversion release the returned local reference after
				// copying its bytes into a new managed byte[], so the caller can modify the result
				// without touching the Java object.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getIccRandom;
#pragma warning disable 0169
		static Delegate GetGetIccRandomHandler ()
		{
			if (cb_getIccRandom == null)
				cb_getIccRandom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIccRandom);
			return cb_getIccRandom;
		}

		static IntPtr n_GetIccRandom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller gets a fresh Java copy of the managed result, not a view of it.
			return JNIEnv.NewArray (__this.GetIccRandom ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getIccRandom", "()[B", "GetGetIccRandomHandler")]
		public virtual unsafe global::System.Byte[] GetIccRandom ()
		{
			const string __id = "getIccRandom.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getModulus;
#pragma warning disable 0169
		static Delegate GetGetModulusHandler ()
		{
			if (cb_getModulus == null)
				cb_getModulus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModulus);
			return cb_getModulus;
		}

		static IntPtr n_GetModulus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with the other getters, the returned Java array is a copy built from the managed
			// result.
			return JNIEnv.NewArray (__this.GetModulus ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getModulus", "()[B", "GetGetModulusHandler")]
		public virtual unsafe global::System.Byte[] GetModulus ()
		{
			const string __id = "getModulus.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setExponent_arrayB;
#pragma warning disable 0169
		static Delegate GetSetExponent_arrayBHandler ()
		{
			if (cb_setExponent_arrayB == null)
				cb_setExponent_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExponent_arrayB);
			return cb_setExponent_arrayB;
		}

		/// <summary>
		/// Copies the incoming Java array into a managed array and calls the virtual setter. It
		/// then writes the managed array back so any in-place changes made by an override reach the
		/// Java caller; a null array skips the write-back.
		/// </summary>
		static void n_SetExponent_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_exponent)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] exponent = (byte[]) JNIEnv.GetArray (native_exponent, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetExponent (exponent);
			if (exponent != null)
				JNIEnv.CopyArray (exponent, native_exponent);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setExponent", "([B)V", "GetSetExponent_arrayBHandler")]
		public virtual unsafe void SetExponent (byte[] exponent)
		{
			const string __id = "setExponent.([B)V";
			// The Java side receives a copy of exponent, not the managed array itself.
			var native_exponent = JNIEnv.NewArray (exponent);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_exponent);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This sits in finally, so it runs even when the Java call throws. The Java
				// array's contents are copied back into exponent, then its local reference is
				// freed; with a null exponent neither step runs.
				if (exponent != null) {
					JNIEnv.CopyArray (native_exponent, exponent);
					JNIEnv.DeleteLocalRef (native_exponent);
				}
			}
		}

		static Delegate cb_setIccRandom_arrayB;
#pragma warning disable 0169
		static Delegate GetSetIccRandom_arrayBHandler ()
		{
			if (cb_setIccRandom_arrayB == null)
				cb_setIccRandom_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIccRandom_arrayB);
			return cb_setIccRandom_arrayB;
		}

		static void n_SetIccRandom_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_iccRandom)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] iccRandom = (byte[]) JNIEnv.GetArray (native_iccRandom, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetIccRandom (iccRandom);
			if (iccRandom != null)
				JNIEnv.CopyArray (iccRandom, native_iccRandom);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setIccRandom", "([B)V", "GetSetIccRandom_arrayBHandler")]
		public virtual unsafe void SetIccRandom (byte[] iccRandom)
		{
			const string __id = "setIccRandom.([B)V";
			// As with SetExponent, Java works on a copy that is read back and freed in the finally
			// block.
			var native_iccRandom = JNIEnv.NewArray (iccRandom);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iccRandom);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (iccRandom != null) {
					JNIEnv.CopyArray (native_iccRandom, iccRandom);
					JNIEnv.DeleteLocalRef (native_iccRandom);
				}
			}
		}

		static Delegate cb_setModulus_arrayB;
#pragma warning disable 0169
		static Delegate GetSetModulus_arrayBHandler ()
		{
			if (cb_setModulus_arrayB == null)
				cb_setModulus_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetModulus_arrayB);
			return cb_setModulus_arrayB;
		}

		static void n_SetModulus_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_modulus)
		{
			global::Com.Jalrera.Dal.Entity.RSAPinKey __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] modulus = (byte[]) JNIEnv.GetArray (native_modulus, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetModulus (modulus);
			if (modulus != null)
				JNIEnv.CopyArray (modulus, native_modulus);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setModulus", "([B)V", "GetSetModulus_arrayBHandler")]
		public virtual unsafe void SetModulus (byte[] modulus)
		{
			const string __id = "setModulus.([B)V";
			// Java receives a copy of modulus; any edits it makes in place are copied back below.
			var native_modulus = JNIEnv.NewArray (modulus);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_modulus);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (modulus != null) {
					JNIEnv.CopyArray (native_modulus, modulus);
					JNIEnv.DeleteLocalRef (native_modulus);
				}
			}
		}

		/// <summary>
		/// Shared by every member above: it binds the Java class name to this managed type and
		/// resolves methods by the name.signature ids they pass. Static initialization completes
		/// before the first member uses it, so declaring it last does not matter.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/RSAPinKey", typeof (RSAPinKey));
	}
}
