/*
 * Wraps a Java label style object so managed code can read its two anchor coordinates and its
 * flippable flag. Each read is one call through the shared _members table, which finds the Java
 * method by a name-and-signature string and runs it on the wrapped handle. The n_ methods carry
 * calls the other way: Java reaches them through the cached cb_ delegates, and they read the same
 * virtual property, so a managed subclass answers for Java. The two static methods pass a long or
 * an object across and return the other.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyle']"
	[global::Android.Runtime.Register ("org/welvoza/styles/BaseLabelStyle", DoNotGenerateAcw=true)]
	public class BaseLabelStyle : global::Org.Welvoza.Styles.BaseMarkerStyle {

		/// <summary>
		/// One peer-member table per Java class; the "new" hides the base class's table so that
		/// lookups made here resolve against org/welvoza/styles/BaseLabelStyle and not against the
		/// marker style class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/BaseLabelStyle", typeof (BaseLabelStyle));
		/// <summary>
		/// JNI class handle of org/welvoza/styles/BaseLabelStyle, taken from this class's own
		/// table; the new modifier hides the marker style's class_ref.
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
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// maps to, so the Java.Lang.Object base can compare them with an instance's real type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from Java; transfer
		/// decides whether this peer takes over the caller's JNI reference.
		/// </summary>
		protected BaseLabelStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The base call starts with no handle, so a non-zero Handle here means Java built the
		/// object first and bound this peer to it, and a second Java object must not be created.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe BaseLabelStyle (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(JZ)V";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// StartCreateInstance allocates the Java object, given GetType() so a managed
				// subclass gets its own Java class; SetHandle binds it and takes over the local
				// reference; only then does FinishCreateInstance run the Java constructor, so a
				// callback from inside it finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Built on first request, then reused; the getter's Register attribute names
		/// GetGetAnchorPointXHandler, which the runtime calls when a managed subclass overrides
		/// AnchorPointX.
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
		/// Runs when Java calls getAnchorPointX on a managed subclass: it finds the peer without
		/// taking Java's reference and reads the virtual property, so the override supplies the
		/// float.
		/// </summary>
		static float n_GetAnchorPointX (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.BaseLabelStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnchorPointX;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyle']/method[@name='getAnchorPointX' and count(parameter)=0]"
		public virtual unsafe float AnchorPointX {
			[Register ("getAnchorPointX", "()F", "GetGetAnchorPointXHandler")]
			get {
				// Lookup key is the Java name and JNI signature joined by a dot; ()F means no
				// arguments and a float result, and both must match the Java method exactly.
				const string __id = "getAnchorPointX.()F";
				// For an instance of exactly this class the call is virtual; for a managed
				// subclass the helper calls Java non-virtually, so an override that calls base
				// does not loop back through n_GetAnchorPointX.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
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
			global::Org.Welvoza.Styles.BaseLabelStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnchorPointY;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyle']/method[@name='getAnchorPointY' and count(parameter)=0]"
		public virtual unsafe float AnchorPointY {
			[Register ("getAnchorPointY", "()F", "GetGetAnchorPointYHandler")]
			get {
				const string __id = "getAnchorPointY.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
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
			global::Org.Welvoza.Styles.BaseLabelStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFlippable;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyle']/method[@name='isFlippable' and count(parameter)=0]"
		public virtual unsafe bool IsFlippable {
			[Register ("isFlippable", "()Z", "GetIsFlippableHandler")]
			get {
				const string __id = "isFlippable.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyle']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.styles.BaseLabelStyle']]"
		[Register ("getCPtr", "(Lorg/welvoza/styles/BaseLabelStyle;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Styles.BaseLabelStyle obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/styles/BaseLabelStyle;)J";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null obj is sent as a null Java reference instead of being dereferenced;
				// getCPtr is static, so no instance handle is needed.
				__args [0] = new JniArgumentValue (((object) obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				return _members.StaticMethods.InvokeInt64Method (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyle']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/styles/BaseLabelStyle;", "")]
		public static unsafe global::Org.Welvoza.Styles.BaseLabelStyle NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/styles/BaseLabelStyle;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// TransferLocalRef lets GetObject take over the returned local reference; it
				// returns the peer already bound to that Java object or builds one through the
				// (IntPtr, JniHandleOwnership) constructor, and a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.BaseLabelStyle> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
