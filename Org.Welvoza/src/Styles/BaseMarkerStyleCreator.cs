/*
 * Wraps the Java class org/welvoza/styles/BaseMarkerStyleCreator as a managed peer derived from
 * StyleCreator, so .NET code can read and set its marker-style values. Calls run both ways. Each
 * property accessor and SetAttachAnchorPoint forward into Java through _members, keyed by a
 * "name.signature" string. Each static n_ method is the entry Java uses to reach a managed
 * override; the handler named in the matching Register attribute builds that entry's delegate once
 * and caches it in a cb_ field. Instances either wrap an existing Java reference or create a new
 * Java object through the (long, bool) constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Welvoza.Styles {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']"
	[Register ("org/welvoza/styles/BaseMarkerStyleCreator", DoNotGenerateAcw=true)]
	public class BaseMarkerStyleCreator : global::Org.Welvoza.Styles.StyleCreator {
		/// <summary>
		/// The new modifier hides the member table from StyleCreator. Method lookups for this class
		/// must resolve against org/welvoza/styles/BaseMarkerStyleCreator, and the Type argument
		/// ties that Java class to this managed type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/BaseMarkerStyleCreator", typeof (BaseMarkerStyleCreator));

		static Delegate cb_getAnimationStyle;
		static Delegate cb_setAnimationStyle_Lorg_welvoza_styles_AnimationStyle_;
		static Delegate cb_getAttachAnchorPointX;
		static Delegate cb_setAttachAnchorPointX_F;
		static Delegate cb_getAttachAnchorPointY;
		static Delegate cb_setAttachAnchorPointY_F;
		static Delegate cb_isCausesOverlap;
		static Delegate cb_setCausesOverlap_Z;
		static Delegate cb_isHideIfOverlapped;
		static Delegate cb_setHideIfOverlapped_Z;
		static Delegate cb_getHorizontalOffset;
		static Delegate cb_setHorizontalOffset_F;
		static Delegate cb_getPlacementPriority;
		static Delegate cb_setPlacementPriority_I;
		static Delegate cb_isScaleWithDPI;
		static Delegate cb_setScaleWithDPI_Z;
		static Delegate cb_getVerticalOffset;
		static Delegate cb_setVerticalOffset_F;
		static Delegate cb_setAttachAnchorPoint_FF;

		/// <summary>
		/// JNI class handle for BaseMarkerStyleCreator itself. The new modifier hides
		/// StyleCreator's class_ref, so code in this class that names class_ref gets this class's
		/// handle, not the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns this class's member table, so the invocation helpers used across the peer
		/// resolve methods against BaseMarkerStyleCreator rather than against StyleCreator.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Same handle as class_ref. It is paired with ThresholdType below, so both describe
		/// BaseMarkerStyleCreator and neither describes the base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is BaseMarkerStyleCreator because of the typeof
		/// argument in its initializer.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists and makes no Java call. transfer decides whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BaseMarkerStyleCreator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/constructor[@name='BaseMarkerStyleCreator' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		public unsafe BaseMarkerStyleCreator (long cPtr, bool cMemoryOwn)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: one long (J) and one boolean (Z), returning
			// void (V).
			const string __id = "(JZ)V";

			// A non-zero handle means a Java object is already bound to this instance, so going on
			// would create a second Java object for it.
			if (Handle != IntPtr.Zero)
				return;

			// Argument block on the stack, sized for the two constructor parameters. It is only
			// valid during this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// Passes the runtime type of this, so a managed subclass gets an object of its own
			// Java class. The handle is stored between the start and finish calls so the object is
			// already tied to this instance when FinishCreateInstance runs the Java constructor
			// with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Handler named in the Register attribute of the AnimationStyle getter. The first call
		/// wraps n_GetAnimationStyle with JNINativeWrapper.CreateDelegate and stores it; every
		/// later call returns that stored delegate.
		/// </summary>
		static Delegate GetGetAnimationStyleHandler ()
		{
			if (cb_getAnimationStyle == null)
				cb_getAnimationStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnimationStyle);
			return cb_getAnimationStyle;
		}

		/// <summary>
		/// Java calls this when getAnimationStyle reaches managed code. DoNotTransfer finds the
		/// peer for native__this without taking Java's reference. The value comes from the
		/// property, possibly an override, and goes back as a fresh local JNI reference.
		/// </summary>
		static IntPtr n_GetAnimationStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AnimationStyle);
		}

		/// <summary>
		/// Same lazy caching as the getter handler, for the one-argument setAnimationStyle
		/// callback.
		/// </summary>
		static Delegate GetSetAnimationStyle_Lorg_welvoza_styles_AnimationStyle_Handler ()
		{
			if (cb_setAnimationStyle_Lorg_welvoza_styles_AnimationStyle_ == null)
				cb_setAnimationStyle_Lorg_welvoza_styles_AnimationStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnimationStyle_Lorg_welvoza_styles_AnimationStyle_);
			return cb_setAnimationStyle_Lorg_welvoza_styles_AnimationStyle_;
		}

		/// <summary>
		/// Both incoming references belong to the Java caller, so each is looked up with
		/// DoNotTransfer before the value goes to the managed property setter.
		/// </summary>
		static void n_SetAnimationStyle_Lorg_welvoza_styles_AnimationStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_animStyle)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var animStyle = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyle> (native_animStyle, JniHandleOwnership.DoNotTransfer);
			__this.AnimationStyle = animStyle;
		}

		/// <summary>
		/// The property is virtual so a .NET subclass can override it. Java then reaches that
		/// override through n_GetAnimationStyle and
		/// n_SetAnimationStyle_Lorg_welvoza_styles_AnimationStyle_.
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Styles.AnimationStyle AnimationStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='getAnimationStyle' and count(parameter)=0]"
			[Register ("getAnimationStyle", "()Lorg/welvoza/styles/AnimationStyle;", "GetGetAnimationStyleHandler")]
			get {
						// Calls Java getAnimationStyle through virtual dispatch. The returned
						// local reference is handed to GetObject with TransferLocalRef, so the
						// wrapper takes ownership of it.
						return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyle>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getAnimationStyle.()Lorg/welvoza/styles/AnimationStyle;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setAnimationStyle' and count(parameter)=1 and parameter[1][@type='org.welvoza.styles.AnimationStyle']]"
			[Register ("setAnimationStyle", "(Lorg/welvoza/styles/AnimationStyle;)V", "GetSetAnimationStyle_Lorg_welvoza_styles_AnimationStyle_Handler")]
			set {
						// A null value is sent as IntPtr.Zero, so Java receives null. Any other
						// value is sent as the handle of its Java object.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAnimationStyle.(Lorg/welvoza/styles/AnimationStyle;)V", this, __args);
			}
		}

		/// <summary>
		/// Caches the delegate for the float getter getAttachAnchorPointX. The Func shape (env,
		/// this) → float matches the ()F signature.
		/// </summary>
		static Delegate GetGetAttachAnchorPointXHandler ()
		{
			if (cb_getAttachAnchorPointX == null)
				cb_getAttachAnchorPointX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetAttachAnchorPointX);
			return cb_getAttachAnchorPointX;
		}

		/// <summary>
		/// Reads the property on the managed peer, so a .NET override answers Java's call. The
		/// float goes back to Java by value, with no reference to manage.
		/// </summary>
		static float n_GetAttachAnchorPointX (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttachAnchorPointX;
		}

		/// <summary>
		/// Lazily builds and caches the delegate for setAttachAnchorPointX, whose float parameter
		/// matches (F)V.
		/// </summary>
		static Delegate GetSetAttachAnchorPointX_FHandler ()
		{
			if (cb_setAttachAnchorPointX_F == null)
				cb_setAttachAnchorPointX_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetAttachAnchorPointX_F);
			return cb_setAttachAnchorPointX_F;
		}

		/// <summary>
		/// Looks up the peer without taking the Java reference and stores the value through the
		/// property, so an override's setter runs.
		/// </summary>
		static void n_SetAttachAnchorPointX_F (IntPtr jnienv, IntPtr native__this, float attachAnchorPointX)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AttachAnchorPointX = attachAnchorPointX;
		}

		/// <summary>
		/// Virtual and mapped to Java getAttachAnchorPointX and setAttachAnchorPointX. This pair is
		/// separate from the two-argument SetAttachAnchorPoint.
		/// </summary>
		public virtual unsafe float AttachAnchorPointX {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='getAttachAnchorPointX' and count(parameter)=0]"
			[Register ("getAttachAnchorPointX", "()F", "GetGetAttachAnchorPointXHandler")]
			get {
						// Single is the .NET name for a 32-bit float, which matches the F return
						// type in the signature key.
						return _members.InstanceMethods.InvokeVirtualSingleMethod ("getAttachAnchorPointX.()F", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setAttachAnchorPointX' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setAttachAnchorPointX", "(F)V", "GetSetAttachAnchorPointX_FHandler")]
			set {
						// Writes only the X value through the one-argument Java setter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAttachAnchorPointX.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Lazily caches the callback delegate for getAttachAnchorPointY, the Y counterpart of the
		/// X handler.
		/// </summary>
		static Delegate GetGetAttachAnchorPointYHandler ()
		{
			if (cb_getAttachAnchorPointY == null)
				cb_getAttachAnchorPointY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetAttachAnchorPointY);
			return cb_getAttachAnchorPointY;
		}

		/// <summary>
		/// Returns the managed AttachAnchorPointY, including any override, to the Java caller.
		/// </summary>
		static float n_GetAttachAnchorPointY (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttachAnchorPointY;
		}

		/// <summary>
		/// Lazily caches the callback delegate for the float setter setAttachAnchorPointY.
		/// </summary>
		static Delegate GetSetAttachAnchorPointY_FHandler ()
		{
			if (cb_setAttachAnchorPointY_F == null)
				cb_setAttachAnchorPointY_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetAttachAnchorPointY_F);
			return cb_setAttachAnchorPointY_F;
		}

		/// <summary>
		/// Routes Java's setAttachAnchorPointY through the managed property so a subclass's setter
		/// is used.
		/// </summary>
		static void n_SetAttachAnchorPointY_F (IntPtr jnienv, IntPtr native__this, float attachAnchorPointY)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AttachAnchorPointY = attachAnchorPointY;
		}

		/// <summary>
		/// Y counterpart of AttachAnchorPointX. It has its own Java getter and setter and shares no
		/// storage with X in this class.
		/// </summary>
		public virtual unsafe float AttachAnchorPointY {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='getAttachAnchorPointY' and count(parameter)=0]"
			[Register ("getAttachAnchorPointY", "()F", "GetGetAttachAnchorPointYHandler")]
			get {
						// Virtual call to getAttachAnchorPointY, returning the float as received
						// from Java.
						return _members.InstanceMethods.InvokeVirtualSingleMethod ("getAttachAnchorPointY.()F", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setAttachAnchorPointY' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setAttachAnchorPointY", "(F)V", "GetSetAttachAnchorPointY_FHandler")]
			set {
						// Writes only Y; X on the Java object is not touched by this call.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAttachAnchorPointY.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Caches the delegate for isCausesOverlap. The Java getter uses the "is" prefix, which is
		/// why the handler is named GetIs rather than GetGet.
		/// </summary>
		static Delegate GetIsCausesOverlapHandler ()
		{
			if (cb_isCausesOverlap == null)
				cb_isCausesOverlap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCausesOverlap);
			return cb_isCausesOverlap;
		}

		/// <summary>
		/// Answers Java's isCausesOverlap with the managed property value, so an override's result
		/// reaches Java.
		/// </summary>
		static bool n_IsCausesOverlap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CausesOverlap;
		}

		/// <summary>
		/// Lazily caches the delegate for setCausesOverlap, whose boolean parameter is Z in the
		/// signature.
		/// </summary>
		static Delegate GetSetCausesOverlap_ZHandler ()
		{
			if (cb_setCausesOverlap_Z == null)
				cb_setCausesOverlap_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCausesOverlap_Z);
			return cb_setCausesOverlap_Z;
		}

		/// <summary>
		/// Routes Java's setter through the managed property so an override receives the new flag.
		/// </summary>
		static void n_SetCausesOverlap_Z (IntPtr jnienv, IntPtr native__this, bool causesOverlap)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CausesOverlap = causesOverlap;
		}

		/// <summary>
		/// Maps to Java isCausesOverlap and setCausesOverlap.
		/// </summary>
		public virtual unsafe bool CausesOverlap {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='isCausesOverlap' and count(parameter)=0]"
			[Register ("isCausesOverlap", "()Z", "GetIsCausesOverlapHandler")]
			get {
					// Boolean is the invocation helper for the Z return type.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCausesOverlap.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setCausesOverlap' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setCausesOverlap", "(Z)V", "GetSetCausesOverlap_ZHandler")]
			set {
						// The boolean is packed into the single JNI argument slot.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCausesOverlap.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Lazily caches the delegate for isHideIfOverlapped, another getter with an "is" prefix.
		/// </summary>
		static Delegate GetIsHideIfOverlappedHandler ()
		{
			if (cb_isHideIfOverlapped == null)
				cb_isHideIfOverlapped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHideIfOverlapped);
			return cb_isHideIfOverlapped;
		}

		/// <summary>
		/// Java-to-managed entry for isHideIfOverlapped; the result comes from the possibly
		/// overridden property.
		/// </summary>
		static bool n_IsHideIfOverlapped (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HideIfOverlapped;
		}

		/// <summary>
		/// Lazily caches the delegate for setHideIfOverlapped.
		/// </summary>
		static Delegate GetSetHideIfOverlapped_ZHandler ()
		{
			if (cb_setHideIfOverlapped_Z == null)
				cb_setHideIfOverlapped_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHideIfOverlapped_Z);
			return cb_setHideIfOverlapped_Z;
		}

		/// <summary>
		/// Routes Java's setHideIfOverlapped through the managed property setter.
		/// </summary>
		static void n_SetHideIfOverlapped_Z (IntPtr jnienv, IntPtr native__this, bool hideIfOverlapped)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideIfOverlapped = hideIfOverlapped;
		}

		/// <summary>
		/// Maps to Java isHideIfOverlapped and setHideIfOverlapped.
		/// </summary>
		public virtual unsafe bool HideIfOverlapped {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='isHideIfOverlapped' and count(parameter)=0]"
			[Register ("isHideIfOverlapped", "()Z", "GetIsHideIfOverlappedHandler")]
			get {
					// Virtual boolean call, so a Java subclass's isHideIfOverlapped is the one
					// that answers.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isHideIfOverlapped.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setHideIfOverlapped' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setHideIfOverlapped", "(Z)V", "GetSetHideIfOverlapped_ZHandler")]
			set {
						// Sends the flag to Java setHideIfOverlapped.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHideIfOverlapped.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Lazily caches the delegate for getHorizontalOffset.
		/// </summary>
		static Delegate GetGetHorizontalOffsetHandler ()
		{
			if (cb_getHorizontalOffset == null)
				cb_getHorizontalOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetHorizontalOffset);
			return cb_getHorizontalOffset;
		}

		/// <summary>
		/// Returns the managed HorizontalOffset, including any override, as a float to Java.
		/// </summary>
		static float n_GetHorizontalOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HorizontalOffset;
		}

		/// <summary>
		/// Lazily caches the delegate for setHorizontalOffset.
		/// </summary>
		static Delegate GetSetHorizontalOffset_FHandler ()
		{
			if (cb_setHorizontalOffset_F == null)
				cb_setHorizontalOffset_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetHorizontalOffset_F);
			return cb_setHorizontalOffset_F;
		}

		/// <summary>
		/// Routes Java's setter through the managed property so an override sees the value.
		/// </summary>
		static void n_SetHorizontalOffset_F (IntPtr jnienv, IntPtr native__this, float horizontalOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HorizontalOffset = horizontalOffset;
		}

		/// <summary>
		/// Maps to Java getHorizontalOffset and setHorizontalOffset.
		/// </summary>
		public virtual unsafe float HorizontalOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='getHorizontalOffset' and count(parameter)=0]"
			[Register ("getHorizontalOffset", "()F", "GetGetHorizontalOffsetHandler")]
			get {
						// Float result through the Single helper, as with the other F getters.
						return _members.InstanceMethods.InvokeVirtualSingleMethod ("getHorizontalOffset.()F", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setHorizontalOffset' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setHorizontalOffset", "(F)V", "GetSetHorizontalOffset_FHandler")]
			set {
						// Sends the float to Java setHorizontalOffset.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHorizontalOffset.(F)V", this, __args);
			}
		}

		static Delegate GetGetPlacementPriorityHandler ()
		{
			if (cb_getPlacementPriority == null)
				cb_getPlacementPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlacementPriority);
			return cb_getPlacementPriority;
		}

		/// <summary>
		/// Returns the managed PlacementPriority, possibly overridden, to Java as a 32-bit int.
		/// </summary>
		static int n_GetPlacementPriority (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PlacementPriority;
		}

		/// <summary>
		/// Lazily caches the delegate for setPlacementPriority, whose parameter is I.
		/// </summary>
		static Delegate GetSetPlacementPriority_IHandler ()
		{
			if (cb_setPlacementPriority_I == null)
				cb_setPlacementPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPlacementPriority_I);
			return cb_setPlacementPriority_I;
		}

		/// <summary>
		/// Routes Java's setPlacementPriority through the managed property setter.
		/// </summary>
		static void n_SetPlacementPriority_I (IntPtr jnienv, IntPtr native__this, int placementPriority)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PlacementPriority = placementPriority;
		}

		/// <summary>
		/// The only int property here. It maps to Java getPlacementPriority and
		/// setPlacementPriority.
		/// </summary>
		public virtual unsafe int PlacementPriority {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='getPlacementPriority' and count(parameter)=0]"
			[Register ("getPlacementPriority", "()I", "GetGetPlacementPriorityHandler")]
			get {
						return _members.InstanceMethods.InvokeVirtualInt32Method ("getPlacementPriority.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setPlacementPriority' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPlacementPriority", "(I)V", "GetSetPlacementPriority_IHandler")]
			set {
						// Sends the int to Java setPlacementPriority.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPlacementPriority.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Lazily caches the delegate for isScaleWithDPI.
		/// </summary>
		static Delegate GetIsScaleWithDPIHandler ()
		{
			if (cb_isScaleWithDPI == null)
				cb_isScaleWithDPI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScaleWithDPI);
			return cb_isScaleWithDPI;
		}

		/// <summary>
		/// Answers Java's isScaleWithDPI from the managed property, so an override decides the
		/// value.
		/// </summary>
		static bool n_IsScaleWithDPI (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScaleWithDPI;
		}

		/// <summary>
		/// Lazily caches the delegate for setScaleWithDPI.
		/// </summary>
		static Delegate GetSetScaleWithDPI_ZHandler ()
		{
			if (cb_setScaleWithDPI_Z == null)
				cb_setScaleWithDPI_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScaleWithDPI_Z);
			return cb_setScaleWithDPI_Z;
		}

		/// <summary>
		/// Routes Java's setScaleWithDPI through the managed property setter.
		/// </summary>
		static void n_SetScaleWithDPI_Z (IntPtr jnienv, IntPtr native__this, bool scaleWithDPI)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScaleWithDPI = scaleWithDPI;
		}

		/// <summary>
		/// Maps to Java isScaleWithDPI and setScaleWithDPI.
		/// </summary>
		public virtual unsafe bool ScaleWithDPI {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='isScaleWithDPI' and count(parameter)=0]"
			[Register ("isScaleWithDPI", "()Z", "GetIsScaleWithDPIHandler")]
			get {
					// Virtual boolean call to isScaleWithDPI.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isScaleWithDPI.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setScaleWithDPI' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setScaleWithDPI", "(Z)V", "GetSetScaleWithDPI_ZHandler")]
			set {
						// Sends the flag to Java setScaleWithDPI.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setScaleWithDPI.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Lazily caches the delegate for getVerticalOffset.
		/// </summary>
		static Delegate GetGetVerticalOffsetHandler ()
		{
			if (cb_getVerticalOffset == null)
				cb_getVerticalOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetVerticalOffset);
			return cb_getVerticalOffset;
		}

		/// <summary>
		/// Returns the managed VerticalOffset, including any override, to Java.
		/// </summary>
		static float n_GetVerticalOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VerticalOffset;
		}

		/// <summary>
		/// Lazily caches the delegate for setVerticalOffset.
		/// </summary>
		static Delegate GetSetVerticalOffset_FHandler ()
		{
			if (cb_setVerticalOffset_F == null)
				cb_setVerticalOffset_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetVerticalOffset_F);
			return cb_setVerticalOffset_F;
		}

		/// <summary>
		/// Routes Java's setVerticalOffset through the managed property setter.
		/// </summary>
		static void n_SetVerticalOffset_F (IntPtr jnienv, IntPtr native__this, float verticalOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VerticalOffset = verticalOffset;
		}

		/// <summary>
		/// Vertical counterpart of HorizontalOffset, mapped to Java getVerticalOffset and
		/// setVerticalOffset.
		/// </summary>
		public virtual unsafe float VerticalOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='getVerticalOffset' and count(parameter)=0]"
			[Register ("getVerticalOffset", "()F", "GetGetVerticalOffsetHandler")]
			get {
						// Float result of a virtual call to getVerticalOffset.
						return _members.InstanceMethods.InvokeVirtualSingleMethod ("getVerticalOffset.()F", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setVerticalOffset' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setVerticalOffset", "(F)V", "GetSetVerticalOffset_FHandler")]
			set {
						// Sends the float to Java setVerticalOffset.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVerticalOffset.(F)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.styles.BaseMarkerStyleCreator']]"
		[Register ("getCPtr", "(Lorg/welvoza/styles/BaseMarkerStyleCreator;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Styles.BaseMarkerStyleCreator? obj)
		{
			// Static call that needs no instance. A null obj is sent as IntPtr.Zero, and the long
			// is returned exactly as the Java static getCPtr gives it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((object) obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lorg/welvoza/styles/BaseMarkerStyleCreator;)J", __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/styles/BaseMarkerStyleCreator;", "")]
		public static unsafe global::Org.Welvoza.Styles.BaseMarkerStyleCreator? NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			// Both arguments go in the order the (JZ) signature lists them: the long first, then
			// the boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstanceWithPolymorphic.(JZ)Lorg/welvoza/styles/BaseMarkerStyleCreator;", __args);
			// The Java result is a local reference that GetObject takes over through
			// TransferLocalRef. The declared return type is nullable.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazily caches the delegate for the two-argument setAttachAnchorPoint. The Action takes
		/// two floats to match (FF)V.
		/// </summary>
		static Delegate GetSetAttachAnchorPoint_FFHandler ()
		{
			if (cb_setAttachAnchorPoint_FF == null)
				cb_setAttachAnchorPoint_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetAttachAnchorPoint_FF);
			return cb_setAttachAnchorPoint_FF;
		}

		/// <summary>
		/// Java reaches a managed override of SetAttachAnchorPoint here, and that override receives
		/// both coordinates in one call.
		/// </summary>
		static void n_SetAttachAnchorPoint_FF (IntPtr jnienv, IntPtr native__this, float attachAnchorPointX, float attachAnchorPointY)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseMarkerStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAttachAnchorPoint (attachAnchorPointX, attachAnchorPointY);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseMarkerStyleCreator']/method[@name='setAttachAnchorPoint' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("setAttachAnchorPoint", "(FF)V", "GetSetAttachAnchorPoint_FFHandler")]
		public virtual unsafe void SetAttachAnchorPoint (float attachAnchorPointX, float attachAnchorPointY)
		{
			// Both floats go into one argument block, X in slot 0 and Y in slot 1, in the order
			// (FF)V expects. The call invokes Java setAttachAnchorPoint directly rather than the
			// two single-coordinate property setters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (attachAnchorPointX);
			__args [1] = new JniArgumentValue (attachAnchorPointY);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAttachAnchorPoint.(FF)V", this, __args);
		}

	}
}
