/*
 * Exposes the Java class org/welvoza/styles/AnimationStyleBuilder to managed code by forwarding
 * each constructor, property and method through JNI to the Java object. Outgoing calls use the
 * shared _members table: each getter, setter or method invokes the matching Java member by a
 * "name.signature" key, and object results are wrapped as managed peers. Calls also come back in.
 * For each overridable Java method, a Get...Handler named in the Register attribute lazily builds
 * a delegate, caches it in a static cb_ field, and routes the Java call to an n_ method. That n_
 * method finds the managed instance and runs its virtual member, so managed subclasses can
 * override behaviour seen from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles {
	/// <summary>
	/// <para>This class describes possible animations for an animated style</para>
	/// <para /><para>from: org.welvoza.styles.AnimationStyleBuilder</para>
	/// <para>Java name: org/welvoza/styles/AnimationStyleBuilder</para>
	/// </summary>
	[global::Android.Runtime.Register ("org/welvoza/styles/AnimationStyleBuilder", DoNotGenerateAcw=true)]
	public class AnimationStyleBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class reference and cached member IDs for
		/// org/welvoza/styles/AnimationStyleBuilder. Every member below finds its Java counterpart
		/// through this object by a "name.signature" string, so each key must match the Java
		/// declaration exactly or the lookup fails when the member is first used.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/AnimationStyleBuilder", typeof (AnimationStyleBuilder));

		/// <summary>
		/// Each cb_ field caches the delegate for one Java method; it stays null until its
		/// Get...Handler is first asked, then is reused for the life of the process because the
		/// field is static.
		/// </summary>
		static Delegate? cb_getClassName;
#pragma warning disable 0169
		static Delegate? cb_getFadeAnimationType;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_setFadeAnimationType_Lorg_welvoza_styles_AnimationType_;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_getManagerObject;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_getPhaseInDuration;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_setPhaseInDuration_F;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_getPhaseOutDuration;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_setPhaseOutDuration_F;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_getRelativeSpeed;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_setRelativeSpeed_F;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_getSizeAnimationType;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_setSizeAnimationType_Lorg_welvoza_styles_AnimationType_;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_buildStyle;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_delete;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate? cb_swigGetRawPtr;
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java boolean instance field swigCMemOwn (JNI type Z) directly,
		/// without calling any Java method, so a change here is visible to Java code at once.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
			}
		}

		/// <summary>
		/// The JNI handle of the Java class, taken from _members; "new" hides the member of the
		/// same name inherited from the base class.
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
		/// Tells the Java.Lang.Object base which Java class this binding level covers; paired with
		/// ThresholdType below, which names the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer says whether this wrapper takes over the
		/// given JNI reference or leaves it with the caller.
		/// </summary>
		protected AnimationStyleBuilder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AnimationStyleBuilder ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this instance, for
			// example when construction started on the Java side, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type from GetType, so a managed subclass
			// gets its own Java counterpart. SetHandle must run before FinishCreateInstance runs
			// the Java constructor, so any callback during construction can find this managed
			// peer. TransferLocalRef hands the local reference over to the wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Builds the Java object through its (long, boolean) constructor; cPtr and cMemoryOwn are
		/// passed on unchanged, with no checks on the managed side.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe AnimationStyleBuilder (long cPtr, bool cMemoryOwn)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The argument array lives on the stack for this call only, and its order must follow
			// the (JZ) signature: the long comes first, then the boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __o = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Named as the connector in ClassName's Register attribute; the runtime asks for it when
		/// wiring a managed subclass's override to Java, and the delegate is built once and cached.
		/// </summary>
		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		/// <summary>
		/// Runs when Java calls getClassName on an object with a managed peer. It looks up the peer
		/// with DoNotTransfer because the reference belongs to the Java caller, reads the virtual
		/// ClassName, and returns a new Java string.
		/// </summary>
		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClassName);
		}

		/// <summary>
		/// <para>Returns name of java class. Java bindings need to override this function</para>
		/// <para /><para>from: java.lang.String getClassName()</para>
		/// </summary>
		public virtual unsafe string ClassName {
			[global::Android.Runtime.Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				const string __id = "getClassName.()Ljava/lang/String;";
				// Calls Java getClassName; GetString converts the returned jstring to a managed
				// string and releases the local reference because of TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFadeAnimationTypeHandler ()
		{
			if (cb_getFadeAnimationType == null)
				cb_getFadeAnimationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFadeAnimationType);
			return cb_getFadeAnimationType;
		}

		static IntPtr n_GetFadeAnimationType (IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle gives Java a fresh local reference to the managed property's
			// AnimationType, or zero when that property is null.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FadeAnimationType);
		}

		static Delegate GetSetFadeAnimationType_Lorg_welvoza_styles_AnimationType_Handler ()
		{
			if (cb_setFadeAnimationType_Lorg_welvoza_styles_AnimationType_ == null)
				cb_setFadeAnimationType_Lorg_welvoza_styles_AnimationType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFadeAnimationType_Lorg_welvoza_styles_AnimationType_);
			return cb_setFadeAnimationType_Lorg_welvoza_styles_AnimationType_;
		}

		static void n_SetFadeAnimationType_Lorg_welvoza_styles_AnimationType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_animType)
		{
			global::Org.Welvoza.Styles.AnimationStyleBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_animType resolves to null, and that null is passed to the setter
			// unchanged; the builder and the argument are both looked up with DoNotTransfer since
			// Java still owns them.
			global::Org.Welvoza.Styles.AnimationType? animType = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationType> (native_animType, JniHandleOwnership.DoNotTransfer);
			__this.FadeAnimationType = animType;
		}

		/// <summary>
		/// <para>Sets type of fade phase animation.</para>
		/// <para /><para>from: public org.welvoza.styles.AnimationType getFadeAnimationType()</para>
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Styles.AnimationType? FadeAnimationType {
			[global::Android.Runtime.Register ("getFadeAnimationType", "()Lorg/welvoza/styles/AnimationType;", "GetGetFadeAnimationTypeHandler")]
			get {
				const string __id = "getFadeAnimationType.()Lorg/welvoza/styles/AnimationType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses the existing managed peer for the returned Java object when
				// there is one, otherwise it creates a wrapper; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setFadeAnimationType", "(Lorg/welvoza/styles/AnimationType;)V", "GetSetFadeAnimationType_Lorg_welvoza_styles_AnimationType_Handler")]
			set {
				const string __id = "setFadeAnimationType.(Lorg/welvoza/styles/AnimationType;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle, so Java receives null; otherwise the
				// handle of the Java object behind the AnimationType peer is passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetManagerObjectHandler ()
		{
			if (cb_getManagerObject == null)
				cb_getManagerObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetManagerObject);
			return cb_getManagerObject;
		}

		static IntPtr n_GetManagerObject (IntPtr jnienv, IntPtr native__this)
		{
			// Lets Java read the managed ManagerObject override; the result goes back as a new
			// local reference, or zero for null.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ManagerObject);
		}

		/// <summary>
		/// <para>Get reference to underlying Swig object.</para>
		/// <para /><para>from: public java.lang.Object getManagerObject()</para>
		/// </summary>
		public virtual unsafe global::Java.Lang.Object? ManagerObject {
			[global::Android.Runtime.Register ("getManagerObject", "()Ljava/lang/Object;", "GetGetManagerObjectHandler")]
			get {
				const string __id = "getManagerObject.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is typed only as Java.Lang.Object, so callers needing a specific type
				// must convert it themselves.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPhaseInDurationHandler ()
		{
			if (cb_getPhaseInDuration == null)
				cb_getPhaseInDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPhaseInDuration);
			return cb_getPhaseInDuration;
		}

		static float n_GetPhaseInDuration (IntPtr jnienv, IntPtr native__this)
		{
			// The float returns straight to Java; primitives need no reference handling, unlike
			// the object-valued callbacks.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhaseInDuration;
		}

		static Delegate GetSetPhaseInDuration_FHandler ()
		{
			if (cb_setPhaseInDuration_F == null)
				cb_setPhaseInDuration_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPhaseInDuration_F);
			return cb_setPhaseInDuration_F;
		}

		static void n_SetPhaseInDuration_F (IntPtr jnienv, IntPtr native__this, float duration)
		{
			global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhaseInDuration = duration;
		}

		/// <summary>
		/// <para>Gets fade animation phase in duration.</para>
		/// <para /><para>from: public float getPhaseInDuration()</para>
		/// </summary>
		public virtual unsafe float PhaseInDuration {
			[global::Android.Runtime.Register ("getPhaseInDuration", "()F", "GetGetPhaseInDurationHandler")]
			get {
				const string __id = "getPhaseInDuration.()F";
				// InvokeVirtualSingleMethod maps the Java float return to a C# float directly; no
				// range is checked here.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setPhaseInDuration", "(F)V", "GetSetPhaseInDuration_FHandler")]
			set {
				const string __id = "setPhaseInDuration.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value passes to Java as a float unchanged, so 0.5f arrives as 0.5f, and
				// negative or NaN values reach the Java setter as they are.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetPhaseOutDurationHandler ()
		{
			if (cb_getPhaseOutDuration == null)
				cb_getPhaseOutDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPhaseOutDuration);
			return cb_getPhaseOutDuration;
		}

		static float n_GetPhaseOutDuration (IntPtr jnienv, IntPtr native__this)
		{
			// Mirrors the phase-in callback: reads the virtual PhaseOutDuration of the managed
			// peer and hands the float to Java.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhaseOutDuration;
		}

		static Delegate GetSetPhaseOutDuration_FHandler ()
		{
			if (cb_setPhaseOutDuration_F == null)
				cb_setPhaseOutDuration_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPhaseOutDuration_F);
			return cb_setPhaseOutDuration_F;
		}

		static void n_SetPhaseOutDuration_F (IntPtr jnienv, IntPtr native__this, float duration)
		{
			// Java's call to setPhaseOutDuration lands here and is forwarded to the managed
			// property's setter.
			global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhaseOutDuration = duration;
		}

		/// <summary>
		/// <para>Gets fade animation phase out duration.</para>
		/// <para /><para>from: public float getPhaseOutDuration()</para>
		/// </summary>
		public virtual unsafe float PhaseOutDuration {
			[global::Android.Runtime.Register ("getPhaseOutDuration", "()F", "GetGetPhaseOutDurationHandler")]
			get {
				const string __id = "getPhaseOutDuration.()F";
				// Same path as PhaseInDuration, but against the Java getPhaseOutDuration method.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setPhaseOutDuration", "(F)V", "GetSetPhaseOutDuration_FHandler")]
			set {
				const string __id = "setPhaseOutDuration.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is passed through without checks; whatever limits apply are decided by
				// the Java setter.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetRelativeSpeedHandler ()
		{
			if (cb_getRelativeSpeed == null)
				cb_getRelativeSpeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRelativeSpeed);
			return cb_getRelativeSpeed;
		}

		static float n_GetRelativeSpeed (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed peer's RelativeSpeed to Java as a plain float.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RelativeSpeed;
		}

		static Delegate GetSetRelativeSpeed_FHandler ()
		{
			if (cb_setRelativeSpeed_F == null)
				cb_setRelativeSpeed_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRelativeSpeed_F);
			return cb_setRelativeSpeed_F;
		}

		static void n_SetRelativeSpeed_F (IntPtr jnienv, IntPtr native__this, float relativeSpeed)
		{
			// Forwards the incoming relativeSpeed to the virtual setter on the managed peer.
			global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RelativeSpeed = relativeSpeed;
		}

		/// <summary>
		/// <para>Gets animation relative speed. That is how much faster or slower animation should play.</para>
		/// <para /><para>from: public float getRelativeSpeed()</para>
		/// </summary>
		public virtual unsafe float RelativeSpeed {
			[global::Android.Runtime.Register ("getRelativeSpeed", "()F", "GetGetRelativeSpeedHandler")]
			get {
				const string __id = "getRelativeSpeed.()F";
				// Reads the Java relative speed; how values such as 2.0f or 0.5f affect playback
				// is decided on the Java side, not here.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setRelativeSpeed", "(F)V", "GetSetRelativeSpeed_FHandler")]
			set {
				const string __id = "setRelativeSpeed.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value goes to Java as a float unchanged; zero and negative values are not
				// filtered out here.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetSizeAnimationTypeHandler ()
		{
			if (cb_getSizeAnimationType == null)
				cb_getSizeAnimationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSizeAnimationType);
			return cb_getSizeAnimationType;
		}

		static IntPtr n_GetSizeAnimationType (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed SizeAnimationType to Java as a new local reference, or zero when
			// it is null.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SizeAnimationType);
		}

		static Delegate GetSetSizeAnimationType_Lorg_welvoza_styles_AnimationType_Handler ()
		{
			if (cb_setSizeAnimationType_Lorg_welvoza_styles_AnimationType_ == null)
				cb_setSizeAnimationType_Lorg_welvoza_styles_AnimationType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSizeAnimationType_Lorg_welvoza_styles_AnimationType_);
			return cb_setSizeAnimationType_Lorg_welvoza_styles_AnimationType_;
		}

		static void n_SetSizeAnimationType_Lorg_welvoza_styles_AnimationType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_animType)
		{
			global::Org.Welvoza.Styles.AnimationStyleBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with the fade type, a zero native_animType becomes null before it reaches the
			// setter.
			global::Org.Welvoza.Styles.AnimationType? animType = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationType> (native_animType, JniHandleOwnership.DoNotTransfer);
			__this.SizeAnimationType = animType;
		}

		/// <summary>
		/// <para>Sets type of size animation.</para>
		/// <para /><para>from: public org.welvoza.styles.AnimationType getSizeAnimationType()</para>
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Styles.AnimationType? SizeAnimationType {
			[global::Android.Runtime.Register ("getSizeAnimationType", "()Lorg/welvoza/styles/AnimationType;", "GetGetSizeAnimationTypeHandler")]
			get {
				const string __id = "getSizeAnimationType.()Lorg/welvoza/styles/AnimationType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java AnimationType, reusing an existing peer where one
				// exists.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSizeAnimationType", "(Lorg/welvoza/styles/AnimationType;)V", "GetSetSizeAnimationType_Lorg_welvoza_styles_AnimationType_Handler")]
			set {
				const string __id = "setSizeAnimationType.(Lorg/welvoza/styles/AnimationType;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent to Java as a zero handle; otherwise the wrapped Java object's
				// handle is passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetBuildStyleHandler ()
		{
			if (cb_buildStyle == null)
				cb_buildStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BuildStyle);
			return cb_buildStyle;
		}

		/// <summary>
		/// Lets Java call a managed override of BuildStyle; the style it returns is handed back as
		/// a new local reference.
		/// </summary>
		static IntPtr n_BuildStyle (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BuildStyle ());
		}

		[global::Android.Runtime.Register ("buildStyle", "()Lorg/welvoza/styles/AnimationStyle;", "GetBuildStyleHandler")]
		public virtual unsafe global::Org.Welvoza.Styles.AnimationStyle BuildStyle ()
		{
			const string __id = "buildStyle.()Lorg/welvoza/styles/AnimationStyle;";
			// Asks the Java object for its AnimationStyle and wraps the returned reference, which
			// TransferLocalRef releases after wrapping.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Java's call to delete on an object with a managed peer is forwarded to the virtual
		/// Delete below.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Delete ();
		}

		[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			const string __id = "delete.()V";
			// Only invokes Java delete(); the managed wrapper and its Handle stay in place after
			// the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("getCPtr", "(Lorg/welvoza/styles/AnimationStyleBuilder;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Styles.AnimationStyleBuilder obj)
		{
			// Static, so it needs no instance: the object is passed as an argument, a null obj is
			// sent as a zero handle, and the Java long result is returned unchanged.
			const string __id = "getCPtr.(Lorg/welvoza/styles/AnimationStyleBuilder;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/styles/AnimationStyleBuilder;", "")]
		public static unsafe global::Org.Welvoza.Styles.AnimationStyleBuilder? NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			// Calls the static Java factory with cPtr and cMemoryOwn in signature order and wraps
			// the returned object; a null Java result gives null.
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/styles/AnimationStyleBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSwigGetRawPtrHandler ()
		{
			if (cb_swigGetRawPtr == null)
				cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SwigGetRawPtr);
			return cb_swigGetRawPtr;
		}

		/// <summary>
		/// Returns the managed peer's SwigGetRawPtr result to Java as a long.
		/// </summary>
		static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigGetRawPtr ();
		}

		[global::Android.Runtime.Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
		public virtual unsafe long SwigGetRawPtr ()
		{
			const string __id = "swigGetRawPtr.()J";
			// Returns the Java long from swigGetRawPtr without conversion.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}
	}
}
