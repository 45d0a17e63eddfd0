/*
 * Exposes two Java classes to managed code through the Android binding runtime:
 * RedrawRequestListener, whose instances each wrap one Java object, and
 * RedrawRequestListenerModuleJNI, a set of static entry points. Outgoing calls look up a Java
 * method by its "name.signature" key in a per-class JniPeerMembers table and invoke it with a
 * stack-allocated argument array. Incoming calls work for the listener's virtual members: each
 * Register attribute names a static handler getter, which builds and caches a delegate to an n_
 * method. That method finds the managed peer for the Java this reference and calls the virtual
 * member, so a managed subclass override runs when Java invokes the method.
 */
using System;
using Android.Runtime;

namespace Org.Welvoza.Renderers {
	[global::Android.Runtime.Register ("org/welvoza/renderers/RedrawRequestListener", DoNotGenerateAcw=true)]
	public class RedrawRequestListener : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches the delegate its matching Get...Handler builds on first request,
		/// so the delegate is created once and reused for every later registration instead of being
		/// rebuilt.
		/// </summary>
		static Delegate cb_getClassName;
		static Delegate cb_getManagerObject;
		static Delegate cb_delete;
		static Delegate cb_onRedrawRequested;
		static Delegate cb_swigDirectorDisconnect;
		static Delegate cb_swigGetRawPtr;
		static Delegate cb_swigReleaseOwnership;
		static Delegate cb_swigTakeOwnership;
#pragma warning disable 0169
		/// <summary>
		/// Reads and writes the boolean instance field swigCMemOwn on the wrapped Java object; the
		/// ".Z" suffix is the JNI type code for boolean, and it must match the Java field's
		/// declared type or the field lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get { return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this); }
			set { _members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value); }
		}
