/*
 * Wraps a Java creator object whose anchor point and flippable flag can be read and set and which
 * builds a BaseLabelStyle. Managed callers set values through the properties or SetAnchorPoint,
 * each of which becomes one call on the Java object, and then call BuildStyle to get the style
 * back as a managed peer. Every Java method here also has a cached cb_ delegate and an n_ entry
 * point, so Java calls on a managed subclass reach its overrides. All calls, both ways, go through
 * the one _members table bound to org/welvoza/styles/BaseLabelStyleCreator.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']"
	[global::Android.Runtime.Register ("org/welvoza/styles/BaseLabelStyleCreator", DoNotGenerateAcw=true)]
	public class BaseLabelStyleCreator : global::Org.Welvoza.Styles.BaseMarkerStyleCreator {

		/// <summary>
		/// Hides the base creator's peer table so that every call made here is bound to
		/// org/welvoza/styles/BaseLabelStyleCreator.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/BaseLabelStyleCreator", typeof (BaseLabelStyleCreator));
		/// <summary>
		/// JNI class handle from this class's table; the new modifier hides the marker style
		/// creator's class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this binding maps to; ThresholdType below gives the matching
		/// managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java creator that already exists; transfer says whether this peer takes over the
		/// caller's JNI reference.
		/// </summary>
		protected BaseLabelStyleCreator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/constructor[@name='BaseLabelStyleCreator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseLabelStyleCreator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// null arguments because ()V takes none. The Java object is allocated and bound to
				// this peer before FinishCreateInstance runs its constructor, so callbacks during
				// construction find the peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/constructor[@name='BaseLabelStyleCreator' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		public unsafe BaseLabelStyleCreator (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(JZ)V";

			try {
				// The stack slots must follow the signature's order: cPtr first as a JNI long,
				// cMemoryOwn second as a JNI boolean.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getter callback; the Register attribute on the getter names
		/// GetGetAnchorPointXHandler, so renaming that method breaks the link the runtime follows.
		/// </summary>
		static Delegate cb_getAnchorPointX;
#pragma warning disable 0169
		static Delegate GetGetAnchorPointXHandler ()
		{
			if (cb_getAnchorPointX == null)
				cb_getAnchorPointX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetAnchorPointX);
			return cb_getAnchorPointX;
		}

		/// <summary>
		/// Finds the peer without taking over Java's reference and reads the virtual property, so a
		/// subclass override supplies the value Java gets.
		/// </summary>
		static float n_GetAnchorPointX (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnchorPointX;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callbacks have their own cache; the _F suffix follows the (F)V signature and
		/// keeps this apart from the getter's.
		/// </summary>
		static Delegate cb_setAnchorPointX_F;
#pragma warning disable 0169
		static Delegate GetSetAnchorPointX_FHandler ()
		{
			if (cb_setAnchorPointX_F == null)
				cb_setAnchorPointX_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetAnchorPointX_F);
			return cb_setAnchorPointX_F;
		}

		/// <summary>
		/// Runs when Java calls setAnchorPointX on a managed subclass; assigning through the
		/// virtual property makes a setter override run.
		/// </summary>
		static void n_SetAnchorPointX_F (IntPtr jnienv, IntPtr native__this, float anchorPointX)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AnchorPointX = anchorPointX;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/method[@name='getAnchorPointX' and count(parameter)=0]"
		public virtual unsafe float AnchorPointX {
			// The getter and setter each carry a Register attribute, so an override of either
			// accessor is wired to its own Java method.
			[Register ("getAnchorPointX", "()F", "GetGetAnchorPointXHandler")]
			get {
				const string __id = "getAnchorPointX.()F";
				// Virtual call for this exact class, non-virtual for a managed subclass, so an
				// override calling base does not loop back through n_GetAnchorPointX.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[Register ("setAnchorPointX", "(F)V", "GetSetAnchorPointX_FHandler")]
			set {
				// (F)V: one float in, nothing back.
				const string __id = "setAnchorPointX.(F)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// One Java call per assignment; setting X and then Y costs two calls, while
					// SetAnchorPoint sends both in one.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getAnchorPointY;
#pragma warning disable 0169
		static Delegate GetGetAnchorPointYHandler ()
		{
			if (cb_getAnchorPointY == null)
				cb_getAnchorPointY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetAnchorPointY);
			return cb_getAnchorPointY;
		}

		static float n_GetAnchorPointY (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnchorPointY;
		}
#pragma warning restore 0169

		static Delegate cb_setAnchorPointY_F;
#pragma warning disable 0169
		static Delegate GetSetAnchorPointY_FHandler ()
		{
			if (cb_setAnchorPointY_F == null)
				cb_setAnchorPointY_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetAnchorPointY_F);
			return cb_setAnchorPointY_F;
		}

		static void n_SetAnchorPointY_F (IntPtr jnienv, IntPtr native__this, float anchorPointY)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AnchorPointY = anchorPointY;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/method[@name='getAnchorPointY' and count(parameter)=0]"
		public virtual unsafe float AnchorPointY {
			[Register ("getAnchorPointY", "()F", "GetGetAnchorPointYHandler")]
			get {
				const string __id = "getAnchorPointY.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			// Same pattern as the X setter, bound to setAnchorPointY.
			[Register ("setAnchorPointY", "(F)V", "GetSetAnchorPointY_FHandler")]
			set {
				const string __id = "setAnchorPointY.(F)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_isFlippable;
#pragma warning disable 0169
		static Delegate GetIsFlippableHandler ()
		{
			if (cb_isFlippable == null)
				cb_isFlippable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFlippable);
			return cb_isFlippable;
		}

		static bool n_IsFlippable (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java getter isFlippable maps to the managed name Flippable here, whereas
			// BaseLabelStyle calls it IsFlippable, so this entry point must read Flippable.
			return __this.Flippable;
		}
#pragma warning restore 0169

		static Delegate cb_setFlippable_Z;
#pragma warning disable 0169
		static Delegate GetSetFlippable_ZHandler ()
		{
			if (cb_setFlippable_Z == null)
				cb_setFlippable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlippable_Z);
			return cb_setFlippable_Z;
		}

		static void n_SetFlippable_Z (IntPtr jnienv, IntPtr native__this, bool flippable)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual property, so a managed override of the Flippable setter
			// sees the value Java sent.
			__this.Flippable = flippable;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/method[@name='isFlippable' and count(parameter)=0]"
		public virtual unsafe bool Flippable {
			[Register ("isFlippable", "()Z", "GetIsFlippableHandler")]
			get {
				const string __id = "isFlippable.()Z";
				// ()Z: no arguments and a boolean result, read with the Boolean invoke helper.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setFlippable", "(Z)V", "GetSetFlippable_ZHandler")]
			set {
				const string __id = "setFlippable.(Z)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for buildStyle, created on first request by GetBuildStyleHandler.
		/// </summary>
		static Delegate cb_buildStyle;
#pragma warning disable 0169
		static Delegate GetBuildStyleHandler ()
		{
			if (cb_buildStyle == null)
				cb_buildStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BuildStyle);
			return cb_buildStyle;
		}

		static IntPtr n_BuildStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed style is turned into a new JNI local reference for Java to take; a null
			// style becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.BuildStyle ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/method[@name='buildStyle' and count(parameter)=0]"
		[Register ("buildStyle", "()Lorg/welvoza/styles/BaseLabelStyle;", "GetBuildStyleHandler")]
		public virtual unsafe global::Org.Welvoza.Styles.BaseLabelStyle BuildStyle ()
		{
			const string __id = "buildStyle.()Lorg/welvoza/styles/BaseLabelStyle;";
			try {
				// The returned local reference is handed to GetObject, which returns the peer
				// already bound to that Java style or wraps it, and gives null for a null result.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyle> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("getCPtr", "(Lorg/welvoza/styles/BaseLabelStyleCreator;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Styles.BaseLabelStyleCreator obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/styles/BaseLabelStyleCreator;)J";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null obj goes to Java as a null reference; no instance is needed because
				// getCPtr is static.
				__args [0] = new JniArgumentValue (((object) obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				return _members.StaticMethods.InvokeInt64Method (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/styles/BaseLabelStyleCreator;", "")]
		public static unsafe global::Org.Welvoza.Styles.BaseLabelStyleCreator NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/styles/BaseLabelStyleCreator;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// Wraps the Java result as a BaseLabelStyleCreator and takes over the local
				// reference; a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for the two-argument setAnchorPoint; the _FF suffix follows its (FF)V
		/// signature.
		/// </summary>
		static Delegate cb_setAnchorPoint_FF;
#pragma warning disable 0169
		static Delegate GetSetAnchorPoint_FFHandler ()
		{
			if (cb_setAnchorPoint_FF == null)
				cb_setAnchorPoint_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetAnchorPoint_FF);
			return cb_setAnchorPoint_FF;
		}

		static void n_SetAnchorPoint_FF (IntPtr jnienv, IntPtr native__this, float anchorPointX, float anchorPointY)
		{
			global::Org.Welvoza.Styles.BaseLabelStyleCreator __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyleCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes both values to one virtual call, so an override of SetAnchorPoint sees them
			// as a pair and not as two property writes.
			__this.SetAnchorPoint (anchorPointX, anchorPointY);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreator']/method[@name='setAnchorPoint' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("setAnchorPoint", "(FF)V", "GetSetAnchorPoint_FFHandler")]
		public virtual unsafe void SetAnchorPoint (float anchorPointX, float anchorPointY)
		{
			const string __id = "setAnchorPoint.(FF)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// X goes in the first slot and Y in the second, matching (FF)V; swapping the slots
				// would swap the axes on the Java side.
				__args [0] = new JniArgumentValue (anchorPointX);
				__args [1] = new JniArgumentValue (anchorPointY);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
