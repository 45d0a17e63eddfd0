/*
 * Exposes the static Java methods of org/welvoza/styles/BaseLabelStyleModuleJNI to .NET through
 * JNI, using one shared _members table built from the Java class name. Each static wrapper packs
 * its arguments into a stack-allocated JniArgumentValue array and calls the Java method by name
 * and signature. It then turns the JNI result into a .NET value. Most wrappers take a long that is
 * passed on unchanged and a BaseLabelStyle whose JNI handle is sent.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles
{

	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleModuleJNI']"
	[global::Android.Runtime.Register ("org/welvoza/styles/BaseLabelStyleModuleJNI", DoNotGenerateAcw=true)]
	public class BaseLabelStyleModuleJNI : global::Java.Lang.Object {



		/// <summary>
		/// The JNI handle of the Java class resolved by _members; new hides the base member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes base-class calls on an instance resolve against
		/// this Java class rather than a parent class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This member and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for, so it can tell a plain wrapper from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer decides whether the
		/// wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected BaseLabelStyleModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseLabelStyleModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, for example
			// when the Java side created it, so a second one must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Passing GetType() lets StartCreateInstance build the Java object for the actual
				// runtime type, which is not this class when a managed subclass is constructed.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes ownership of the local reference, and the handle must be set
				// before FinishCreateInstance runs the Java constructor on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("BaseLabelStyle_SWIGSmartPtrUpcast", "(J)J", "")]
		public static unsafe long BaseLabelStyle_SWIGSmartPtrUpcast (long p0)
		{
			const string __id = "BaseLabelStyle_SWIGSmartPtrUpcast.(J)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 goes to Java as a long, and the long returned by the Java method comes back
				// without checks.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("BaseLabelStyle_getAnchorPointX", "(JLorg/welvoza/styles/BaseLabelStyle;)F", "")]
		public static unsafe float BaseLabelStyle_getAnchorPointX (long p0, global::Org.Welvoza.Styles.BaseLabelStyle p1)
		{
			const string __id = "BaseLabelStyle_getAnchorPointX.(JLorg/welvoza/styles/BaseLabelStyle;)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is sent as a zero JNI handle instead of throwing here.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeSingleMethod returns the Java float (signature F) as a .NET float.
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("BaseLabelStyle_getAnchorPointY", "(JLorg/welvoza/styles/BaseLabelStyle;)F", "")]
		public static unsafe float BaseLabelStyle_getAnchorPointY (long p0, global::Org.Welvoza.Styles.BaseLabelStyle p1)
		{
			const string __id = "BaseLabelStyle_getAnchorPointY.(JLorg/welvoza/styles/BaseLabelStyle;)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("BaseLabelStyle_getClassName", "(JLorg/welvoza/styles/BaseLabelStyle;)Ljava/lang/String;", "")]
		public static unsafe string BaseLabelStyle_getClassName (long p0, global::Org.Welvoza.Styles.BaseLabelStyle p1)
		{
			const string __id = "BaseLabelStyle_getClassName.(JLorg/welvoza/styles/BaseLabelStyle;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString copies the Java string into a .NET string and releases the returned
				// local reference.
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("BaseLabelStyle_getManagerObject", "(JLorg/welvoza/styles/BaseLabelStyle;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object BaseLabelStyle_getManagerObject (long p0, global::Org.Welvoza.Styles.BaseLabelStyle p1)
		{
			const string __id = "BaseLabelStyle_getManagerObject.(JLorg/welvoza/styles/BaseLabelStyle;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is typed only as Java.Lang.Object, and GetObject takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("BaseLabelStyle_isFlippable", "(JLorg/welvoza/styles/BaseLabelStyle;)Z", "")]
		public static unsafe bool BaseLabelStyle_isFlippable (long p0, global::Org.Welvoza.Styles.BaseLabelStyle p1)
		{
			const string __id = "BaseLabelStyle_isFlippable.(JLorg/welvoza/styles/BaseLabelStyle;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("BaseLabelStyle_swigGetRawPtr", "(JLorg/welvoza/styles/BaseLabelStyle;)J", "")]
		public static unsafe long BaseLabelStyle_swigGetRawPtr (long p0, global::Org.Welvoza.Styles.BaseLabelStyle p1)
		{
			const string __id = "BaseLabelStyle_swigGetRawPtr.(JLorg/welvoza/styles/BaseLabelStyle;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("delete_BaseLabelStyle", "(J)V", "")]
		public static unsafe void Delete_BaseLabelStyle (long p0)
		{
			const string __id = "delete_BaseLabelStyle.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Static table that holds the Java class and finds each Java method from the
		/// name-and-signature string kept in __id.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/BaseLabelStyleModuleJNI", typeof (BaseLabelStyleModuleJNI));
	}
}
