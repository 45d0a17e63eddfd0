/*
 * Wraps a Java geometry object so managed code can call it through JNI, and lets Java call back
 * into managed overrides. Every member goes through the static _members table, which looks up Java
 * methods and fields by name plus JNI signature. Instance getters call the Java method and wrap
 * the local reference it returns. Each n_ static method is the reverse path: it turns a Java
 * this-reference back into the managed peer and calls the virtual property or method on it. The
 * (long, bool) constructor creates the Java object itself, while GetCPtr and
 * NewInstanceWithPolymorphic are static calls that need no instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Geometry
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']"
	[global::Android.Runtime.Register ("org/welvoza/geometry/Geometry", DoNotGenerateAcw=true)]
	public class Geometry : global::Java.Lang.Object {


		/// <summary>
		/// Reads and writes the Java instance field swigCMemOwn directly on each access, with no
		/// managed copy; the .Z suffix is the JNI type code for boolean, so the Java field must be
		/// a boolean or the field lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		 protected bool SwigCMemOwn {
			get {
				return _members.InstanceFields.GetBooleanValue("swigCMemOwn.Z", this);
			}
			set {
				_members.InstanceFields.SetValue("swigCMemOwn.Z", this, value);
			}
		}

		/// <summary>
		/// JNI class handle for org/welvoza/geometry/Geometry, taken from the shared _members
		/// table; new hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning _members makes the InvokeVirtual calls below use this class's table. They make
		/// a virtual Java call only when the runtime type is Geometry itself, and a non-virtual one
		/// otherwise, so a managed subclass override reached from Java through an n_ handler does
		/// not recurse into itself.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class handle and managed
		/// type that this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java reference that already exists; transfer says whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Geometry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/constructor[@name='Geometry' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe Geometry (long cPtr, bool cMemoryOwn)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already being set means the Java object exists, for instance when Java
			// created it and the managed peer is being attached, so a second Java instance must
			// not be made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(JZ)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// GetType() rather than typeof(Geometry) lets a managed subclass get its own Java
				// counterpart. StartCreateInstance makes the Java object, SetHandle binds it and
				// keeps the reference, and FinishCreateInstance completes construction with the
				// same two arguments; the three calls must stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getBounds path, built on first request by
		/// GetGetBoundsHandler, which the Register attribute on Bounds names.
		/// </summary>
		static Delegate cb_getBounds;
#pragma warning disable 0169
		static Delegate GetGetBoundsHandler ()
		{
			if (cb_getBounds == null)
				cb_getBounds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBounds);
			return cb_getBounds;
		}

		/// <summary>
		/// Java passes the JNI environment and a borrowed reference to itself; DoNotTransfer leaves
		/// that reference with the caller, and ToLocalJniHandle returns a fresh local reference to
		/// the managed Bounds result.
		/// </summary>
		static IntPtr n_GetBounds (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Geometry.Geometry __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.Geometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Bounds);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Welvoza.Core.Bounds Bounds {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='getBounds' and count(parameter)=0]"
			[Register ("getBounds", "()Lorg/welvoza/core/Bounds;", "GetGetBoundsHandler")]
			get {
				const string __id = "getBounds.()Lorg/welvoza/core/Bounds;";
				try {
					// The local reference from Java is taken over by GetObject (TransferLocalRef),
					// which reuses a registered managed peer for that Java object if there is one;
					// a null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Bounds> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same round trip as getBounds, for getCenterPos returning an LngLat.
		/// </summary>
		static Delegate cb_getCenterPos;
#pragma warning disable 0169
		static Delegate GetGetCenterPosHandler ()
		{
			if (cb_getCenterPos == null)
				cb_getCenterPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCenterPos);
			return cb_getCenterPos;
		}

		static IntPtr n_GetCenterPos (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Geometry.Geometry __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.Geometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CenterPos);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Welvoza.Core.LngLat CenterPos {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='getCenterPos' and count(parameter)=0]"
			[Register ("getCenterPos", "()Lorg/welvoza/core/LngLat;", "GetGetCenterPosHandler")]
			get {
				const string __id = "getCenterPos.()Lorg/welvoza/core/LngLat;";
				try {
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.LngLat> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getClassName;
#pragma warning disable 0169
		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Geometry.Geometry __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.Geometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a new Java string local reference from the managed ClassName, which
			// is what Java expects back for a String return.
			return JNIEnv.NewString (__this.ClassName);
		}
#pragma warning restore 0169

		public virtual unsafe string ClassName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='getClassName' and count(parameter)=0]"
			[Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				const string __id = "getClassName.()Ljava/lang/String;";
				try {
					// GetString copies the Java string into a managed string and releases the
					// local reference it was given.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as getBounds, for getManagerObject.
		/// </summary>
		static Delegate cb_getManagerObject;
#pragma warning disable 0169
		static Delegate GetGetManagerObjectHandler ()
		{
			if (cb_getManagerObject == null)
				cb_getManagerObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetManagerObject);
			return cb_getManagerObject;
		}

		static IntPtr n_GetManagerObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Geometry.Geometry __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.Geometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ManagerObject);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Object ManagerObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='getManagerObject' and count(parameter)=0]"
			[Register ("getManagerObject", "()Ljava/lang/Object;", "GetGetManagerObjectHandler")]
			get {
				const string __id = "getManagerObject.()Ljava/lang/Object;";
				try {
					// The result is typed only as Java.Lang.Object; callers needing a more
					// specific wrapper must convert it themselves.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Geometry.Geometry __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.Geometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java-side call reaches a managed override of Delete if one exists.
			__this.Delete ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			const string __id = "delete.()V";
			try {
				// Calls Java delete() with no arguments; this wrapper's own JNI reference is not
				// disposed by the call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.geometry.Geometry']]"
		[Register ("getCPtr", "(Lorg/welvoza/geometry/Geometry;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Geometry.Geometry obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/geometry/Geometry;)J";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null obj becomes a null Java reference rather than throwing here; what Java
				// returns for it is decided on the Java side.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Org.Welvoza.Geometry.Geometry) obj).Handle);
				// Static call on the class, so no instance handle is needed; the Java long comes
				// back unchanged.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/geometry/Geometry;", "")]
		public static unsafe global::Org.Welvoza.Geometry.Geometry NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/geometry/Geometry;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// cPtr and cMemoryOwn go to the static Java factory as they are.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes over the returned local reference and may reuse an existing
				// managed peer for that Java object.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.Geometry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_swigGetRawPtr;
#pragma warning disable 0169
		static Delegate GetSwigGetRawPtrHandler ()
		{
			if (cb_swigGetRawPtr == null)
				cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SwigGetRawPtr);
			return cb_swigGetRawPtr;
		}

		static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Geometry.Geometry __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.Geometry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reverse path for swigGetRawPtr; the long result needs no reference handling.
			return __this.SwigGetRawPtr ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='Geometry']/method[@name='swigGetRawPtr' and count(parameter)=0]"
		[Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
		public virtual unsafe long SwigGetRawPtr ()
		{
			const string __id = "swigGetRawPtr.()J";
			try {
				// Returns the Java long as-is, with no conversion.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Used by every member above: it resolves and caches Java method and field IDs for this
		/// class on first use, keyed by the name.signature strings in each __id.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/geometry/Geometry", typeof (Geometry));
	}
}
