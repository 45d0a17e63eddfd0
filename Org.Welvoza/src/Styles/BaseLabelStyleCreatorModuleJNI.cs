/*
 * Exposes the static methods of the Java class org/welvoza/styles/BaseLabelStyleCreatorModuleJNI
 * as C# static methods. Each method packs its arguments on the stack, turns a
 * BaseLabelStyleCreator into its Java handle or a null reference, and calls the Java method by
 * name and signature through the shared _members table. Most of them take a long p0 followed by a
 * creator p1 and return a long, float, boolean, string, object or nothing; the upcast, new_ and
 * delete_ methods deal only in longs. Apart from the peer table, nothing is kept between calls.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']"
	[global::Android.Runtime.Register ("org/welvoza/styles/BaseLabelStyleCreatorModuleJNI", DoNotGenerateAcw=true)]
	public class BaseLabelStyleCreatorModuleJNI : global::Java.Lang.Object {

		/// <summary>
		/// Peer table for this class; every static method below finds its Java method here by its
		/// id string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/BaseLabelStyleCreatorModuleJNI", typeof (BaseLabelStyleCreatorModuleJNI));
		/// <summary>
		/// JNI class handle for this class, read from the peer table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object of this class that already exists; transfer decides whether the
		/// caller's JNI reference is taken over.
		/// </summary>
		protected BaseLabelStyleCreatorModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/constructor[@name='BaseLabelStyleCreatorModuleJNI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseLabelStyleCreatorModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			try {
				// Allocation, binding and constructor run in this order, so the handle is set
				// before the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_SWIGSmartPtrUpcast' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("BaseLabelStyleCreator_SWIGSmartPtrUpcast", "(J)J", "")]
		public static unsafe long BaseLabelStyleCreator_SWIGSmartPtrUpcast (long p0)
		{
			// (J)J: one long in, one long out; p0 goes to Java as it is, with no check here.
			const string __id = "BaseLabelStyleCreator_SWIGSmartPtrUpcast.(J)J";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.StaticMethods.InvokeInt64Method (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_buildStyle' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("BaseLabelStyleCreator_buildStyle", "(JLorg/welvoza/styles/BaseLabelStyleCreator;)J", "")]
		public static unsafe long BaseLabelStyleCreator_buildStyle (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1)
		{
			// The long comes first and the creator second, in the order the signature lists them.
			const string __id = "BaseLabelStyleCreator_buildStyle.(JLorg/welvoza/styles/BaseLabelStyleCreator;)J";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 goes to Java as a null reference instead of being dereferenced;
				// otherwise its current Java handle is sent.
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The J at the end of the signature means the Java method returns a long, which
				// comes back unchanged.
				return _members.StaticMethods.InvokeInt64Method (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_getAnchorPointX' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("BaseLabelStyleCreator_getAnchorPointX", "(JLorg/welvoza/styles/BaseLabelStyleCreator;)F", "")]
		public static unsafe float BaseLabelStyleCreator_getAnchorPointX (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1)
		{
			const string __id = "BaseLabelStyleCreator_getAnchorPointX.(JLorg/welvoza/styles/BaseLabelStyleCreator;)F";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// F result: the float is read with the Single invoke helper.
				return _members.StaticMethods.InvokeSingleMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_getAnchorPointY' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("BaseLabelStyleCreator_getAnchorPointY", "(JLorg/welvoza/styles/BaseLabelStyleCreator;)F", "")]
		public static unsafe float BaseLabelStyleCreator_getAnchorPointY (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1)
		{
			const string __id = "BaseLabelStyleCreator_getAnchorPointY.(JLorg/welvoza/styles/BaseLabelStyleCreator;)F";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Same call shape as the X getter, bound to the Y getter in Java.
				return _members.StaticMethods.InvokeSingleMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_getClassName' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("BaseLabelStyleCreator_getClassName", "(JLorg/welvoza/styles/BaseLabelStyleCreator;)Ljava/lang/String;", "")]
		public static unsafe string BaseLabelStyleCreator_getClassName (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1)
		{
			const string __id = "BaseLabelStyleCreator_getClassName.(JLorg/welvoza/styles/BaseLabelStyleCreator;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// GetString builds a managed string from the returned Java string and takes over
				// the local reference; a null Java string gives null.
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_getManagerObject' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("BaseLabelStyleCreator_getManagerObject", "(JLorg/welvoza/styles/BaseLabelStyleCreator;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object BaseLabelStyleCreator_getManagerObject (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1)
		{
			const string __id = "BaseLabelStyleCreator_getManagerObject.(JLorg/welvoza/styles/BaseLabelStyleCreator;)Ljava/lang/Object;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The result is typed only as Java.Lang.Object; GetObject returns any peer already
				// bound to that Java object, so its runtime type may be more specific, and null
				// stays null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_isFlippable' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("BaseLabelStyleCreator_isFlippable", "(JLorg/welvoza/styles/BaseLabelStyleCreator;)Z", "")]
		public static unsafe bool BaseLabelStyleCreator_isFlippable (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1)
		{
			const string __id = "BaseLabelStyleCreator_isFlippable.(JLorg/welvoza/styles/BaseLabelStyleCreator;)Z";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Z result: the boolean is read with the Boolean invoke helper.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_setAnchorPoint' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("BaseLabelStyleCreator_setAnchorPoint", "(JLorg/welvoza/styles/BaseLabelStyleCreator;FF)V", "")]
		public static unsafe void BaseLabelStyleCreator_setAnchorPoint (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1, float p2, float p3)
		{
			const string __id = "BaseLabelStyleCreator_setAnchorPoint.(JLorg/welvoza/styles/BaseLabelStyleCreator;FF)V";
			try {
				// Four slots in signature order: long, creator handle, then the two floats; p2 and
				// p3 keep their order on the Java side.
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// Nothing is returned; a Java exception thrown by the method surfaces as a managed
				// exception from this call.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_setAnchorPointX' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator'] and parameter[3][@type='float']]"
		[Register ("BaseLabelStyleCreator_setAnchorPointX", "(JLorg/welvoza/styles/BaseLabelStyleCreator;F)V", "")]
		public static unsafe void BaseLabelStyleCreator_setAnchorPointX (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1, float p2)
		{
			const string __id = "BaseLabelStyleCreator_setAnchorPointX.(JLorg/welvoza/styles/BaseLabelStyleCreator;F)V";
			try {
				// Three slots: long, creator handle or null reference, then one float.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_setAnchorPointY' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator'] and parameter[3][@type='float']]"
		[Register ("BaseLabelStyleCreator_setAnchorPointY", "(JLorg/welvoza/styles/BaseLabelStyleCreator;F)V", "")]
		public static unsafe void BaseLabelStyleCreator_setAnchorPointY (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1, float p2)
		{
			const string __id = "BaseLabelStyleCreator_setAnchorPointY.(JLorg/welvoza/styles/BaseLabelStyleCreator;F)V";
			try {
				// Same three-slot layout as the X setter, bound to the Y setter in Java.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_setFlippable' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator'] and parameter[3][@type='boolean']]"
		[Register ("BaseLabelStyleCreator_setFlippable", "(JLorg/welvoza/styles/BaseLabelStyleCreator;Z)V", "")]
		public static unsafe void BaseLabelStyleCreator_setFlippable (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1, bool p2)
		{
			const string __id = "BaseLabelStyleCreator_setFlippable.(JLorg/welvoza/styles/BaseLabelStyleCreator;Z)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The last slot holds p2 as a JNI boolean, matching the Z in the signature.
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='BaseLabelStyleCreator_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.BaseLabelStyleCreator']]"
		[Register ("BaseLabelStyleCreator_swigGetRawPtr", "(JLorg/welvoza/styles/BaseLabelStyleCreator;)J", "")]
		public static unsafe long BaseLabelStyleCreator_swigGetRawPtr (long p0, global::Org.Welvoza.Styles.BaseLabelStyleCreator p1)
		{
			const string __id = "BaseLabelStyleCreator_swigGetRawPtr.(JLorg/welvoza/styles/BaseLabelStyleCreator;)J";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Returns the long Java gives back, unchanged.
				return _members.StaticMethods.InvokeInt64Method (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='delete_BaseLabelStyleCreator' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_BaseLabelStyleCreator", "(J)V", "")]
		public static unsafe void Delete_BaseLabelStyleCreator (long p0)
		{
			const string __id = "delete_BaseLabelStyleCreator.(J)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Only the long p0 goes to Java; no managed object is touched or released by this
				// method.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='BaseLabelStyleCreatorModuleJNI']/method[@name='new_BaseLabelStyleCreator' and count(parameter)=0]"
		[Register ("new_BaseLabelStyleCreator", "()J", "")]
		public static unsafe long New_BaseLabelStyleCreator ()
		{
			// ()J: no parameters, so the argument pointer is null and the long Java returns is
			// passed back as it is.
			const string __id = "new_BaseLabelStyleCreator.()J";
			try {
				// A Java exception from the call reaches the caller as a managed exception, since
				// nothing here catches it.
				return _members.StaticMethods.InvokeInt64Method (__id, null);
			} finally {
			}
		}

	}
}
