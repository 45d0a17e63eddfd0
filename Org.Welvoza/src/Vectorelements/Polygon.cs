/*
 * Exposes the Java class org/welvoza/vectorelements/Polygon to .NET on Android by passing each
 * property access, constructor and method across JNI. Calls from C# into Java go through the
 * static _members table: each call names a Java method by its name and signature string and packs
 * its arguments into a small stack array. The static n_ methods carry calls the other way, from
 * Java into managed code. Each Get…Handler method builds and caches the delegate for one n_
 * method, and the Register attribute on the matching getter, setter or method names that handler.
 * Each public constructor checks Handle, creates the Java object, attaches its handle and only
 * then finishes construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Vectorelements {
	/// <summary>
	/// <para>Polygon class defines a 2D polygon on the map that can have holes.</para>
	/// </summary>
	/// <java-name>
	/// org/welvoza/vectorelements/Polygon
	/// </java-name>
	[global::Android.Runtime.Register ("org/welvoza/vectorelements/Polygon", DoNotGenerateAcw=true)]
	public class Polygon : global::Org.Welvoza.Vectorelements.Element {

		/// <summary>
		/// Entry point for a Java call to getHoles. It borrows the Java object's reference without
		/// taking ownership (DoNotTransfer) and finds the managed peer. It then reads Holes, so a
		/// managed override of the property is the code that runs.
		/// </summary>
		static IntPtr n_GetHoles (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Vectorelements.Polygon __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is returned as a local JNI handle, which is the form a native method
			// hands back to its Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Holes);
		}
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method. It builds the delegate on the first
		/// call and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetHolesHandler ()
		{
			// No lock guards this check. If two threads make the first call at once, each may
			// create a delegate, and the field keeps the one written last. Both delegates wrap
			// n_GetHoles.
			if (cb_getHoles == null)
				cb_getHoles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHoles);
			return cb_getHoles;
		}
#pragma warning restore 0169

		/// <summary>
		/// Entry point for a Java call to setHoles. Both the object reference and the argument
		/// reference are borrowed, so the caller's Java references are not released here. The value
		/// is assigned through the Holes setter, so a managed override runs.
		/// </summary>
		static void n_SetHoles_Lorg_welvoza_core_LngLatVectorVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holes)
		{
			global::Org.Welvoza.Vectorelements.Polygon __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Core.LngLatVectorVector holes = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.LngLatVectorVector> (native_holes, JniHandleOwnership.DoNotTransfer);
			__this.Holes = holes;
		}
#pragma warning disable 0169
		static Delegate GetSetHoles_Lorg_welvoza_core_LngLatVectorVector_Handler ()
		{
			if (cb_setHoles_Lorg_welvoza_core_LngLatVectorVector_ == null)
				cb_setHoles_Lorg_welvoza_core_LngLatVectorVector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHoles_Lorg_welvoza_core_LngLatVectorVector_);
			return cb_setHoles_Lorg_welvoza_core_LngLatVectorVector_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each of these fields stays null until its handler method first runs.
		/// </summary>
		static Delegate cb_getHoles;
		static Delegate cb_setHoles_Lorg_welvoza_core_LngLatVectorVector_;
		/// <summary>
		/// No value is cached on the C# side: every read and every write of Holes is a fresh call
		/// into Java.
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Core.LngLatVectorVector Holes {
			[global::Android.Runtime.Register ("getHoles", "()Lorg/welvoza/core/LngLatVectorVector;", "GetGetHolesHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature. It must match the
				// Register attribute above, or the method lookup fails at run time.
				const string __id = "getHoles.()Lorg/welvoza/core/LngLatVectorVector;";
				try {
					// The call is virtual, so a Java override of getHoles is the one that runs.
					// There are no arguments, so null is passed.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// then owns it. A Java null result comes back as a null wrapper.
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.LngLatVectorVector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setHoles", "(Lorg/welvoza/core/LngLatVectorVector;)V", "GetSetHoles_Lorg_welvoza_core_LngLatVectorVector_Handler")]
			set {
				const string __id = "setHoles.(Lorg/welvoza/core/LngLatVectorVector;)V";
				try {
					// One stack slot is enough for the single argument. The slot lives only until
					// this call returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference (IntPtr.Zero) rather than
					// causing an error here.
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as n_GetHoles for the getPoses call: it finds the borrowed peer and returns
		/// Poses as a local handle.
		/// </summary>
		static IntPtr n_GetPoses (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Vectorelements.Polygon __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Poses);
		}
#pragma warning disable 0169
		static Delegate GetGetPosesHandler ()
		{
			if (cb_getPoses == null)
				cb_getPoses = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPoses);
			return cb_getPoses;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setPoses. The borrowed argument is wrapped as an LngLatVector
		/// and assigned through the Poses setter.
		/// </summary>
		static void n_SetPoses_Lorg_welvoza_core_LngLatVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_poses)
		{
			global::Org.Welvoza.Vectorelements.Polygon __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Core.LngLatVector poses = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.LngLatVector> (native_poses, JniHandleOwnership.DoNotTransfer);
			__this.Poses = poses;
		}
#pragma warning disable 0169
		static Delegate GetSetPoses_Lorg_welvoza_core_LngLatVector_Handler ()
		{
			if (cb_setPoses_Lorg_welvoza_core_LngLatVector_ == null)
				cb_setPoses_Lorg_welvoza_core_LngLatVector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPoses_Lorg_welvoza_core_LngLatVector_);
			return cb_setPoses_Lorg_welvoza_core_LngLatVector_;
		}
#pragma warning restore 0169

		static Delegate cb_getPoses;
		static Delegate cb_setPoses_Lorg_welvoza_core_LngLatVector_;
		/// <summary>
		/// Same structure as Holes, but for the LngLatVector of positions. Reads and writes go
		/// straight to Java's getPoses and setPoses.
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Core.LngLatVector Poses {
			[global::Android.Runtime.Register ("getPoses", "()Lorg/welvoza/core/LngLatVector;", "GetGetPosesHandler")]
			get {
				const string __id = "getPoses.()Lorg/welvoza/core/LngLatVector;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.LngLatVector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setPoses", "(Lorg/welvoza/core/LngLatVector;)V", "GetSetPoses_Lorg_welvoza_core_LngLatVector_Handler")]
			set {
				const string __id = "setPoses.(Lorg/welvoza/core/LngLatVector;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value reaches Java as a null reference.
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java-to-managed path for getStyle. It returns the managed Style value as a local handle.
		/// </summary>
		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Vectorelements.Polygon __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Style);
		}
#pragma warning disable 0169
		static Delegate GetGetStyleHandler ()
		{
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyle);
			return cb_getStyle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setStyle. The borrowed reference is wrapped as a PolygonStyle
		/// before it is assigned.
		/// </summary>
		static void n_SetStyle_Lorg_welvoza_styles_PolygonStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_style)
		{
			global::Org.Welvoza.Vectorelements.Polygon __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Styles.PolygonStyle style = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.PolygonStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			__this.Style = style;
		}
#pragma warning disable 0169
		static Delegate GetSetStyle_Lorg_welvoza_styles_PolygonStyle_Handler ()
		{
			if (cb_setStyle_Lorg_welvoza_styles_PolygonStyle_ == null)
				cb_setStyle_Lorg_welvoza_styles_PolygonStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lorg_welvoza_styles_PolygonStyle_);
			return cb_setStyle_Lorg_welvoza_styles_PolygonStyle_;
		}
#pragma warning restore 0169

		static Delegate cb_getStyle;
		static Delegate cb_setStyle_Lorg_welvoza_styles_PolygonStyle_;
		/// <summary>
		/// Reads and writes of Style map to Java's getStyle and setStyle. As with the other
		/// properties, the getter takes ownership of the returned local reference.
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Styles.PolygonStyle Style {
			[global::Android.Runtime.Register ("getStyle", "()Lorg/welvoza/styles/PolygonStyle;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lorg/welvoza/styles/PolygonStyle;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.PolygonStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setStyle", "(Lorg/welvoza/styles/PolygonStyle;)V", "GetSetStyle_Lorg_welvoza_styles_PolygonStyle_Handler")]
			set {
				const string __id = "setStyle.(Lorg/welvoza/styles/PolygonStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. The
		/// transfer value tells the base class whether the wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected Polygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Hands the base class this class's member table, so that base-class lookups resolve
		/// against Polygon's Java class instead of Element's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java class handle stored in _members. It is the same value that class_ref
		/// returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed type recorded in _members, which is typeof(Polygon).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One static table shared by all instances. It pairs the Java class name with the managed
		/// type, and every method call in this class is resolved through it by its id string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/vectorelements/Polygon", typeof (Polygon));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Polygon']/constructor[@name='Polygon' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		public unsafe Polygon (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero only when a Java object was attached before this body
			// ran, for example when Java itself constructs the object and then builds the managed
			// peer. Returning here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// The signature takes a long and a boolean and returns void. The two arguments go to
			// Java exactly as received.
			const string __id = "(JZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// The runtime type of this object is passed in, so a managed subclass is created
			// through its own Java class rather than through Polygon's.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is attached before FinishCreateInstance. That way the Java object is
			// already bound to this wrapper when its Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Polygon']/constructor[@name='Polygon' and count(parameter)=3 and parameter[1][@type='org.welvoza.core.LngLatVector'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector'] and parameter[3][@type='org.welvoza.styles.PolygonStyle']]"
		[Register (".ctor", "(Lorg/welvoza/core/LngLatVector;Lorg/welvoza/core/LngLatVectorVector;Lorg/welvoza/styles/PolygonStyle;)V", "")]
		public unsafe Polygon (global::Org.Welvoza.Core.LngLatVector poses, global::Org.Welvoza.Core.LngLatVectorVector holes, global::Org.Welvoza.Styles.PolygonStyle style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The constructor takes positions, holes and a style. Any of the three may be null,
			// and each null reaches Java as a null reference.
			const string __id = "(Lorg/welvoza/core/LngLatVector;Lorg/welvoza/core/LngLatVectorVector;Lorg/welvoza/styles/PolygonStyle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((object) poses == null ? IntPtr.Zero : ((global::Java.Lang.Object) poses).Handle);
			__args [1] = new JniArgumentValue ((object) holes == null ? IntPtr.Zero : ((global::Java.Lang.Object) holes).Handle);
			__args [2] = new JniArgumentValue ((object) style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
			// The same order as the other constructors applies: start creation, attach the handle,
			// then finish.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Polygon']/constructor[@name='Polygon' and count(parameter)=2 and parameter[1][@type='org.welvoza.core.LngLatVector'] and parameter[2][@type='org.welvoza.styles.PolygonStyle']]"
		[Register (".ctor", "(Lorg/welvoza/core/LngLatVector;Lorg/welvoza/styles/PolygonStyle;)V", "")]
		public unsafe Polygon (global::Org.Welvoza.Core.LngLatVector poses, global::Org.Welvoza.Styles.PolygonStyle style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The same creation sequence as the constructor above, without the holes argument.
			const string __id = "(Lorg/welvoza/core/LngLatVector;Lorg/welvoza/styles/PolygonStyle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((object) poses == null ? IntPtr.Zero : ((global::Java.Lang.Object) poses).Handle);
			__args [1] = new JniArgumentValue ((object) style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Polygon']/constructor[@name='Polygon' and count(parameter)=2 and parameter[1][@type='org.welvoza.geometry.PolygonGeom'] and parameter[2][@type='org.welvoza.styles.PolygonStyle']]"
		[Register (".ctor", "(Lorg/welvoza/geometry/PolygonGeom;Lorg/welvoza/styles/PolygonStyle;)V", "")]
		public unsafe Polygon (global::Org.Welvoza.Geometry.PolygonGeom geometry, global::Org.Welvoza.Styles.PolygonStyle style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Builds the Java object from a PolygonGeom and a style instead of separate position
			// and hole vectors.
			const string __id = "(Lorg/welvoza/geometry/PolygonGeom;Lorg/welvoza/styles/PolygonStyle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((object) geometry == null ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
			__args [1] = new JniArgumentValue ((object) style == null ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Polygon']/method[@name='getCPtr']"
		[Register ("getCPtr", "(Lorg/welvoza/vectorelements/Polygon;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Vectorelements.Polygon obj)
		{
			// A static Java call. A null obj is passed as a null reference, and the long that Java
			// returns is passed back unchanged.
			const string __id = "getCPtr.(Lorg/welvoza/vectorelements/Polygon;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((object) obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __result = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Polygon']/method[@name='newInstanceWithPolymorphic']"
		[Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/vectorelements/Polygon;", "")]
		public static unsafe global::Org.Welvoza.Vectorelements.Polygon NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			// A static Java call that returns a Polygon. GetObject takes ownership of the returned
			// local reference and wraps it, reusing a managed peer if one is already registered
			// for that Java object. A Java null comes back as null.
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/vectorelements/Polygon;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the setGeometry callback. It stays null until the handler below
		/// first runs.
		/// </summary>
		static Delegate cb_setGeometry_Lorg_welvoza_geometry_PolygonGeom_;
#pragma warning disable 0169
		/// <summary>
		/// SetGeometry's Register attribute names this method. It caches the delegate in the same
		/// way as the property handlers.
		/// </summary>
		static Delegate GetSetGeometry_Lorg_welvoza_geometry_PolygonGeom_Handler ()
		{
			if (cb_setGeometry_Lorg_welvoza_geometry_PolygonGeom_ == null)
				cb_setGeometry_Lorg_welvoza_geometry_PolygonGeom_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGeometry_Lorg_welvoza_geometry_PolygonGeom_);
			return cb_setGeometry_Lorg_welvoza_geometry_PolygonGeom_;
		}

		/// <summary>
		/// Entry point for a Java call to setGeometry. It wraps the borrowed geometry reference and
		/// calls the virtual SetGeometry, so a managed override is the code that runs.
		/// </summary>
		static void n_SetGeometry_Lorg_welvoza_geometry_PolygonGeom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_geometry)
		{
			global::Org.Welvoza.Vectorelements.Polygon __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Polygon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Geometry.PolygonGeom geometry = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Geometry.PolygonGeom> (native_geometry, JniHandleOwnership.DoNotTransfer);
			__this.SetGeometry (geometry);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Polygon']/method[@name='setGeometry' and count(parameter)=1 and parameter[1][@type='org.welvoza.geometry.PolygonGeom']]"
		[Register ("setGeometry", "(Lorg/welvoza/geometry/PolygonGeom;)V", "GetSetGeometry_Lorg_welvoza_geometry_PolygonGeom_Handler")]
		public virtual unsafe void SetGeometry (global::Org.Welvoza.Geometry.PolygonGeom geometry)
		{
			// Unlike the three properties, geometry is only set here; this class has no getter for
			// it.
			const string __id = "setGeometry.(Lorg/welvoza/geometry/PolygonGeom;)V";
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null geometry is sent to Java as a null reference. What Java does with that is
				// not decided here.
				__args [0] = new JniArgumentValue ((object) geometry == null ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
