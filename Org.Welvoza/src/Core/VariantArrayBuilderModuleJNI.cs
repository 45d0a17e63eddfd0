/*
 * Exposes the static Java methods of org/welvoza/core/VariantArrayBuilderModuleJNI to C#. Each
 * wrapper packs its arguments into a JNI value array on the stack, in the order of the signature
 * in its __id. Objects become their handles, with null sent as IntPtr.Zero, and strings become
 * temporary Java strings. The wrapper then calls the static method of matching name and signature
 * and returns any long result unchanged. The wrappers share only the cached _members lookup and
 * keep no state between calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']"
	[global::Android.Runtime.Register ("org/welvoza/core/VariantArrayBuilderModuleJNI", DoNotGenerateAcw=true)]
	public class VariantArrayBuilderModuleJNI : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='VariantArrayBuilder_addBool' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantArrayBuilder'] and parameter[3][@type='boolean']]"
		[Register ("VariantArrayBuilder_addBool", "(JLorg/welvoza/core/VariantArrayBuilder;Z)V", "")]
		public static unsafe void VariantArrayBuilder_addBool (long p0, global::Org.Welvoza.Core.VariantArrayBuilder p1, bool p2)
		{
			// Each wrapper here follows one pattern: p0 first as a Java long, p1 as the handle of
			// the builder's Java object, then the typed value.
			// "(JLorg/welvoza/core/VariantArrayBuilder;Z)V" reads as long, VariantArrayBuilder,
			// boolean, returning nothing.
			const string __id = "VariantArrayBuilder_addBool.(JLorg/welvoza/core/VariantArrayBuilder;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 becomes IntPtr.Zero, so Java sees null. The cast to Java.Lang.Object
				// is there only to read the Handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// _members.StaticMethods looks up the method ID from __id and reuses it on later
				// calls. No instance of this class is involved.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='VariantArrayBuilder_addDouble' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantArrayBuilder'] and parameter[3][@type='double']]"
		[Register ("VariantArrayBuilder_addDouble", "(JLorg/welvoza/core/VariantArrayBuilder;D)V", "")]
		public static unsafe void VariantArrayBuilder_addDouble (long p0, global::Org.Welvoza.Core.VariantArrayBuilder p1, double p2)
		{
			// Same layout as VariantArrayBuilder_addBool, with a double third argument ("D" in the
			// signature).
			const string __id = "VariantArrayBuilder_addDouble.(JLorg/welvoza/core/VariantArrayBuilder;D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='VariantArrayBuilder_addLong' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantArrayBuilder'] and parameter[3][@type='long']]"
		[Register ("VariantArrayBuilder_addLong", "(JLorg/welvoza/core/VariantArrayBuilder;J)V", "")]
		public static unsafe void VariantArrayBuilder_addLong (long p0, global::Org.Welvoza.Core.VariantArrayBuilder p1, long p2)
		{
			// Here both p0 and p2 are longs, as the two "J" entries show. The slots must stay in
			// signature order, because a swap between two values of the same type would not be
			// caught.
			const string __id = "VariantArrayBuilder_addLong.(JLorg/welvoza/core/VariantArrayBuilder;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='VariantArrayBuilder_addString' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantArrayBuilder'] and parameter[3][@type='java.lang.String']]"
		[Register ("VariantArrayBuilder_addString", "(JLorg/welvoza/core/VariantArrayBuilder;Ljava/lang/String;)V", "")]
		public static unsafe void VariantArrayBuilder_addString (long p0, global::Org.Welvoza.Core.VariantArrayBuilder p1, string p2)
		{
			const string __id = "VariantArrayBuilder_addString.(JLorg/welvoza/core/VariantArrayBuilder;Ljava/lang/String;)V";
			// Creates the Java string local reference for p2 before the try block, so the finally
			// clause always has a value to delete.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deletes the temporary string reference after the call, including when
				// InvokeVoidMethod throws.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='VariantArrayBuilder_addVariant' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantArrayBuilder'] and parameter[3][@type='long'] and parameter[4][@type='org.welvoza.core.Variant']]"
		[Register ("VariantArrayBuilder_addVariant", "(JLorg/welvoza/core/VariantArrayBuilder;JLorg/welvoza/core/Variant;)V", "")]
		public static unsafe void VariantArrayBuilder_addVariant (long p0, global::Org.Welvoza.Core.VariantArrayBuilder p1, long p2, global::Org.Welvoza.Core.Variant p3)
		{
			// Four arguments, in order: long, builder, long, Variant. Each object argument is
			// turned into its handle separately, with null becoming IntPtr.Zero.
			const string __id = "VariantArrayBuilder_addVariant.(JLorg/welvoza/core/VariantArrayBuilder;JLorg/welvoza/core/Variant;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='VariantArrayBuilder_buildVariant' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantArrayBuilder']]"
		[Register ("VariantArrayBuilder_buildVariant", "(JLorg/welvoza/core/VariantArrayBuilder;)J", "")]
		public static unsafe long VariantArrayBuilder_buildVariant (long p0, global::Org.Welvoza.Core.VariantArrayBuilder p1)
		{
			// Returns a Java long ("J" after the closing parenthesis) rather than an object, and
			// the value reaches C# unchanged.
			const string __id = "VariantArrayBuilder_buildVariant.(JLorg/welvoza/core/VariantArrayBuilder;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='VariantArrayBuilder_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantArrayBuilder']]"
		[Register ("VariantArrayBuilder_swigGetRawPtr", "(JLorg/welvoza/core/VariantArrayBuilder;)J", "")]
		public static unsafe long VariantArrayBuilder_swigGetRawPtr (long p0, global::Org.Welvoza.Core.VariantArrayBuilder p1)
		{
			// Same argument layout and long result as VariantArrayBuilder_buildVariant, bound to a
			// different Java method.
			const string __id = "VariantArrayBuilder_swigGetRawPtr.(JLorg/welvoza/core/VariantArrayBuilder;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='delete_VariantArrayBuilder' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_VariantArrayBuilder", "(J)V", "")]
		public static unsafe void Delete_VariantArrayBuilder (long p0)
		{
			// Takes only the long p0, with no object argument.
			const string __id = "delete_VariantArrayBuilder.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/method[@name='new_VariantArrayBuilder' and count(parameter)=0]"
		[Register ("new_VariantArrayBuilder", "()J", "")]
		public static unsafe long New_VariantArrayBuilder ()
		{
			// With no arguments, null is passed for the argument array, and the long result is
			// returned as Java produced it.
			const string __id = "new_VariantArrayBuilder.()J";
			try {
				long __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
				return __rm;
			} finally {
			}
		}
		/// <summary>
		/// Shared lookup for the Java class org/welvoza/core/VariantArrayBuilderModuleJNI, caching
		/// the static method IDs used above. Because it is static, the wrappers work without
		/// creating an instance.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/VariantArrayBuilderModuleJNI", typeof (VariantArrayBuilderModuleJNI));

		/// <summary>
		/// Handle of the Java class object held by _members.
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
		/// Tells the base class which Java class and managed type this binding stops at.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this peer takes over the reference.
		/// </summary>
		protected VariantArrayBuilderModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantArrayBuilderModuleJNI']/constructor[@name='VariantArrayBuilderModuleJNI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VariantArrayBuilderModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same three-step creation as in VariantArrayBuilder. It starts with the runtime
				// type, stores and takes over the local reference, then finishes the "()V"
				// construction.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
