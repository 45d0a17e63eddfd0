/*
 * Exposes the static methods of the Java class org/welvoza/vectorelements/PolygonModuleJNI to C#,
 * named for building, reading, changing and deleting Polygon values. Every static wrapper takes
 * the same path: it builds a constant id from the Java method name and its JNI signature, fills a
 * stack-allocated JniArgumentValue array in parameter order, and calls the matching Invoke method
 * on the shared _members table. Long arguments pass through unchanged, each Java object argument
 * is passed as its JNI handle or as a zero handle when null, and results come back as a long, a
 * string, a wrapped Java object or nothing. The only shared state is _members, which every member
 * uses to reach the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Vectorelements
{
	/// <summary>
	/// Binds this managed type to the named Java class, and DoNotGenerateAcw tells the Android
	/// build not to emit a Java callable wrapper, so the existing Java class is used as it is.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("org/welvoza/vectorelements/PolygonModuleJNI", DoNotGenerateAcw=true)]
	public class PolygonModuleJNI : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle taken from _members; it is valid once the static initializer has
		/// resolved the Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member table, so instance lookups
		/// resolve against PolygonModuleJNI rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The binding runtime compares an instance against this class and the type below to tell
		/// an exact PolygonModuleJNI from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference that already exists; transfer states
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		protected PolygonModuleJNI (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static readonly, so it is set before any static member runs, even though it is declared
		/// after the properties that read it; it resolves the Java class by its JNI name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/vectorelements/PolygonModuleJNI", typeof (PolygonModuleJNI));
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe PolygonModuleJNI ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object already exists, and creating
			// another here would leave this wrapper bound to a second, unrelated instance.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the no-argument "()V" constructor and returns a local
			// reference to it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef gives that local reference to this wrapper, which keeps its own
			// reference from then on, so the local one is not leaked.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs only after SetHandle, so the managed peer already owns its Java object when the
			// finishing step runs.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Takes a single long and returns the long the Java method yields; no Java object travels
		/// with it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_SWIGSmartPtrUpcast", "(J)J", "")]
		public static unsafe long Polygon_SWIGSmartPtrUpcast (long p0)
		{
			// The id is the method name, a dot, then the JNI signature; "(J)J" means one long in
			// and one long out, and a signature that does not match the Java declaration makes the
			// lookup fail when the method is called.
			const string __id = "Polygon_SWIGSmartPtrUpcast.(J)J";
			// One slot per parameter; the block lives on the stack for this call only, so no heap
			// array is allocated.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((long) p0));
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Returns the Java String as a managed string.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_getClassName", "(JLorg/welvoza/vectorelements/Polygon;)Ljava/lang/String;", "")]
		public static unsafe string Polygon_getClassName (long p0, global::Org.Welvoza.Vectorelements.Polygon p1)
		{
			const string __id = "Polygon_getClassName.(JLorg/welvoza/vectorelements/Polygon;)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((long) p0));
			// A null Polygon becomes IntPtr.Zero, which JNI receives as Java null; otherwise the
			// object's JNI handle is passed.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Copies the Java string into a .NET string and releases the local reference; a zero
			// handle yields null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the long from Java unchanged; no managed object is built here.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_getGeometry", "(JLorg/welvoza/vectorelements/Polygon;)J", "")]
		public static unsafe long Polygon_getGeometry (long p0, global::Org.Welvoza.Vectorelements.Polygon p1)
		{
			const string __id = "Polygon_getGeometry.(JLorg/welvoza/vectorelements/Polygon;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// InvokeInt64Method matches the trailing J of the signature; a different Invoke method
			// would read the return value as the wrong type.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		[global::Android.Runtime.RegisterAttribute ("Polygon_getHoles", "(JLorg/welvoza/vectorelements/Polygon;)J", "")]
		public static unsafe long Polygon_getHoles (long p0, global::Org.Welvoza.Vectorelements.Polygon p1)
		{
			const string __id = "Polygon_getHoles.(JLorg/welvoza/vectorelements/Polygon;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Unlike the other getters, this one returns a Java object rather than a long.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_getManagerObject", "(JLorg/welvoza/vectorelements/Polygon;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object Polygon_getManagerObject (long p0, global::Org.Welvoza.Vectorelements.Polygon p1)
		{
			const string __id = "Polygon_getManagerObject.(JLorg/welvoza/vectorelements/Polygon;)Ljava/lang/Object;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject reuses an existing managed peer for the handle or wraps it in a new one,
			// takes over the local reference, and returns null for a zero handle.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same long-and-Polygon argument pair as the other getters; the result is the raw long.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_getPoses", "(JLorg/welvoza/vectorelements/Polygon;)J", "")]
		public static unsafe long Polygon_getPoses (long p0, global::Org.Welvoza.Vectorelements.Polygon p1)
		{
			const string __id = "Polygon_getPoses.(JLorg/welvoza/vectorelements/Polygon;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Returns the long from Java unchanged, like Polygon_getGeometry.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_getStyle", "(JLorg/welvoza/vectorelements/Polygon;)J", "")]
		public static unsafe long Polygon_getStyle (long p0, global::Org.Welvoza.Vectorelements.Polygon p1)
		{
			const string __id = "Polygon_getStyle.(JLorg/welvoza/vectorelements/Polygon;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Arguments go in signature order, as a long followed by an object, twice: (p0, p1) then
		/// (p2, p3); swapping either pair would no longer match "JLorg/...;JLorg/...;".
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_setGeometry", "(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/geometry/PolygonGeom;)V", "")]
		public static unsafe void Polygon_setGeometry (long p0, global::Org.Welvoza.Vectorelements.Polygon p1, long p2, global::Org.Welvoza.Geometry.PolygonGeom p3)
		{
			const string __id = "Polygon_setGeometry.(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/geometry/PolygonGeom;)V";
			// Four slots, one for each of p0 through p3.
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (((long) p2));
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Same shape as Polygon_setGeometry, with a LngLatVectorVector as the fourth argument.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_setHoles", "(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/core/LngLatVectorVector;)V", "")]
		public static unsafe void Polygon_setHoles (long p0, global::Org.Welvoza.Vectorelements.Polygon p1, long p2, global::Org.Welvoza.Core.LngLatVectorVector p3)
		{
			const string __id = "Polygon_setHoles.(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/core/LngLatVectorVector;)V";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (((long) p2));
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Same shape as Polygon_setGeometry, with a LngLatVector as the fourth argument.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_setPoses", "(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/core/LngLatVector;)V", "")]
		public static unsafe void Polygon_setPoses (long p0, global::Org.Welvoza.Vectorelements.Polygon p1, long p2, global::Org.Welvoza.Core.LngLatVector p3)
		{
			const string __id = "Polygon_setPoses.(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/core/LngLatVector;)V";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (((long) p2));
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Same shape as Polygon_setGeometry, with a PolygonStyle as the fourth argument.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_setStyle", "(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/styles/PolygonStyle;)V", "")]
		public static unsafe void Polygon_setStyle (long p0, global::Org.Welvoza.Vectorelements.Polygon p1, long p2, global::Org.Welvoza.Styles.PolygonStyle p3)
		{
			const string __id = "Polygon_setStyle.(JLorg/welvoza/vectorelements/Polygon;JLorg/welvoza/styles/PolygonStyle;)V";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (((long) p2));
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Takes the same long-and-Polygon pair as the getters and returns the long from Java
		/// unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("Polygon_swigGetRawPtr", "(JLorg/welvoza/vectorelements/Polygon;)J", "")]
		public static unsafe long Polygon_swigGetRawPtr (long p0, global::Org.Welvoza.Vectorelements.Polygon p1)
		{
			const string __id = "Polygon_swigGetRawPtr.(JLorg/welvoza/vectorelements/Polygon;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Takes only a long and returns nothing; it does nothing to any managed wrapper.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("delete_Polygon", "(J)V", "")]
		public static unsafe void Delete_Polygon (long p0)
		{
			const string __id = "delete_Polygon.(J)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((long) p0));
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Each New_Polygon variant maps to a distinct Java method name ending in __SWIG_0, 1 or 2,
		/// so the three argument lists never clash in lookup.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("new_Polygon__SWIG_0", "(JLorg/welvoza/geometry/PolygonGeom;JLorg/welvoza/styles/PolygonStyle;)J", "")]
		public static unsafe long New_Polygon__SWIG_0 (long p0, global::Org.Welvoza.Geometry.PolygonGeom p1, long p2, global::Org.Welvoza.Styles.PolygonStyle p3)
		{
			const string __id = "new_Polygon__SWIG_0.(JLorg/welvoza/geometry/PolygonGeom;JLorg/welvoza/styles/PolygonStyle;)J";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (((long) p2));
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Same as New_Polygon__SWIG_0, but its second argument is a LngLatVector instead of a
		/// PolygonGeom.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("new_Polygon__SWIG_1", "(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/styles/PolygonStyle;)J", "")]
		public static unsafe long New_Polygon__SWIG_1 (long p0, global::Org.Welvoza.Core.LngLatVector p1, long p2, global::Org.Welvoza.Styles.PolygonStyle p3)
		{
			const string __id = "new_Polygon__SWIG_1.(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/styles/PolygonStyle;)J";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (((long) p2));
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Takes three long-and-object pairs, so six arguments in all: (p0, p1) LngLatVector, (p2,
		/// p3) LngLatVectorVector, (p4, p5) PolygonStyle.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("new_Polygon__SWIG_2", "(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/core/LngLatVectorVector;JLorg/welvoza/styles/PolygonStyle;)J", "")]
		public static unsafe long New_Polygon__SWIG_2 (long p0, global::Org.Welvoza.Core.LngLatVector p1, long p2, global::Org.Welvoza.Core.LngLatVectorVector p3, long p4, global::Org.Welvoza.Styles.PolygonStyle p5)
		{
			const string __id = "new_Polygon__SWIG_2.(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/core/LngLatVectorVector;JLorg/welvoza/styles/PolygonStyle;)J";
			// Six slots, one for each parameter p0 through p5, filled in the same order as the
			// signature.
			var __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (((long) p0));
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (((long) p2));
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JniArgumentValue (((long) p4));
			__args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}
	}
}
