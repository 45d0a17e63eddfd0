/*
 * Wraps the Java class org/welvoza/core/VariantArrayBuilder so C# can call it and override its
 * methods. Each public method packs its argument into a JNI value array on the stack. It then
 * invokes the Java method whose name and signature appear in its Register attribute, using the
 * shared _members lookup. In the other direction, each Get...Handler creates a delegate to a
 * static n_ method once and caches it. Java calls that n_ method, which finds the managed peer for
 * the Java object and calls the virtual C# method, so a C# override runs. Strings and objects
 * cross as JNI references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']"
	[Register ("org/welvoza/core/VariantArrayBuilder", DoNotGenerateAcw=true)]
	public class VariantArrayBuilder : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='addBool' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("addBool", "(Z)V", "GetAddBool_ZHandler")]
		public virtual unsafe void AddBool (bool val)
		{
			// The key is the Java method name, a dot, then its JNI signature. "(Z)V" means one
			// boolean argument and no return value, and it must match the Register attribute
			// above.
			const string __id = "addBool.(Z)V";
			// The one-element argument array lives on the stack, so it needs no heap allocation.
			// It stays valid only until this method returns, which covers the synchronous call
			// below.
			global::Java.Interop.JniArgumentValue* __w = stackalloc global::Java.Interop.JniArgumentValue [1];
			*__w = new global::Java.Interop.JniArgumentValue (val);
			// _members resolves the method ID from __id, and the call runs on the Java object
			// behind this peer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __w);
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of addBool. It stays null until
		/// GetAddBool_ZHandler first runs.
		/// </summary>
		static unsafe global::System.Delegate cb_addBool_Z;
		/// <summary>
		/// Reads and writes the Java instance field swigCMemOwn directly, with "swigCMemOwn.Z"
		/// naming the field and its boolean type. Nothing is cached on the managed side, so every
		/// get or set crosses JNI.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get { return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this); }
			set { _members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value); }
		}

		/// <summary>
		/// Shared lookup for this class. It ties the Java class name to this managed type and
		/// caches the method and field IDs that every member here uses, so all instances share one
		/// copy.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/VariantArrayBuilder", typeof (VariantArrayBuilder));

		/// <summary>
		/// Handle of the Java class object, taken from _members. The new modifier hides the base
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members lets the base Java.Lang.Object use this class's IDs when
		/// it calls into Java on this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding stops at. The base class uses them when choosing how to dispatch calls made
		/// on subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. transfer states whether this peer
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected VariantArrayBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Named in the third argument of the Register attribute on AddBool. It creates the
		/// delegate around n_AddBool_Z on first request, stores it in cb_addBool_Z and returns that
		/// same instance afterwards.
		/// </summary>
		static Delegate GetAddBool_ZHandler ()
		{
			if (cb_addBool_Z == null)
				cb_addBool_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_AddBool_Z);
			return cb_addBool_Z;
		}

		/// <summary>
		/// Entry point used when Java calls addBool on an object backed by a managed peer. jnienv
		/// and native__this arrive as raw pointers, and DoNotTransfer leaves the reference with the
		/// Java caller. Calling the virtual AddBool means a C# override handles the call.
		/// </summary>
		static void n_AddBool_Z (IntPtr jnienv, IntPtr native__this, bool val)
		{
			global::Org.Welvoza.Core.VariantArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddBool (val);
		}
		/// <summary>
		/// Cached delegate for addDouble, following the same pattern as cb_addBool_Z.
		/// </summary>
		static unsafe global::System.Delegate cb_addDouble_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='addDouble' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register("addDouble", "(D)V", "GetAddDouble_DHandler")]
		public virtual unsafe void AddDouble(double val)
		{
			// "(D)V" takes one double and returns nothing.
			const string __id = "addDouble.(D)V";
			global::Java.Interop.JniArgumentValue* __w = stackalloc global::Java.Interop.JniArgumentValue [1];
			*__w = new global::Java.Interop.JniArgumentValue(val);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __w);
		}

		/// <summary>
		/// Returns the cached delegate for n_AddDouble_D, creating it on first use.
		/// </summary>
		static unsafe Delegate GetAddDouble_DHandler ()
		{
			if (cb_addDouble_D == null)
				cb_addDouble_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_AddDouble_D);
			return cb_addDouble_D;
		}

		/// <summary>
		/// Java-to-C# path for addDouble. It resolves the peer without taking over its reference,
		/// then calls the virtual AddDouble.
		/// </summary>
		static void n_AddDouble_D (IntPtr jnienv, IntPtr native__this, double val)
		{
			global::Org.Welvoza.Core.VariantArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddDouble (val);
		}

		/// <summary>
		/// Cached delegate for addLong.
		/// </summary>
		static unsafe global::System.Delegate cb_addLong_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='addLong' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register("addLong", "(J)V", "GetAddLong_JHandler")]
		public virtual unsafe void AddLong(long val)
		{
			// "(J)V" takes one 64-bit long, so the whole C# long range passes unchanged. For
			// example, long.MinValue arrives in Java as the same value.
			const string __id = "addLong.(J)V";
			global::Java.Interop.JniArgumentValue* __w = stackalloc global::Java.Interop.JniArgumentValue [1];
			*__w = new global::Java.Interop.JniArgumentValue(val);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __w);
		}

		/// <summary>
		/// Returns the cached delegate for n_AddLong_J, creating it on first use.
		/// </summary>
		static unsafe Delegate GetAddLong_JHandler ()
		{
			if (cb_addLong_J == null)
				cb_addLong_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AddLong_J);
			return cb_addLong_J;
		}

		/// <summary>
		/// Java-to-C# path for addLong; the value reaches the virtual AddLong unchanged.
		/// </summary>
		static void n_AddLong_J (IntPtr jnienv, IntPtr native__this, long val)
		{
			global::Org.Welvoza.Core.VariantArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddLong (val);
		}

		/// <summary>
		/// Cached delegate for addString.
		/// </summary>
		static unsafe global::System.Delegate cb_addString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='addString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("addString", "(Ljava/lang/String;)V", "GetAddString_Ljava_lang_String_Handler")]
		public virtual unsafe void AddString(string str)
		{
			// Turns the .NET string into a new Java string local reference before the call. The
			// finally block deletes that reference whether or not the call throws, so repeated
			// calls do not pile up local references.
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				global::Java.Interop.JniArgumentValue* __w = stackalloc global::Java.Interop.JniArgumentValue[1];
				__w [0] = new global::Java.Interop.JniArgumentValue (native_str);
				// The key is written inline here instead of in an __id constant, in the same
				// name-dot-signature form.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addString.(Ljava/lang/String;)V", this, __w);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		static unsafe Delegate GetAddString_Ljava_lang_String_Handler ()
		{
			if (cb_addString_Ljava_lang_String_ == null)
				cb_addString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddString_Ljava_lang_String_);
			return cb_addString_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the string as a reference owned by the caller. GetString with DoNotTransfer
		/// copies its text into a .NET string and leaves the reference alone.
		/// </summary>
		static void n_AddString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_str)
		{
			global::Org.Welvoza.Core.VariantArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
			__this.AddString (str);
		}

		/// <summary>
		/// Cached delegate for addVariant.
		/// </summary>
		static unsafe global::System.Delegate cb_addVariant_Lorg_welvoza_core_Variant_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='addVariant' and count(parameter)=1 and parameter[1][@type='org.welvoza.core.Variant']]"
		[Register("addVariant", "(Lorg/welvoza/core/Variant;)V", "GetAddVariant_Lorg_welvoza_core_Variant_Handler")]
		public virtual unsafe void AddVariant(global::Org.Welvoza.Core.Variant var)
		{
			// A null var is sent as IntPtr.Zero, which Java receives as null. Otherwise the Handle
			// of the Variant's Java object is passed.
			const string __id = "addVariant.(Lorg/welvoza/core/Variant;)V";
			global::Java.Interop.JniArgumentValue* __w = stackalloc global::Java.Interop.JniArgumentValue [1];
			*__w = new global::Java.Interop.JniArgumentValue ((var == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) var).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __w);
		}

		/// <summary>
		/// Returns the cached delegate for n_AddVariant_Lorg_welvoza_core_Variant_, creating it on
		/// first use.
		/// </summary>
		static unsafe Delegate GetAddVariant_Lorg_welvoza_core_Variant_Handler ()
		{
			if (cb_addVariant_Lorg_welvoza_core_Variant_ == null)
				cb_addVariant_Lorg_welvoza_core_Variant_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddVariant_Lorg_welvoza_core_Variant_);
			return cb_addVariant_Lorg_welvoza_core_Variant_;
		}

		/// <summary>
		/// Resolves both the builder and the Variant argument to managed peers without taking over
		/// either reference.
		/// </summary>
		static void n_AddVariant_Lorg_welvoza_core_Variant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_var)
		{
			global::Org.Welvoza.Core.VariantArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Welvoza.Core.Variant var = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Variant> (native_var, JniHandleOwnership.DoNotTransfer)!;
			__this.AddVariant (var);
		}

		/// <summary>
		/// Cached delegate for buildVariant.
		/// </summary>
		static unsafe global::System.Delegate cb_buildVariant;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='buildVariant' and count(parameter)=0]"
		[Register("buildVariant", "()Lorg/welvoza/core/Variant;", "GetBuildVariantHandler")]
		public virtual unsafe global::Org.Welvoza.Core.Variant BuildVariant()
		{
			const string __id = "buildVariant.()Lorg/welvoza/core/Variant;";
			// Passes null for the argument array because "()" takes no arguments. The result is a
			// JniObjectReference to the Java object returned.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the Variant peer, which then
			// owns it, so no separate delete is needed here.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Variant> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static unsafe Delegate GetBuildVariantHandler ()
		{
			if (cb_buildVariant == null)
				cb_buildVariant = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BuildVariant);
			return cb_buildVariant;
		}

		/// <summary>
		/// The managed Variant from BuildVariant must go back to Java through JNI, so it is turned
		/// into a fresh local JNI handle for the Java caller.
		/// </summary>
		static IntPtr n_BuildVariant (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BuildVariant());
		}

		/// <summary>
		/// Cached delegate for delete.
		/// </summary>
		static unsafe global::System.Delegate cb_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='delete' and count(parameter)=0]"
		[Register("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete()
		{
			// Calls the Java delete method on this object. Nothing on the managed side is released
			// in this method.
			const string __id = "delete.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static unsafe Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Java-to-C# path for delete; it resolves the peer and calls the virtual Delete.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Core.VariantArrayBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Delete ();
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/constructor[@name='VariantArrayBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VariantArrayBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation runs in three steps, in this order. StartCreateInstance makes the Java
				// object for the runtime type of this, which may be a subclass. SetHandle stores
				// it on this peer and takes over the local reference. FinishCreateInstance
				// completes the "()V" construction.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for swigGetRawPtr.
		/// </summary>
		static unsafe global::System.Delegate cb_swigGetRawPtr;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='swigGetRawPtr' and count(parameter)=0]"
		[Register("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
		public virtual unsafe long SwigGetRawPtr()
		{
			const string __id = "swigGetRawPtr.()J";
			// "()J" returns a Java long, which maps one-to-one onto the C# long returned here.
			long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static unsafe Delegate GetSwigGetRawPtrHandler ()
		{
			if (cb_swigGetRawPtr == null)
				cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SwigGetRawPtr);
			return cb_swigGetRawPtr;
		}

		/// <summary>
		/// Java-to-C# path. The long from the virtual SwigGetRawPtr goes back to Java unchanged.
		/// </summary>
		static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.VariantArrayBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SwigGetRawPtr ();
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/constructor[@name='VariantArrayBuilder' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		public unsafe VariantArrayBuilder (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor when a Java object is already
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two arguments follow the order of the "(JZ)V" signature: cPtr as a long in
				// slot 0 and cMemoryOwn as a boolean in slot 1. The same array is passed to both
				// creation steps below.
				JniArgumentValue* __w = stackalloc JniArgumentValue [2];
				__w [0] = new JniArgumentValue (cPtr);
				__w [1] = new JniArgumentValue (cMemoryOwn);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", ((object) this).GetType (), __w);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __w);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilder']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.core.VariantArrayBuilder']]"
		[Register ("getCPtr", "(Lorg/welvoza/core/VariantArrayBuilder;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Core.VariantArrayBuilder obj)
		{
			// A static call, so no instance is needed; _members.StaticMethods resolves the method
			// on the Java class itself.
			const string __id = "getCPtr.(Lorg/welvoza/core/VariantArrayBuilder;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}
	}
}
