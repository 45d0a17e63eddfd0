/*
 * Wraps the Java class org/welvoza/styles/BaseMarkerStyle, a subclass of Style, so .NET code can
 * read its marker settings and Java code can call back into managed overrides. Each read-only
 * property calls its Java getter through the shared _members table. Each getter also has a static
 * n_ callback and a Get...Handler that builds and caches its delegate in a cb_ field. The third
 * argument of the getter's Register attribute names that handler. When a managed subclass
 * overrides a property, Java calls reach the n_ callback, which finds the managed object and reads
 * the property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']"
	[global::Android.Runtime.Register ("org/welvoza/styles/BaseMarkerStyle", DoNotGenerateAcw=true)]
	public class BaseMarkerStyle : global::Org.Welvoza.Styles.Style {

		/// <summary>
		/// Delegate cache, one field per overridable getter; each starts null, is filled by its
		/// Get...Handler on the first request and is reused after that.
		/// </summary>
		static Delegate cb_getAnimationStyle;
		static Delegate cb_getAttachAnchorPointX;
		static Delegate cb_getAttachAnchorPointY;
		static Delegate cb_getHorizontalOffset;
		static Delegate cb_isCausesOverlap;
		static Delegate cb_isHideIfOverlapped;
		static Delegate cb_isScaleWithDPI;
		static Delegate cb_getPlacementPriority;
		static Delegate cb_getVerticalOffset;

		/// <summary>
		/// Handle of the Java class held by _members, hiding the member of the same name in Style.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes instance calls resolve against
		/// org/welvoza/styles/BaseMarkerStyle instead of Style.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type, so
		/// the base can detect when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry for wrapping an existing Java BaseMarkerStyle; transfer decides whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected BaseMarkerStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe BaseMarkerStyle (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when the handle is already set, as when the Java side built the
			// object and bound this wrapper first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// cPtr and cMemoryOwn reach the Java constructor (JZ)V unchanged as a long and a
				// boolean, while GetType() selects the Java type of the runtime class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
				// The handle must exist before FinishCreateInstance runs the Java constructor on
				// this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The runtime calls this connector, named in AnimationStyle's Register attribute, to bind
		/// the Java getter to n_GetAnimationStyle when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetAnimationStyleHandler ()
		{
			if (cb_getAnimationStyle == null)
				cb_getAnimationStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnimationStyle);
			return cb_getAnimationStyle;
		}

		static IntPtr n_GetAnimationStyle (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the Java caller, because the reference is
			// only borrowed for this call.
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java needs a JNI reference as the return value, so the managed AnimationStyle is
			// turned into a new local handle for the caller.
			return JNIEnv.ToLocalJniHandle (__this.AnimationStyle);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='getAnimationStyle' and count(parameter)=0]"
		public virtual unsafe global::Org.Welvoza.Styles.AnimationStyle AnimationStyle {
			[global::Android.Runtime.Register ("getAnimationStyle", "()Lorg/welvoza/styles/AnimationStyle;", "GetGetAnimationStyleHandler")]
			get {
				const string __id = "getAnimationStyle.()Lorg/welvoza/styles/AnimationStyle;";
				// Goes through Java virtual dispatch, so an override on the Java side decides the
				// value; the result arrives as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the reference as an AnimationStyle and takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetAttachAnchorPointXHandler ()
		{
			if (cb_getAttachAnchorPointX == null)
				cb_getAttachAnchorPointX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetAttachAnchorPointX);
			return cb_getAttachAnchorPointX;
		}

		static float n_GetAttachAnchorPointX (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property virtually, so a managed override supplies the value Java
			// receives.
			return __this.AttachAnchorPointX;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='getAttachAnchorPointX' and count(parameter)=0]"
		public virtual unsafe float AttachAnchorPointX {
			[global::Android.Runtime.Register ("getAttachAnchorPointX", "()F", "GetGetAttachAnchorPointXHandler")]
			get {
				const string __id = "getAttachAnchorPointX.()F";
				// A Java float maps straight to a .NET float, so no conversion follows.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetAttachAnchorPointYHandler ()
		{
			if (cb_getAttachAnchorPointY == null)
				cb_getAttachAnchorPointY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetAttachAnchorPointY);
			return cb_getAttachAnchorPointY;
		}

		static float n_GetAttachAnchorPointY (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttachAnchorPointY;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='getAttachAnchorPointY' and count(parameter)=0]"
		public virtual unsafe float AttachAnchorPointY {
			[global::Android.Runtime.Register ("getAttachAnchorPointY", "()F", "GetGetAttachAnchorPointYHandler")]
			get {
				const string __id = "getAttachAnchorPointY.()F";
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetHorizontalOffsetHandler ()
		{
			if (cb_getHorizontalOffset == null)
				cb_getHorizontalOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetHorizontalOffset);
			return cb_getHorizontalOffset;
		}

		static float n_GetHorizontalOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HorizontalOffset;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='getHorizontalOffset' and count(parameter)=0]"
		public virtual unsafe float HorizontalOffset {
			[global::Android.Runtime.Register ("getHorizontalOffset", "()F", "GetGetHorizontalOffsetHandler")]
			get {
				const string __id = "getHorizontalOffset.()F";
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetIsCausesOverlapHandler ()
		{
			if (cb_isCausesOverlap == null)
				cb_isCausesOverlap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCausesOverlap);
			return cb_isCausesOverlap;
		}

		static bool n_IsCausesOverlap (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCausesOverlap;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='isCausesOverlap' and count(parameter)=0]"
		public virtual unsafe bool IsCausesOverlap {
			[global::Android.Runtime.Register ("isCausesOverlap", "()Z", "GetIsCausesOverlapHandler")]
			get {
				const string __id = "isCausesOverlap.()Z";
				// Returns the Java boolean as a .NET bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetIsHideIfOverlappedHandler ()
		{
			if (cb_isHideIfOverlapped == null)
				cb_isHideIfOverlapped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHideIfOverlapped);
			return cb_isHideIfOverlapped;
		}

		static bool n_IsHideIfOverlapped (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same lookup as the other callbacks: find the managed peer, then read its possibly
			// overridden property.
			return __this.IsHideIfOverlapped;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='isHideIfOverlapped' and count(parameter)=0]"
		public virtual unsafe bool IsHideIfOverlapped {
			[global::Android.Runtime.Register ("isHideIfOverlapped", "()Z", "GetIsHideIfOverlappedHandler")]
			get {
				const string __id = "isHideIfOverlapped.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetIsScaleWithDPIHandler ()
		{
			if (cb_isScaleWithDPI == null)
				cb_isScaleWithDPI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScaleWithDPI);
			return cb_isScaleWithDPI;
		}

		static bool n_IsScaleWithDPI (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsScaleWithDPI;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='isScaleWithDPI' and count(parameter)=0]"
		public virtual unsafe bool IsScaleWithDPI {
			[global::Android.Runtime.Register ("isScaleWithDPI", "()Z", "GetIsScaleWithDPIHandler")]
			get {
				const string __id = "isScaleWithDPI.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetPlacementPriorityHandler ()
		{
			if (cb_getPlacementPriority == null)
				cb_getPlacementPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlacementPriority);
			return cb_getPlacementPriority;
		}

		static int n_GetPlacementPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PlacementPriority;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='getPlacementPriority' and count(parameter)=0]"
		public virtual unsafe int PlacementPriority {
			[global::Android.Runtime.Register ("getPlacementPriority", "()I", "GetGetPlacementPriorityHandler")]
			get {
				const string __id = "getPlacementPriority.()I";
				// The Java int is returned as is, with no range check.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetVerticalOffsetHandler ()
		{
			if (cb_getVerticalOffset == null)
				cb_getVerticalOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetVerticalOffset);
			return cb_getVerticalOffset;
		}

		static float n_GetVerticalOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseMarkerStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VerticalOffset;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='getVerticalOffset' and count(parameter)=0]"
		public virtual unsafe float VerticalOffset {
			[global::Android.Runtime.Register ("getVerticalOffset", "()F", "GetGetVerticalOffsetHandler")]
			get {
				const string __id = "getVerticalOffset.()F";
				// Like the other float getters, the value comes back with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.styles.BaseMarkerStyle']]"
		[global::Android.Runtime.Register ("getCPtr", "(Lorg/welvoza/styles/BaseMarkerStyle;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Styles.BaseMarkerStyle obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/styles/BaseMarkerStyle;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is sent as a zero handle, and the long is whatever the Java static
				// getCPtr returns.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyle']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/styles/BaseMarkerStyle;", "")]
		public static unsafe global::Org.Welvoza.Styles.BaseMarkerStyle NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/styles/BaseMarkerStyle;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				// cPtr and cMemoryOwn are passed on unchanged; the Java method decides which
				// object to build from them.
				__args [1] = new JniArgumentValue (cMemoryOwn);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject wraps the returned reference as a BaseMarkerStyle and takes over the
				// local reference; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static table keyed by the Java class name; each getter and static method above finds its
		/// Java method here by the string in __id.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/BaseMarkerStyle", typeof (BaseMarkerStyle));
	}
}