#pragma warning restore 0169

		/// <summary>
		/// One table per class, keyed by the Java class name and the managed type; every instance
		/// and static call in this class resolves its JNI method or field ID through it by the
		/// string key passed in.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/welvoza/renderers/RedrawRequestListener", typeof (RedrawRequestListener));

		/// <summary>
		/// Handle of the Java class itself, not of any instance; it is taken from the same _members
		/// table, so it stays consistent with the IDs that table resolves.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type
		/// these bindings were declared for, so it can tell a plain wrapper apart from a managed
		/// subclass when choosing how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object; transfer states
		/// whether this wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected RedrawRequestListener (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java object with the no-argument constructor and binds it to this managed
		/// instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RedrawRequestListener () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, for example when Java created it
			// first and the runtime is only activating the managed peer; creating another here
			// would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;
			// Passing GetType() rather than this class lets a managed subclass get its own Java
			// counterpart class instantiated. The handle is set before FinishCreateInstance runs
			// the constructor, so callbacks made during construction can already find this peer.
			reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Same creation sequence as the no-argument constructor, but it calls the Java constructor
		/// taking a long and a boolean, "(JZ)V", with cPtr and cMemoryOwn in that order.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe RedrawRequestListener (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, filled in the order of the signature: index 0 holds the long (J), index 1
			// the boolean (Z).
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
			__args [1] = new global::Java.Interop.JniArgumentValue (cMemoryOwn);
			global::Java.Interop.JniObjectReference reference;
			reference = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Connector named in the Register attribute on ClassName; the runtime calls it when a Java
		/// class needs the managed implementation of getClassName bound.
		/// </summary>
		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		/// <summary>
		/// Entry point from Java: DoNotTransfer leaves the caller's reference alone, and the
		/// managed string becomes a new Java string whose local reference is returned to the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ClassName);
		}
		
		public virtual unsafe string ClassName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='getClassName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				// Calls getClassName virtually on the Java object; TransferLocalRef on the next
				// line lets the conversion release the returned local reference once the text is
				// copied into a managed string.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getClassName.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetManagerObjectHandler ()
		{
			if (cb_getManagerObject == null)
				cb_getManagerObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetManagerObject);
			return cb_getManagerObject;
		}

		/// <summary>
		/// Returns the managed result to Java as a fresh local reference made by ToLocalJniHandle,
		/// so the Java caller receives a reference it can use after this method returns.
		/// </summary>
		static IntPtr n_GetManagerObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ManagerObject);
		}
		
		public virtual unsafe global::Java.Lang.Object ManagerObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='getManagerObject' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getManagerObject", "()Ljava/lang/Object;", "GetGetManagerObjectHandler")]
			get {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getManagerObject.()Ljava/lang/Object;", this, null);
				// GetObject reuses the managed wrapper already tied to the returned Java object if
				// there is one, otherwise it wraps the reference, taking ownership of the local
				// reference either way.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Java-side delete lands here and is dispatched to the virtual Delete, so a managed
		/// override replaces the default behavior.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='delete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			// Default behavior: forwards to the Java delete method on the wrapped object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("delete.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.renderers.RedrawRequestListener']]"
		[global::Android.Runtime.Register ("getCPtr", "(Lorg/welvoza/renderers/RedrawRequestListener;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Renderers.RedrawRequestListener obj)
		{
			// Static Java method; takes the wrapper and returns a long read by the Java side.
			const string __id = "getCPtr.(Lorg/welvoza/renderers/RedrawRequestListener;)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null argument is sent as a null Java reference (IntPtr.Zero), so the null case is
			// decided by the Java method, not here.
			__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/renderers/RedrawRequestListener;", "")]
		public static unsafe global::Org.Welvoza.Renderers.RedrawRequestListener NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			// Static factory: passes cPtr and cMemoryOwn to Java and wraps whatever
			// RedrawRequestListener object it returns.
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/renderers/RedrawRequestListener;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
			__args [1] = new global::Java.Interop.JniArgumentValue (cMemoryOwn);
			// The returned local reference is handed to GetObject with TransferLocalRef, so the
			// result shares a wrapper with any existing managed peer for the same Java object.
			var __rm = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			return __rm;
		}


		static Delegate GetOnRedrawRequestedHandler ()
		{
			if (cb_onRedrawRequested == null)
				cb_onRedrawRequested = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRedrawRequested);
			return cb_onRedrawRequested;
		}

		/// <summary>
		/// Incoming onRedrawRequested calls from Java are routed to the virtual method, so a
		/// managed subclass receives them by overriding OnRedrawRequested.
		/// </summary>
		static void n_OnRedrawRequested (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnRedrawRequested ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='onRedrawRequested' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onRedrawRequested", "()V", "GetOnRedrawRequestedHandler")]
		public virtual unsafe void OnRedrawRequested ()
		{
			// Base implementation forwards to the Java method; an override that calls
			// base.OnRedrawRequested ends up here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onRedrawRequested.()V", this, null);
		}

		static Delegate GetSwigDirectorDisconnectHandler ()
		{
			if (cb_swigDirectorDisconnect == null)
				cb_swigDirectorDisconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SwigDirectorDisconnect);
			return cb_swigDirectorDisconnect;
		}

		/// <summary>
		/// Routes the Java callback to the protected virtual SwigDirectorDisconnect, which managed
		/// subclasses may override.
		/// </summary>
		static void n_SwigDirectorDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SwigDirectorDisconnect ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='swigDirectorDisconnect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("swigDirectorDisconnect", "()V", "GetSwigDirectorDisconnectHandler")]
		protected virtual unsafe void SwigDirectorDisconnect ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("swigDirectorDisconnect.()V", this, null);
		}

		static Delegate GetSwigGetRawPtrHandler ()
		{
			if (cb_swigGetRawPtr == null)
				cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SwigGetRawPtr);
			return cb_swigGetRawPtr;
		}

		/// <summary>
		/// Returns the long produced by the managed SwigGetRawPtr straight back to Java; a long
		/// needs no reference handling, unlike the object results above.
		/// </summary>
		static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.SwigGetRawPtr ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='swigGetRawPtr' and count(parameter)=0]"
		[global::Android.Runtime.Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
		public virtual unsafe long SwigGetRawPtr ()
		{
			// Default path: reads the long from the Java swigGetRawPtr method through a virtual
			// call.
			const string __id = "swigGetRawPtr.()J";
			try {

				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetSwigReleaseOwnershipHandler ()
		{
			if (cb_swigReleaseOwnership == null)
				cb_swigReleaseOwnership = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SwigReleaseOwnership);
			return cb_swigReleaseOwnership;
		}

		/// <summary>
		/// Routes Java's swigReleaseOwnership to the managed virtual method of the same name.
		/// </summary>
		static void n_SwigReleaseOwnership (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SwigReleaseOwnership ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='swigReleaseOwnership' and count(parameter)=0]"
		[global::Android.Runtime.Register ("swigReleaseOwnership", "()V", "GetSwigReleaseOwnershipHandler")]
		public virtual unsafe void SwigReleaseOwnership ()
		{
			// Forwards to the Java swigReleaseOwnership method on the wrapped object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("swigReleaseOwnership.()V", this, null);
		}

		static Delegate GetSwigTakeOwnershipHandler ()
		{
			if (cb_swigTakeOwnership == null)
				cb_swigTakeOwnership = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SwigTakeOwnership);
			return cb_swigTakeOwnership;
		}

		/// <summary>
		/// Routes Java's swigTakeOwnership to the managed virtual method of the same name.
		/// </summary>
		static void n_SwigTakeOwnership (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Renderers.RedrawRequestListener __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Renderers.RedrawRequestListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SwigTakeOwnership ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListener']/method[@name='swigTakeOwnership' and count(parameter)=0]"
		[global::Android.Runtime.Register ("swigTakeOwnership", "()V", "GetSwigTakeOwnershipHandler")]
		public virtual unsafe void SwigTakeOwnership ()
		{
			// Forwards to the Java swigTakeOwnership method on the wrapped object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("swigTakeOwnership.()V", this, null);
		}

	}

	/// <summary>
	/// Static-only companion: each method packs its arguments in the exact order of the Java
	/// signature and calls the static Java method of the same name. It registers no callbacks, so
	/// none of these methods can be overridden from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("org/welvoza/renderers/RedrawRequestListenerModuleJNI", DoNotGenerateAcw=true)]
	public class RedrawRequestListenerModuleJNI : global::Java.Lang.Object {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/welvoza/renderers/RedrawRequestListenerModuleJNI", typeof (RedrawRequestListenerModuleJNI));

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
		/// Wraps an existing Java reference of this class; transfer decides whether the wrapper
		/// takes ownership.
		/// </summary>
		protected RedrawRequestListenerModuleJNI (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RedrawRequestListenerModuleJNI () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a Java object to this instance.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;
			reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='RedrawRequestListener_change_ownership' and count(parameter)=3 and parameter[1][@type='org.welvoza.renderers.RedrawRequestListener'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("RedrawRequestListener_change_ownership", "(Lorg/welvoza/renderers/RedrawRequestListener;JZ)V", "")]
		public static unsafe void RedrawRequestListener_change_ownership (global::Org.Welvoza.Renderers.RedrawRequestListener p0, long p1, bool p2)
		{
			// Signature order is object, long, boolean; unlike the getters below, the listener
			// comes first here.
			const string __id = "RedrawRequestListener_change_ownership.(Lorg/welvoza/renderers/RedrawRequestListener;JZ)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			// A null listener is sent as a null Java reference rather than raising an exception on
			// the managed side.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='RedrawRequestListener_director_connect' and count(parameter)=4 and parameter[1][@type='org.welvoza.renderers.RedrawRequestListener'] and parameter[2][@type='long'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("RedrawRequestListener_director_connect", "(Lorg/welvoza/renderers/RedrawRequestListener;JZZ)V", "")]
		public static unsafe void RedrawRequestListener_director_connect (global::Org.Welvoza.Renderers.RedrawRequestListener p0, long p1, bool p2, bool p3)
		{
			// Four slots: the listener, a long and two booleans, matching
			// "(Lorg/welvoza/renderers/RedrawRequestListener;JZZ)V" in order.
			const string __id = "RedrawRequestListener_director_connect.(Lorg/welvoza/renderers/RedrawRequestListener;JZZ)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='RedrawRequestListener_getClassName' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.renderers.RedrawRequestListener']]"
		[global::Android.Runtime.Register ("RedrawRequestListener_getClassName", "(JLorg/welvoza/renderers/RedrawRequestListener;)Ljava/lang/String;", "")]
		public static unsafe string RedrawRequestListener_getClassName (long p0, global::Org.Welvoza.Renderers.RedrawRequestListener p1)
		{
			// Here the long comes first and the listener second, so the slot order differs from
			// RedrawRequestListener_change_ownership.
			const string __id = "RedrawRequestListener_getClassName.(JLorg/welvoza/renderers/RedrawRequestListener;)Ljava/lang/String;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned Java string's local reference is released once its text is copied into
			// the managed string.
			var __rm = global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='RedrawRequestListener_getManagerObject' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.renderers.RedrawRequestListener']]"
		[global::Android.Runtime.Register ("RedrawRequestListener_getManagerObject", "(JLorg/welvoza/renderers/RedrawRequestListener;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object RedrawRequestListener_getManagerObject (long p0, global::Org.Welvoza.Renderers.RedrawRequestListener p1)
		{
			const string __id = "RedrawRequestListener_getManagerObject.(JLorg/welvoza/renderers/RedrawRequestListener;)Ljava/lang/Object;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Wraps the returned Java object, reusing an existing managed peer for it when one
			// exists.
			var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='RedrawRequestListener_onRedrawRequested' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.renderers.RedrawRequestListener']]"
		[global::Android.Runtime.Register ("RedrawRequestListener_onRedrawRequested", "(JLorg/welvoza/renderers/RedrawRequestListener;)V", "")]
		public static unsafe void RedrawRequestListener_onRedrawRequested (long p0, global::Org.Welvoza.Renderers.RedrawRequestListener p1)
		{
			// Passes the long and the listener to the static Java method; nothing is returned.
			const string __id = "RedrawRequestListener_onRedrawRequested.(JLorg/welvoza/renderers/RedrawRequestListener;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='RedrawRequestListener_onRedrawRequestedSwigExplicitRedrawRequestListener' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.renderers.RedrawRequestListener']]"
		[global::Android.Runtime.Register ("RedrawRequestListener_onRedrawRequestedSwigExplicitRedrawRequestListener", "(JLorg/welvoza/renderers/RedrawRequestListener;)V", "")]
		public static unsafe void RedrawRequestListener_onRedrawRequestedSwigExplicitRedrawRequestListener (long p0, global::Org.Welvoza.Renderers.RedrawRequestListener p1)
		{
			// Same argument layout as RedrawRequestListener_onRedrawRequested, but it calls a
			// separate static Java method.
			const string __id = "RedrawRequestListener_onRedrawRequestedSwigExplicitRedrawRequestListener.(JLorg/welvoza/renderers/RedrawRequestListener;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='RedrawRequestListener_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.renderers.RedrawRequestListener']]"
		[global::Android.Runtime.Register ("RedrawRequestListener_swigGetRawPtr", "(JLorg/welvoza/renderers/RedrawRequestListener;)J", "")]
		public static unsafe long RedrawRequestListener_swigGetRawPtr (long p0, global::Org.Welvoza.Renderers.RedrawRequestListener p1)
		{
			// Returns the long from the static Java method unchanged.
			const string __id = "RedrawRequestListener_swigGetRawPtr.(JLorg/welvoza/renderers/RedrawRequestListener;)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='SwigDirector_RedrawRequestListener_onRedrawRequested' and count(parameter)=1 and parameter[1][@type='org.welvoza.renderers.RedrawRequestListener']]"
		[global::Android.Runtime.Register ("SwigDirector_RedrawRequestListener_onRedrawRequested", "(Lorg/welvoza/renderers/RedrawRequestListener;)V", "")]
		public static unsafe void SwigDirector_RedrawRequestListener_onRedrawRequested (global::Org.Welvoza.Renderers.RedrawRequestListener self)
		{
			// Takes only the listener; a null self is sent as a null Java reference.
			const string __id = "SwigDirector_RedrawRequestListener_onRedrawRequested.(Lorg/welvoza/renderers/RedrawRequestListener;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) self).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='delete_RedrawRequestListener' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("delete_RedrawRequestListener", "(J)V", "")]
		public static unsafe void Delete_RedrawRequestListener (long p0)
		{
			// Single long argument; the call has no result and does not touch any managed wrapper.
			const string __id = "delete_RedrawRequestListener.(J)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.renderers']/class[@name='RedrawRequestListenerModuleJNI']/method[@name='new_RedrawRequestListener' and count(parameter)=0]"
		[global::Android.Runtime.Register ("new_RedrawRequestListener", "()J", "")]
		public static unsafe long New_RedrawRequestListener ()
		{
			// No arguments, so null is passed for the argument array; the long from the static
			// Java method is returned unchanged.
			const string __id = "new_RedrawRequestListener.()J";
			try {

				var __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
				return __rm;
			} finally {
			}
		}

	}
}
