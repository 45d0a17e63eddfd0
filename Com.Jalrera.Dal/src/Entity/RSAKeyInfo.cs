/*
 * Wraps the Java class com/jalrera/dal/entity/RSAKeyInfo, which carries two int length fields and
 * three byte arrays (exponent, modulus and key info), each reached through a getter and a setter.
 * C# calls resolve each Java method through _members by its __id and invoke it on this object's
 * handle. Java calls into managed overrides enter through the static n_ methods, whose delegates
 * are built lazily and cached in the cb_ fields. Ints pass by value, while each byte array is
 * copied across the boundary in both directions. This class does not check any length against its
 * array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/RSAKeyInfo", DoNotGenerateAcw=true)]
	public class RSAKeyInfo : global::Java.Lang.Object {

		/// <summary>
		/// One cached callback delegate per Java method that can be overridden, null until its
		/// Get...Handler first runs and then reused.
		/// </summary>
		static Delegate cb_getExponentLen;
		static Delegate cb_setExponentLen_I;
		static Delegate cb_getModulusLen;
		static Delegate cb_setModulusLen_I;
		static Delegate cb_getExponent;
		static Delegate cb_getKeyInfo;
		static Delegate cb_getModulus;
		static Delegate cb_setExponent_arrayB;
		static Delegate cb_setKeyInfo_arrayB;
		static Delegate cb_setModulus_arrayB;
		/// <summary>
		/// Every JNI lookup in this class resolves against "com/jalrera/dal/entity/RSAKeyInfo". Each
		/// __id must match a Java name plus signature, such as "getModulusLen.()I".
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/RSAKeyInfo", typeof (RSAKeyInfo));
		/// <summary>
		/// Class handle resolved from _members, the same lookup that every method call here uses.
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
		/// Binds to an existing Java object rather than constructing one; transfer says who owns
		/// the reference.
		/// </summary>
		protected RSAKeyInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/constructor[@name='RSAKeyInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RSAKeyInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set during base construction means a Java peer exists, so this
			// returns without creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
			
				// The reference must be attached before FinishCreateInstance, which completes the
				// no-argument construction on this instance.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds the delegate for n_GetExponentLen on the first request and returns the cached one
		/// after that.
		/// </summary>
		static Delegate GetGetExponentLenHandler ()
		{
			if (cb_getExponentLen == null)
				cb_getExponentLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetExponentLen);
			return cb_getExponentLen;
		}

		/// <summary>
		/// Runs when Java calls getExponentLen on a managed subclass; it returns the virtual
		/// property so an override's value reaches Java.
		/// </summary>
		static int n_GetExponentLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExponentLen;
		}

		static Delegate GetSetExponentLen_IHandler ()
		{
			if (cb_setExponentLen_I == null)
				cb_setExponentLen_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetExponentLen_I);
			return cb_setExponentLen_I;
		}

		/// <summary>
		/// Java-to-managed entry for setExponentLen; the int arrives by value, so nothing needs
		/// copying back.
		/// </summary>
		static void n_SetExponentLen_I (IntPtr jnienv, IntPtr native__this, int exponentLen)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExponentLen = exponentLen;
		}

		/// <summary>
		/// Each access is a JNI call, so values are never cached on the managed side and reads
		/// always reflect the Java object.
		/// </summary>
		public virtual unsafe int ExponentLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='getExponentLen' and count(parameter)=0]"
			[Register ("getExponentLen", "()I", "GetGetExponentLenHandler")]
			get {
				const string __id = "getExponentLen.()I";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='setExponentLen' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setExponentLen", "(I)V", "GetSetExponentLen_IHandler")]
			set {
				const string __id = "setExponentLen.(I)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The single int argument is packed into a stack buffer that lives only for
					// this call.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate for n_GetModulusLen.
		/// </summary>
		static Delegate GetGetModulusLenHandler ()
		{
			if (cb_getModulusLen == null)
				cb_getModulusLen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetModulusLen);
			return cb_getModulusLen;
		}

		/// <summary>
		/// Java-to-managed path for getModulusLen, reading the possibly overridden ModulusLen
		/// property.
		/// </summary>
		static int n_GetModulusLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ModulusLen;
		}

		static Delegate GetSetModulusLen_IHandler ()
		{
			if (cb_setModulusLen_I == null)
				cb_setModulusLen_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetModulusLen_I);
			return cb_setModulusLen_I;
		}

		/// <summary>
		/// Passes Java's int straight to the ModulusLen setter.
		/// </summary>
		static void n_SetModulusLen_I (IntPtr jnienv, IntPtr native__this, int modulusLen)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ModulusLen = modulusLen;
		}

		/// <summary>
		/// Same JNI round trip as ExponentLen, using the getModulusLen and setModulusLen
		/// signatures.
		/// </summary>
		public virtual unsafe int ModulusLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='getModulusLen' and count(parameter)=0]"
			[Register ("getModulusLen", "()I", "GetGetModulusLenHandler")]
			get {
				const string __id = "getModulusLen.()I";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='setModulusLen' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setModulusLen", "(I)V", "GetSetModulusLen_IHandler")]
			set {
				const string __id = "setModulusLen.(I)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// value is the int given to the setter; it is passed with signature (I)V.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds the n_GetExponent delegate on first use.
		/// </summary>
		static Delegate GetGetExponentHandler ()
		{
			if (cb_getExponent == null)
				cb_getExponent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExponent);
			return cb_getExponent;
		}

		/// <summary>
		/// Java-to-managed path for getExponent: it gets the wrapper without taking ownership of
		/// the reference and returns a new Java array copied from the managed result.
		/// </summary>
		static IntPtr n_GetExponent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetExponent ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='getExponent' and count(parameter)=0]"
		[Register ("getExponent", "()[B", "GetGetExponentHandler")]
		public virtual unsafe byte[] GetExponent ()
		{
			// ()[B means the Java method takes no arguments and returns byte[].
			const string __id = "getExponent.()[B";

			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef releases the returned Java reference once its bytes are in the
				// new managed array, so repeated calls hold no extra references.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_GetKeyInfo after the first request.
		/// </summary>
		static Delegate GetGetKeyInfoHandler ()
		{
			if (cb_getKeyInfo == null)
				cb_getKeyInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyInfo);
			return cb_getKeyInfo;
		}

		/// <summary>
		/// Copies the managed GetKeyInfo result into a fresh Java array for the Java caller.
		/// </summary>
		static IntPtr n_GetKeyInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetKeyInfo ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='getKeyInfo' and count(parameter)=0]"
		[Register ("getKeyInfo", "()[B", "GetGetKeyInfoHandler")]
		public virtual unsafe byte[] GetKeyInfo ()
		{
			const string __id = "getKeyInfo.()[B";

			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference is given up after the copy, just as in GetExponent.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Builds the n_GetModulus delegate once and reuses it.
		/// </summary>
		static Delegate GetGetModulusHandler ()
		{
			if (cb_getModulus == null)
				cb_getModulus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModulus);
			return cb_getModulus;
		}

		/// <summary>
		/// Returns a new Java array holding a copy of the managed GetModulus result.
		/// </summary>
		static IntPtr n_GetModulus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetModulus ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='getModulus' and count(parameter)=0]"
		[Register ("getModulus", "()[B", "GetGetModulusHandler")]
		public virtual unsafe byte[] GetModulus ()
		{
			const string __id = "getModulus.()[B";

			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetSetExponent_arrayBHandler ()
		{
			if (cb_setExponent_arrayB == null)
				cb_setExponent_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExponent_arrayB);
			return cb_setExponent_arrayB;
		}

		static void n_SetExponent_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_exponent)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's array is borrowed, not owned. After SetExponent runs, the managed bytes are
			// copied back so any change made by an override shows up in Java.
			byte[] exponent = (byte[]) JNIEnv.GetArray (native_exponent, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetExponent (exponent);
			if (exponent != null)
				JNIEnv.CopyArray (exponent, native_exponent);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='setExponent' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setExponent", "([B)V", "GetSetExponent_arrayBHandler")]
		public virtual unsafe void SetExponent (byte[] exponent)
		{
			const string __id = "setExponent.([B)V";

			// Java receives a new array holding a copy of exponent, not the managed array itself.
			var native_exponent = JNIEnv.NewArray (exponent);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_exponent);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Bytes Java may have changed are copied back into exponent before the local
				// reference is freed. With {1,0,1}, Java sees three bytes, and any it overwrites
				// land in exponent afterwards. A null argument skips both steps.
				if (exponent != null) {
					JNIEnv.CopyArray (native_exponent, exponent);
					JNIEnv.DeleteLocalRef (native_exponent);
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the n_SetKeyInfo delegate.
		/// </summary>
		static Delegate GetSetKeyInfo_arrayBHandler ()
		{
			if (cb_setKeyInfo_arrayB == null)
				cb_setKeyInfo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetKeyInfo_arrayB);
			return cb_setKeyInfo_arrayB;
		}

		static void n_SetKeyInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyInfo)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Uses the same borrow, call and copy-back order as n_SetExponent_arrayB, so changes
			// to keyInfo reach Java's array.
			byte[] keyInfo = (byte[]) JNIEnv.GetArray (native_keyInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetKeyInfo (keyInfo);
			if (keyInfo != null)
				JNIEnv.CopyArray (keyInfo, native_keyInfo);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='setKeyInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setKeyInfo", "([B)V", "GetSetKeyInfo_arrayBHandler")]
		public virtual unsafe void SetKeyInfo (byte[] keyInfo)
		{
			const string __id = "setKeyInfo.([B)V";

			// keyInfo is copied into a new Java array for the call.
			var native_keyInfo = JNIEnv.NewArray (keyInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Pulls Java's view back into keyInfo and then frees the reference; a null keyInfo
				// skips this.
				if (keyInfo != null) {
					JNIEnv.CopyArray (native_keyInfo, keyInfo);
					JNIEnv.DeleteLocalRef (native_keyInfo);
				}
			}
		}

		/// <summary>
		/// Creates the n_SetModulus delegate on the first request only.
		/// </summary>
		static Delegate GetSetModulus_arrayBHandler ()
		{
			if (cb_setModulus_arrayB == null)
				cb_setModulus_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetModulus_arrayB);
			return cb_setModulus_arrayB;
		}

		static void n_SetModulus_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_modulus)
		{
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands a managed copy to SetModulus, then writes its bytes back into the borrowed
			// Java array.
			byte[] modulus = (byte[]) JNIEnv.GetArray (native_modulus, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetModulus (modulus);
			if (modulus != null)
				JNIEnv.CopyArray (modulus, native_modulus);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='RSAKeyInfo']/method[@name='setModulus' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setModulus", "([B)V", "GetSetModulus_arrayBHandler")]
		public virtual unsafe void SetModulus (byte[] modulus)
		{
			const string __id = "setModulus.([B)V";

			// Java gets a copy of modulus. The finally block below copies changes back into
			// modulus and frees the reference only when modulus is not null.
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

	}
}
