/*
 * Wraps the Java class org/welvoza/geometry/PolygonGeom so managed code can build polygons from
 * coordinate vectors and read their poses, holes and rings. Every constructor, property and static
 * method forwards to Java through JNI. Calls use either the shared _members table or method IDs
 * looked up once and cached in static fields. For each of the three getters, a static delegate and
 * an n_ callback let Java call back into a managed override. Java objects come back wrapped with
 * TransferLocalRef, so the wrapper takes ownership of the local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Geometry {
	[global::Android.Runtime.Register ("org/welvoza/geometry/PolygonGeom", DoNotGenerateAcw=true)]
	public partial class PolygonGeom : Org.Welvoza.Geometry.Geometry {
		/// <summary>
		/// The Java class name and the managed type are both registered here. The new modifier
		/// hides the base Geometry table, so lookups resolve against PolygonGeom's own Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/geometry/PolygonGeom", typeof (PolygonGeom));
		/// <summary>
		/// This is the raw JNI class handle from _members, and it is the target of every static
		/// call below that uses a cached method ID.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return PolygonGeom._members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return PolygonGeom._members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java and managed types to the
		/// binding runtime, which uses them when dispatching calls on derived types.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return PolygonGeom._members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return PolygonGeom._members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor is used when the runtime wraps a Java object that already exists. How
		/// the handle is adopted depends on the ownership value passed in.
		/// </summary>
		protected PolygonGeom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The signature (JZ)V means this constructor takes a long and a boolean and returns void.
		/// The long is passed as cPtr, the boolean as cMemoryOwn.
		/// </summary>
		[Register (".ctor", "(JZ)V", "")]
		public unsafe PolygonGeom (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(JZ)V";

			// If a Java peer is already attached, returning here avoids creating a second Java
			// object for the same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack. It must stay valid until
				// FinishCreateInstance returns, because both creation steps read it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// StartCreateInstance creates the Java object for the runtime type from GetType().
				// SetHandle then takes over the returned local reference. FinishCreateInstance
				// completes construction using the same arguments, which only works after the
				// handle is set.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		[Register (".ctor", "(Lorg/welvoza/core/LngLatVector;)V", "")]
		public unsafe PolygonGeom (Org.Welvoza.Core.LngLatVector poses) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/welvoza/core/LngLatVector;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null vector becomes IntPtr.Zero, so Java receives null rather than the call
				// failing in managed code.
				__args [0] = new JniArgumentValue ((poses == null) ? IntPtr.Zero : poses.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This overload takes an outer vector plus a vector of vectors. Each null argument is
		/// passed to Java as a null reference.
		/// </summary>
		[Register (".ctor", "(Lorg/welvoza/core/LngLatVector;Lorg/welvoza/core/LngLatVectorVector;)V", "")]
		public unsafe PolygonGeom (Org.Welvoza.Core.LngLatVector poses, Org.Welvoza.Core.LngLatVectorVector holes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/welvoza/core/LngLatVector;Lorg/welvoza/core/LngLatVectorVector;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((poses == null) ? IntPtr.Zero : poses.Handle);
				__args [1] = new JniArgumentValue ((holes == null) ? IntPtr.Zero : holes.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This overload takes a single vector-of-vectors argument, and a null value is passed to
		/// Java as null.
		/// </summary>
		[Register (".ctor", "(Lorg/welvoza/core/LngLatVectorVector;)V", "")]
		public unsafe PolygonGeom (Org.Welvoza.Core.LngLatVectorVector rings) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lorg/welvoza/core/LngLatVectorVector;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((rings == null) ? IntPtr.Zero : rings.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The delegate is built on first request and then reused for every Java-to-managed call of
		/// getHoles.
		/// </summary>
		static Delegate cb_getHoles;
#pragma warning disable 0169
		static Delegate GetGetHolesHandler ()
		{
			if (cb_getHoles == null)
				cb_getHoles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHoles);
			return cb_getHoles;
		}

		/// <summary>
		/// Java calls this callback for getHoles. It finds the managed peer without taking
		/// ownership of native__this, reads Holes from it, and returns a fresh local JNI handle.
		/// </summary>
		static IntPtr n_GetHoles (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Welvoza.Geometry.PolygonGeom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Holes);
		}
#pragma warning restore 0169

		public virtual unsafe Org.Welvoza.Core.LngLatVectorVector Holes {
			[Register ("getHoles", "()Lorg/welvoza/core/LngLatVectorVector;", "GetGetHolesHandler")]
			get {
				const string __id = "getHoles.()Lorg/welvoza/core/LngLatVectorVector;";
				try {
					// The call is dispatched through _members by name and signature, so no method
					// ID is cached here.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper. A zero
					// handle results in null.
					return Java.Lang.Object.GetObject<Org.Welvoza.Core.LngLatVectorVector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// This follows the same lazy delegate caching as cb_getHoles, here for getPoses.
		/// </summary>
		static Delegate cb_getPoses;
#pragma warning disable 0169
		static Delegate GetGetPosesHandler ()
		{
			if (cb_getPoses == null)
				cb_getPoses = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPoses);
			return cb_getPoses;
		}

		static IntPtr n_GetPoses (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Welvoza.Geometry.PolygonGeom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Poses);
		}
#pragma warning restore 0169

		/// <summary>
		/// Poses returns a single vector, unlike Holes and Rings, which return vectors of vectors.
		/// </summary>
		public virtual unsafe Org.Welvoza.Core.LngLatVector Poses {
			[Register ("getPoses", "()Lorg/welvoza/core/LngLatVector;", "GetGetPosesHandler")]
			get {
				const string __id = "getPoses.()Lorg/welvoza/core/LngLatVector;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return Java.Lang.Object.GetObject<Org.Welvoza.Core.LngLatVector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// This follows the same lazy delegate caching as cb_getHoles, here for getRings.
		/// </summary>
		static Delegate cb_getRings;
#pragma warning disable 0169
		static Delegate GetGetRingsHandler ()
		{
			if (cb_getRings == null)
				cb_getRings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRings);
			return cb_getRings;
		}

		static IntPtr n_GetRings (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Welvoza.Geometry.PolygonGeom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Rings);
		}
#pragma warning restore 0169

		public virtual unsafe Org.Welvoza.Core.LngLatVectorVector Rings {
			[Register ("getRings", "()Lorg/welvoza/core/LngLatVectorVector;", "GetGetRingsHandler")]
			get {
				const string __id = "getRings.()Lorg/welvoza/core/LngLatVectorVector;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return Java.Lang.Object.GetObject<Org.Welvoza.Core.LngLatVectorVector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// This field holds the static method ID, which is zero until the first call to GetCPtr
		/// looks it up on class_ref.
		/// </summary>
		static IntPtr id_getCPtr_Lorg_welvoza_geometry_PolygonGeom_;
		[Register ("getCPtr", "(Lorg/welvoza/geometry/PolygonGeom;)J", "")]
		public static unsafe long GetCPtr (PolygonGeom obj)
		{
			if (id_getCPtr_Lorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_getCPtr_Lorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "getCPtr", "(Lorg/welvoza/geometry/PolygonGeom;)J");
			try {
				JValue* __args = stackalloc JValue [1];
				// The managed wrapper is marshalled into a JValue, which carries the Java
				// reference of obj.
				__args [0] = new JValue (obj);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getCPtr_Lorg_welvoza_geometry_PolygonGeom_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// This field caches the method ID for newInstanceWithPolymorphic after its first lookup.
		/// </summary>
		static IntPtr id_newInstanceWithPolymorphic_JZ;
		[Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/geometry/PolygonGeom;", "")]
		public static unsafe Org.Welvoza.Geometry.PolygonGeom NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			if (id_newInstanceWithPolymorphic_JZ == IntPtr.Zero)
				id_newInstanceWithPolymorphic_JZ = JNIEnv.GetStaticMethodID (class_ref, "newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/geometry/PolygonGeom;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (cPtr);
				__args [1] = new JValue (cMemoryOwn);
				// The Java method returns an object. Its local reference is wrapped as a
				// PolygonGeom, and the wrapper then owns that reference.
				Org.Welvoza.Geometry.PolygonGeom __ret = Java.Lang.Object.GetObject<Org.Welvoza.Geometry.PolygonGeom> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newInstanceWithPolymorphic_JZ, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

	}

}
