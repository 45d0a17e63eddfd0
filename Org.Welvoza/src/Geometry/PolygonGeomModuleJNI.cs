/*
 * Exposes the static methods of the Java class org/welvoza/geometry/PolygonGeomModuleJNI as
 * managed static methods, covering PolygonGeom and PolygonGeomVector operations. Each wrapper
 * looks up its Java method ID on first use, caches it in a static IntPtr field, packs its
 * arguments into a stack-allocated JValue array in signature order, and calls the static method on
 * class_ref. Most methods pair a long with the matching Java wrapper object and return a plain
 * long, which is passed through unchanged. Only the string and Object results are converted, and
 * those converted results take ownership of the returned local reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Geometry {
	[global::Android.Runtime.Register ("org/welvoza/geometry/PolygonGeomModuleJNI", DoNotGenerateAcw=true)]
	public partial class PolygonGeomModuleJNI : Java.Lang.Object {
		/// <summary>
		/// This table ties the managed type to the Java class name and is the source of class_ref
		/// for every static call in this class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/geometry/PolygonGeomModuleJNI", typeof (PolygonGeomModuleJNI));
		/// <summary>
		/// This is the JNI class handle that every GetStaticMethodID lookup and static call in this
		/// class uses.
		/// </summary>
		internal static IntPtr class_ref {
			get { return PolygonGeomModuleJNI._members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return PolygonGeomModuleJNI._members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType describe this class's Java and managed types to the
		/// binding runtime.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return PolygonGeomModuleJNI._members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return PolygonGeomModuleJNI._members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor is used by the runtime to wrap an existing Java instance, with handle
		/// ownership decided by transfer.
		/// </summary>
		protected PolygonGeomModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The signature ()V marks a Java constructor with no arguments. Null is passed as the
		/// argument array for both creation steps.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe PolygonGeomModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// An instance that already has a Java handle is not created again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The object is created for GetType(), the handle is taken over, and construction
				// is then completed. The handle has to be set between the two steps.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// This field caches the method ID for PolygonGeomVector_add. It stays IntPtr.Zero until
		/// the first call.
		/// </summary>
		static IntPtr id_PolygonGeomVector_add_JLorg_welvoza_geometry_PolygonGeomVector_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeomVector_add", "(JLorg/welvoza/geometry/PolygonGeomVector;JLorg/welvoza/geometry/PolygonGeom;)V", "")]
		public static unsafe void PolygonGeomVector_add (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1, long p2, Org.Welvoza.Geometry.PolygonGeom p3)
		{
			// The lookup runs only while the cached ID is zero, and later calls reuse the stored
			// ID.
			if (id_PolygonGeomVector_add_JLorg_welvoza_geometry_PolygonGeomVector_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeomVector_add_JLorg_welvoza_geometry_PolygonGeomVector_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_add", "(JLorg/welvoza/geometry/PolygonGeomVector;JLorg/welvoza/geometry/PolygonGeom;)V");
			try {
				// Four slots match the signature (J, vector object, J, geometry object). As an
				// example, p0 fills slot 0 as a long and p3 fills slot 3 as an object reference.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The Java method returns void, so nothing is read back from the call.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_PolygonGeomVector_add_JLorg_welvoza_geometry_PolygonGeomVector_JLorg_welvoza_geometry_PolygonGeom_, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the capacity lookup. It takes a long and the vector wrapper and returns the Java
		/// long result.
		/// </summary>
		static IntPtr id_PolygonGeomVector_capacity_JLorg_welvoza_geometry_PolygonGeomVector_;
		[Register ("PolygonGeomVector_capacity", "(JLorg/welvoza/geometry/PolygonGeomVector;)J", "")]
		public static unsafe long PolygonGeomVector_capacity (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1)
		{
			if (id_PolygonGeomVector_capacity_JLorg_welvoza_geometry_PolygonGeomVector_ == IntPtr.Zero)
				id_PolygonGeomVector_capacity_JLorg_welvoza_geometry_PolygonGeomVector_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_capacity", "(JLorg/welvoza/geometry/PolygonGeomVector;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The long from Java is returned as is, and no bounds check or conversion is done
				// here.
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeomVector_capacity_JLorg_welvoza_geometry_PolygonGeomVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The clear wrapper caches its method ID in this field, following the same pattern as the
		/// other PolygonGeomVector methods.
		/// </summary>
		static IntPtr id_PolygonGeomVector_clear_JLorg_welvoza_geometry_PolygonGeomVector_;
		[Register ("PolygonGeomVector_clear", "(JLorg/welvoza/geometry/PolygonGeomVector;)V", "")]
		public static unsafe void PolygonGeomVector_clear (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1)
		{
			if (id_PolygonGeomVector_clear_JLorg_welvoza_geometry_PolygonGeomVector_ == IntPtr.Zero)
				id_PolygonGeomVector_clear_JLorg_welvoza_geometry_PolygonGeomVector_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_clear", "(JLorg/welvoza/geometry/PolygonGeomVector;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// This is a void static call, so the only effect is whatever the Java method does
				// to the vector.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_PolygonGeomVector_clear_JLorg_welvoza_geometry_PolygonGeomVector_, __args);
			} finally {
			}
		}

		/// <summary>
		/// The get wrapper's signature ends in I, so the index is passed as a 32-bit int, while the
		/// result is a long.
		/// </summary>
		static IntPtr id_PolygonGeomVector_get_JLorg_welvoza_geometry_PolygonGeomVector_I;
		[Register ("PolygonGeomVector_get", "(JLorg/welvoza/geometry/PolygonGeomVector;I)J", "")]
		public static unsafe long PolygonGeomVector_get (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1, int p2)
		{
			if (id_PolygonGeomVector_get_JLorg_welvoza_geometry_PolygonGeomVector_I == IntPtr.Zero)
				id_PolygonGeomVector_get_JLorg_welvoza_geometry_PolygonGeomVector_I = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_get", "(JLorg/welvoza/geometry/PolygonGeomVector;I)J");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The index is placed third, after the long and the vector object, because JNI
				// reads arguments in signature order.
				__args [2] = new JValue (p2);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeomVector_get_JLorg_welvoza_geometry_PolygonGeomVector_I, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The isEmpty wrapper returns a JNI boolean, marshalled as a C# bool.
		/// </summary>
		static IntPtr id_PolygonGeomVector_isEmpty_JLorg_welvoza_geometry_PolygonGeomVector_;
		[Register ("PolygonGeomVector_isEmpty", "(JLorg/welvoza/geometry/PolygonGeomVector;)Z", "")]
		public static unsafe bool PolygonGeomVector_isEmpty (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1)
		{
			if (id_PolygonGeomVector_isEmpty_JLorg_welvoza_geometry_PolygonGeomVector_ == IntPtr.Zero)
				id_PolygonGeomVector_isEmpty_JLorg_welvoza_geometry_PolygonGeomVector_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_isEmpty", "(JLorg/welvoza/geometry/PolygonGeomVector;)Z");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// CallStaticBooleanMethod is used because the signature ends in Z.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_PolygonGeomVector_isEmpty_JLorg_welvoza_geometry_PolygonGeomVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The reserve wrapper's signature ends in J, so the requested amount is passed as a long.
		/// </summary>
		static IntPtr id_PolygonGeomVector_reserve_JLorg_welvoza_geometry_PolygonGeomVector_J;
		[Register ("PolygonGeomVector_reserve", "(JLorg/welvoza/geometry/PolygonGeomVector;J)V", "")]
		public static unsafe void PolygonGeomVector_reserve (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1, long p2)
		{
			if (id_PolygonGeomVector_reserve_JLorg_welvoza_geometry_PolygonGeomVector_J == IntPtr.Zero)
				id_PolygonGeomVector_reserve_JLorg_welvoza_geometry_PolygonGeomVector_J = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_reserve", "(JLorg/welvoza/geometry/PolygonGeomVector;J)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The third slot carries p2 as a 64-bit value, matching the J in the signature.
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_PolygonGeomVector_reserve_JLorg_welvoza_geometry_PolygonGeomVector_J, __args);
			} finally {
			}
		}

		/// <summary>
		/// The set wrapper takes five arguments: a long, the vector, an int index, then a long
		/// paired with the PolygonGeom element.
		/// </summary>
		static IntPtr id_PolygonGeomVector_set_JLorg_welvoza_geometry_PolygonGeomVector_IJLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeomVector_set", "(JLorg/welvoza/geometry/PolygonGeomVector;IJLorg/welvoza/geometry/PolygonGeom;)V", "")]
		public static unsafe void PolygonGeomVector_set (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1, int p2, long p3, Org.Welvoza.Geometry.PolygonGeom p4)
		{
			if (id_PolygonGeomVector_set_JLorg_welvoza_geometry_PolygonGeomVector_IJLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeomVector_set_JLorg_welvoza_geometry_PolygonGeomVector_IJLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_set", "(JLorg/welvoza/geometry/PolygonGeomVector;IJLorg/welvoza/geometry/PolygonGeom;)V");
			try {
				// Five JValue slots are filled in signature order (J, object, I, J, object).
				// Reordering them would not match the method ID's signature.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_PolygonGeomVector_set_JLorg_welvoza_geometry_PolygonGeomVector_IJLorg_welvoza_geometry_PolygonGeom_, __args);
			} finally {
			}
		}

		/// <summary>
		/// The size wrapper returns the Java long result unchanged.
		/// </summary>
		static IntPtr id_PolygonGeomVector_size_JLorg_welvoza_geometry_PolygonGeomVector_;
		[Register ("PolygonGeomVector_size", "(JLorg/welvoza/geometry/PolygonGeomVector;)J", "")]
		public static unsafe long PolygonGeomVector_size (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1)
		{
			if (id_PolygonGeomVector_size_JLorg_welvoza_geometry_PolygonGeomVector_ == IntPtr.Zero)
				id_PolygonGeomVector_size_JLorg_welvoza_geometry_PolygonGeomVector_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_size", "(JLorg/welvoza/geometry/PolygonGeomVector;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The result is widened to long by the Java signature, so callers needing an int
				// must convert it themselves.
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeomVector_size_JLorg_welvoza_geometry_PolygonGeomVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// This is the swigGetRawPtr variant for vectors, which returns a long for the
		/// long-and-wrapper pair it is given.
		/// </summary>
		static IntPtr id_PolygonGeomVector_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeomVector_;
		[Register ("PolygonGeomVector_swigGetRawPtr", "(JLorg/welvoza/geometry/PolygonGeomVector;)J", "")]
		public static unsafe long PolygonGeomVector_swigGetRawPtr (long p0, Org.Welvoza.Geometry.PolygonGeomVector p1)
		{
			if (id_PolygonGeomVector_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeomVector_ == IntPtr.Zero)
				id_PolygonGeomVector_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeomVector_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeomVector_swigGetRawPtr", "(JLorg/welvoza/geometry/PolygonGeomVector;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeomVector_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeomVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// This wrapper takes a single long and returns a long, with no Java object argument,
		/// because its signature is (J)J.
		/// </summary>
		static IntPtr id_PolygonGeom_SWIGSmartPtrUpcast_J;
		[Register ("PolygonGeom_SWIGSmartPtrUpcast", "(J)J", "")]
		public static unsafe long PolygonGeom_SWIGSmartPtrUpcast (long p0)
		{
			if (id_PolygonGeom_SWIGSmartPtrUpcast_J == IntPtr.Zero)
				id_PolygonGeom_SWIGSmartPtrUpcast_J = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_SWIGSmartPtrUpcast", "(J)J");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The long returned by Java is passed straight through to the caller.
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeom_SWIGSmartPtrUpcast_J, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The getCenterPos wrapper returns a long rather than a wrapped object, so the caller must
		/// interpret the value.
		/// </summary>
		static IntPtr id_PolygonGeom_getCenterPos_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeom_getCenterPos", "(JLorg/welvoza/geometry/PolygonGeom;)J", "")]
		public static unsafe long PolygonGeom_getCenterPos (long p0, Org.Welvoza.Geometry.PolygonGeom p1)
		{
			if (id_PolygonGeom_getCenterPos_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeom_getCenterPos_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_getCenterPos", "(JLorg/welvoza/geometry/PolygonGeom;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeom_getCenterPos_JLorg_welvoza_geometry_PolygonGeom_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The getClassName wrapper returns a Java string, converted to a managed string.
		/// </summary>
		static IntPtr id_PolygonGeom_getClassName_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeom_getClassName", "(JLorg/welvoza/geometry/PolygonGeom;)Ljava/lang/String;", "")]
		public static unsafe string PolygonGeom_getClassName (long p0, Org.Welvoza.Geometry.PolygonGeom p1)
		{
			if (id_PolygonGeom_getClassName_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeom_getClassName_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_getClassName", "(JLorg/welvoza/geometry/PolygonGeom;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// GetString reads the returned local reference and takes ownership of it because
				// of TransferLocalRef, so the reference is not leaked.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_PolygonGeom_getClassName_JLorg_welvoza_geometry_PolygonGeom_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The getHoles wrapper returns a long, unlike the Holes property on PolygonGeom, which
		/// returns a wrapped vector.
		/// </summary>
		static IntPtr id_PolygonGeom_getHoles_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeom_getHoles", "(JLorg/welvoza/geometry/PolygonGeom;)J", "")]
		public static unsafe long PolygonGeom_getHoles (long p0, Org.Welvoza.Geometry.PolygonGeom p1)
		{
			if (id_PolygonGeom_getHoles_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeom_getHoles_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_getHoles", "(JLorg/welvoza/geometry/PolygonGeom;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeom_getHoles_JLorg_welvoza_geometry_PolygonGeom_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The getManagerObject wrapper returns a plain java.lang.Object, wrapped without a more
		/// specific type.
		/// </summary>
		static IntPtr id_PolygonGeom_getManagerObject_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeom_getManagerObject", "(JLorg/welvoza/geometry/PolygonGeom;)Ljava/lang/Object;", "")]
		public static unsafe Java.Lang.Object PolygonGeom_getManagerObject (long p0, Org.Welvoza.Geometry.PolygonGeom p1)
		{
			if (id_PolygonGeom_getManagerObject_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeom_getManagerObject_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_getManagerObject", "(JLorg/welvoza/geometry/PolygonGeom;)Ljava/lang/Object;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The returned local reference is wrapped as Java.Lang.Object and owned by that
				// wrapper, and a zero handle gives null.
				Java.Lang.Object __ret = Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_PolygonGeom_getManagerObject_JLorg_welvoza_geometry_PolygonGeom_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The getPoses wrapper returns the Java long result for the given pointer and polygon
		/// pair.
		/// </summary>
		static IntPtr id_PolygonGeom_getPoses_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeom_getPoses", "(JLorg/welvoza/geometry/PolygonGeom;)J", "")]
		public static unsafe long PolygonGeom_getPoses (long p0, Org.Welvoza.Geometry.PolygonGeom p1)
		{
			if (id_PolygonGeom_getPoses_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeom_getPoses_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_getPoses", "(JLorg/welvoza/geometry/PolygonGeom;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeom_getPoses_JLorg_welvoza_geometry_PolygonGeom_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The getRings wrapper returns a long and takes the same two arguments as getHoles and
		/// getPoses.
		/// </summary>
		static IntPtr id_PolygonGeom_getRings_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeom_getRings", "(JLorg/welvoza/geometry/PolygonGeom;)J", "")]
		public static unsafe long PolygonGeom_getRings (long p0, Org.Welvoza.Geometry.PolygonGeom p1)
		{
			if (id_PolygonGeom_getRings_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeom_getRings_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_getRings", "(JLorg/welvoza/geometry/PolygonGeom;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeom_getRings_JLorg_welvoza_geometry_PolygonGeom_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The swigGetRawPtr wrapper for PolygonGeom takes the same argument shape as the vector
		/// variant above.
		/// </summary>
		static IntPtr id_PolygonGeom_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeom_;
		[Register ("PolygonGeom_swigGetRawPtr", "(JLorg/welvoza/geometry/PolygonGeom;)J", "")]
		public static unsafe long PolygonGeom_swigGetRawPtr (long p0, Org.Welvoza.Geometry.PolygonGeom p1)
		{
			if (id_PolygonGeom_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeom_ == IntPtr.Zero)
				id_PolygonGeom_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeom_ = JNIEnv.GetStaticMethodID (class_ref, "PolygonGeom_swigGetRawPtr", "(JLorg/welvoza/geometry/PolygonGeom;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_PolygonGeom_swigGetRawPtr_JLorg_welvoza_geometry_PolygonGeom_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The delete_PolygonGeom wrapper takes only the long value, with no wrapper object.
		/// </summary>
		static IntPtr id_delete_PolygonGeom_J;
		[Register ("delete_PolygonGeom", "(J)V", "")]
		public static unsafe void Delete_PolygonGeom (long p0)
		{
			if (id_delete_PolygonGeom_J == IntPtr.Zero)
				id_delete_PolygonGeom_J = JNIEnv.GetStaticMethodID (class_ref, "delete_PolygonGeom", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// This is a void call, so the managed side gets no confirmation of what was
				// released.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_delete_PolygonGeom_J, __args);
			} finally {
			}
		}

		/// <summary>
		/// The delete_PolygonGeomVector wrapper takes only the long value, like Delete_PolygonGeom.
		/// </summary>
		static IntPtr id_delete_PolygonGeomVector_J;
		[Register ("delete_PolygonGeomVector", "(J)V", "")]
		public static unsafe void Delete_PolygonGeomVector (long p0)
		{
			if (id_delete_PolygonGeomVector_J == IntPtr.Zero)
				id_delete_PolygonGeomVector_J = JNIEnv.GetStaticMethodID (class_ref, "delete_PolygonGeomVector", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_delete_PolygonGeomVector_J, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the __SWIG_0 overload for vectors, which takes no arguments and returns a long.
		/// </summary>
		static IntPtr id_new_PolygonGeomVector__SWIG_0;
		[Register ("new_PolygonGeomVector__SWIG_0", "()J", "")]
		public static unsafe long New_PolygonGeomVector__SWIG_0 ()
		{
			if (id_new_PolygonGeomVector__SWIG_0 == IntPtr.Zero)
				id_new_PolygonGeomVector__SWIG_0 = JNIEnv.GetStaticMethodID (class_ref, "new_PolygonGeomVector__SWIG_0", "()J");
			try {
				// With no arguments, the overload of CallStaticLongMethod without an argument
				// array is used.
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_new_PolygonGeomVector__SWIG_0);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The __SWIG_1 overload for vectors takes one long and returns a long.
		/// </summary>
		static IntPtr id_new_PolygonGeomVector__SWIG_1_J;
		[Register ("new_PolygonGeomVector__SWIG_1", "(J)J", "")]
		public static unsafe long New_PolygonGeomVector__SWIG_1 (long p0)
		{
			if (id_new_PolygonGeomVector__SWIG_1_J == IntPtr.Zero)
				id_new_PolygonGeomVector__SWIG_1_J = JNIEnv.GetStaticMethodID (class_ref, "new_PolygonGeomVector__SWIG_1", "(J)J");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_new_PolygonGeomVector__SWIG_1_J, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The __SWIG_0 overload for PolygonGeom matches the PolygonGeom constructor that takes one
		/// LngLatVector, with the vector preceded by a long.
		/// </summary>
		static IntPtr id_new_PolygonGeom__SWIG_0_JLorg_welvoza_core_LngLatVector_;
		[Register ("new_PolygonGeom__SWIG_0", "(JLorg/welvoza/core/LngLatVector;)J", "")]
		public static unsafe long New_PolygonGeom__SWIG_0 (long p0, Org.Welvoza.Core.LngLatVector p1)
		{
			if (id_new_PolygonGeom__SWIG_0_JLorg_welvoza_core_LngLatVector_ == IntPtr.Zero)
				id_new_PolygonGeom__SWIG_0_JLorg_welvoza_core_LngLatVector_ = JNIEnv.GetStaticMethodID (class_ref, "new_PolygonGeom__SWIG_0", "(JLorg/welvoza/core/LngLatVector;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_new_PolygonGeom__SWIG_0_JLorg_welvoza_core_LngLatVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The __SWIG_1 overload matches the constructor taking a LngLatVector and a
		/// LngLatVectorVector, and each object is preceded by its own long.
		/// </summary>
		static IntPtr id_new_PolygonGeom__SWIG_1_JLorg_welvoza_core_LngLatVector_JLorg_welvoza_core_LngLatVectorVector_;
		[Register ("new_PolygonGeom__SWIG_1", "(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/core/LngLatVectorVector;)J", "")]
		public static unsafe long New_PolygonGeom__SWIG_1 (long p0, Org.Welvoza.Core.LngLatVector p1, long p2, Org.Welvoza.Core.LngLatVectorVector p3)
		{
			if (id_new_PolygonGeom__SWIG_1_JLorg_welvoza_core_LngLatVector_JLorg_welvoza_core_LngLatVectorVector_ == IntPtr.Zero)
				id_new_PolygonGeom__SWIG_1_JLorg_welvoza_core_LngLatVector_JLorg_welvoza_core_LngLatVectorVector_ = JNIEnv.GetStaticMethodID (class_ref, "new_PolygonGeom__SWIG_1", "(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/core/LngLatVectorVector;)J");
			try {
				// Four slots follow the signature (J, vector, J, vector of vectors). For example,
				// p2 lands in slot 2 just ahead of the holes object p3.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_new_PolygonGeom__SWIG_1_JLorg_welvoza_core_LngLatVector_JLorg_welvoza_core_LngLatVectorVector_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// The __SWIG_2 overload matches the PolygonGeom constructor that takes a single
		/// LngLatVectorVector, passed after a long.
		/// </summary>
		static IntPtr id_new_PolygonGeom__SWIG_2_JLorg_welvoza_core_LngLatVectorVector_;
		[Register ("new_PolygonGeom__SWIG_2", "(JLorg/welvoza/core/LngLatVectorVector;)J", "")]
		public static unsafe long New_PolygonGeom__SWIG_2 (long p0, Org.Welvoza.Core.LngLatVectorVector p1)
		{
			if (id_new_PolygonGeom__SWIG_2_JLorg_welvoza_core_LngLatVectorVector_ == IntPtr.Zero)
				id_new_PolygonGeom__SWIG_2_JLorg_welvoza_core_LngLatVectorVector_ = JNIEnv.GetStaticMethodID (class_ref, "new_PolygonGeom__SWIG_2", "(JLorg/welvoza/core/LngLatVectorVector;)J");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_new_PolygonGeom__SWIG_2_JLorg_welvoza_core_LngLatVectorVector_, __args);
				return __ret;
			} finally {
			}
		}

	}
}
