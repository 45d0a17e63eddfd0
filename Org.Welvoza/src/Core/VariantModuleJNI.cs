/*
 * Calls static Java methods of the class org/welvoza/core/VariantModuleJNI from managed code: each
 * wrapper packs its arguments into a stack-allocated JNI argument array and invokes the method
 * through the shared peer-member table. StringVariantMap, VariantVector and Variant arguments
 * cross as their JNI handles, with null sent as a zero handle, while long, int, bool and double
 * values pass unchanged. Managed strings become Java local references that a finally block
 * releases. Returned Java strings are converted and released in one step. Other results come back
 * exactly as Java produced them, and the class holds no state beyond its static member table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']"
	[Register ("org/welvoza/core/VariantModuleJNI", DoNotGenerateAcw=true)]
	public class VariantModuleJNI : global::Java.Lang.Object
	{
		/// <summary>
		/// One peer-member table, built from the JNI class name and this managed type, is shared by
		/// every constructor, override and static wrapper below. Each of them finds its Java method
		/// through this table using a "name.signature" key, so the class name here must match the
		/// Java class the keys belong to.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/VariantModuleJNI", typeof (VariantModuleJNI));

		/// <summary>
		/// Raw JNI handle of the Java class, read through the shared table. Nothing in this class
		/// reads it; it is the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so the instance-side calls in the
		/// constructor resolve against org/welvoza/core/VariantModuleJNI rather than a base Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this wrapper is bound to. Both come from the same table, so they stay
		/// consistent with each other.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the base class takes the reference according to
		/// transfer, and no Java constructor runs.
		/// </summary>
		protected VariantModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/constructor[@name='VariantModuleJNI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VariantModuleJNI ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when this constructor runs beneath a derived managed
			// type whose construction has already produced the Java peer; returning here keeps a
			// second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object for the "()V" (no arguments, void) constructor.
			// GetType() is passed so a subclass is created for its own Java type rather than this
			// one.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new reference is handed over as a local reference, so the base class takes
			// ownership of it; this must happen before FinishCreateInstance, which needs the
			// handle set on this object.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction by running the Java no-argument constructor on the object
			// whose handle was just stored.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_clear' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap']]"
		[Register ("StringVariantMap_clear", "(JLorg/welvoza/core/StringVariantMap;)V", "")]
		public static unsafe void StringVariantMap_clear (long p0, global::Org.Welvoza.Core.StringVariantMap p1)
		{
			// Two slots, matching the two parameters in the descriptor
			// "(JLorg/welvoza/core/StringVariantMap;)V": a jlong, then an object reference. The
			// array lives on the stack only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null managed wrapper is sent as a zero handle, which JNI treats as a Java null;
			// otherwise the wrapper's JNI handle is passed. The cast to object makes the
			// comparison a plain reference test rather than any overloaded equality.
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			// The key joins the Java method name and its JNI descriptor with a dot. For example
			// "StringVariantMap_clear" plus "(JLorg/welvoza/core/StringVariantMap;)V" selects a
			// static method taking a long and a StringVariantMap and returning void.
			_members.StaticMethods.InvokeVoidMethod ("StringVariantMap_clear.(JLorg/welvoza/core/StringVariantMap;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_del' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap'] and parameter[3][@type='java.lang.String']]"
		[Register ("StringVariantMap_del", "(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;)V", "")]
		public static unsafe void StringVariantMap_del (long p0, global::Org.Welvoza.Core.StringVariantMap p1, string p2)
		{
			// The managed key string is copied into a new Java string local reference, because JNI
			// only accepts Java object handles as arguments.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The try begins right after the string is created, so the matching finally releases
			// it whether the Java call returns or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("StringVariantMap_del.(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_empty' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap']]"
		[Register ("StringVariantMap_empty", "(JLorg/welvoza/core/StringVariantMap;)Z", "")]
		public static unsafe bool StringVariantMap_empty (long p0, global::Org.Welvoza.Core.StringVariantMap p1)
		{
			// Same two-slot layout as StringVariantMap_clear; only the return type differs, "Z",
			// which is read back as a C# bool.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("StringVariantMap_empty.(JLorg/welvoza/core/StringVariantMap;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_get' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap'] and parameter[3][@type='java.lang.String']]"
		[Register ("StringVariantMap_get", "(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;)J", "")]
		public static unsafe long StringVariantMap_get (long p0, global::Org.Welvoza.Core.StringVariantMap p1, string p2)
		{
			// A key string becomes a Java string here. The "J" at the end of the descriptor means
			// the Java method returns a long, which is passed back as-is.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// Returning from inside the try still runs the finally first, so the string
				// reference is released before the long reaches the caller.
				return _members.StaticMethods.InvokeInt64Method ("StringVariantMap_get.(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;)J", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_get_key' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap'] and parameter[3][@type='long']]"
		[Register ("StringVariantMap_get_key", "(JLorg/welvoza/core/StringVariantMap;J)Ljava/lang/String;", "")]
		public static unsafe string StringVariantMap_get_key (long p0, global::Org.Welvoza.Core.StringVariantMap p1, long p2)
		{
			// The lookup key is held in a constant so the return expression below stays short; it
			// names a method taking a long, a StringVariantMap and a long, and returning
			// java.lang.String.
			const string __id = "StringVariantMap_get_key.(JLorg/welvoza/core/StringVariantMap;J)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			// p2 is a C# long, so the long overload of JniArgumentValue is chosen, matching the
			// "J" in the third descriptor position; passing an int value here would not fit that
			// slot.
			__args [2] = new JniArgumentValue (p2);
			// InvokeObjectMethod yields a local reference to the returned Java string; GetString
			// with TransferLocalRef reads it into a managed string and also takes over that
			// reference, so no separate release is needed.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_has_key' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap'] and parameter[3][@type='java.lang.String']]"
		[Register ("StringVariantMap_has_key", "(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;)Z", "")]
		public static unsafe bool StringVariantMap_has_key (long p0, global::Org.Welvoza.Core.StringVariantMap p1, string p2)
		{
			// Same string handling as StringVariantMap_get; the result is read as a bool because
			// the descriptor ends in "Z".
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.StaticMethods.InvokeBooleanMethod ("StringVariantMap_has_key.(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_set' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='long'] and parameter[5][@type='org.welvoza.core.Variant']]"
		[Register ("StringVariantMap_set", "(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;JLorg/welvoza/core/Variant;)V", "")]
		public static unsafe void StringVariantMap_set (long p0, global::Org.Welvoza.Core.StringVariantMap p1, string p2, long p3, global::Org.Welvoza.Core.Variant p4)
		{
			// Only the third argument is a string, so only that slot needs a reference made here
			// and released in the finally; the two wrapper objects are passed by their existing
			// handles.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Five slots follow the descriptor order: long, StringVariantMap, String, long,
				// Variant. Changing the order or count here without changing the key would send
				// values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				// The Variant argument in the last slot follows the same null-to-zero rule as the
				// map in slot two.
				__args [4] = new JniArgumentValue ((object) p4 == null ? IntPtr.Zero : p4.Handle);
				_members.StaticMethods.InvokeVoidMethod ("StringVariantMap_set.(JLorg/welvoza/core/StringVariantMap;Ljava/lang/String;JLorg/welvoza/core/Variant;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_size' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap']]"
		[Register ("StringVariantMap_size", "(JLorg/welvoza/core/StringVariantMap;)J", "")]
		public static unsafe long StringVariantMap_size (long p0, global::Org.Welvoza.Core.StringVariantMap p1)
		{
			// Returns the Java long unchanged; a C# long holds the full jlong range, so no
			// narrowing happens here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("StringVariantMap_size.(JLorg/welvoza/core/StringVariantMap;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='StringVariantMap_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap']]"
		[Register ("StringVariantMap_swigGetRawPtr", "(JLorg/welvoza/core/StringVariantMap;)J", "")]
		public static unsafe long StringVariantMap_swigGetRawPtr (long p0, global::Org.Welvoza.Core.StringVariantMap p1)
		{
			// Descriptor "(JLorg/welvoza/core/StringVariantMap;)J": long and map in, long out,
			// handed back without interpretation.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("StringVariantMap_swigGetRawPtr.(JLorg/welvoza/core/StringVariantMap;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_add' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector'] and parameter[3][@type='long'] and parameter[4][@type='org.welvoza.core.Variant']]"
		[Register ("VariantVector_add", "(JLorg/welvoza/core/VariantVector;JLorg/welvoza/core/Variant;)V", "")]
		public static unsafe void VariantVector_add (long p0, global::Org.Welvoza.Core.VariantVector p1, long p2, global::Org.Welvoza.Core.Variant p3)
		{
			// Four slots, with two long-and-object pairs: the VariantVector pair first, then the
			// Variant pair, as in
			// "(JLorg/welvoza/core/VariantVector;JLorg/welvoza/core/Variant;)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JniArgumentValue (p2);
			// The Variant being passed may be null, in which case Java receives null in the fourth
			// position.
			__args [3] = new JniArgumentValue ((object) p3 == null ? IntPtr.Zero : p3.Handle);
			_members.StaticMethods.InvokeVoidMethod ("VariantVector_add.(JLorg/welvoza/core/VariantVector;JLorg/welvoza/core/Variant;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_capacity' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector']]"
		[Register ("VariantVector_capacity", "(JLorg/welvoza/core/VariantVector;)J", "")]
		public static unsafe long VariantVector_capacity (long p0, global::Org.Welvoza.Core.VariantVector p1)
		{
			// Same shape as VariantVector_size: long and vector in, Java long out.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("VariantVector_capacity.(JLorg/welvoza/core/VariantVector;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_clear' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector']]"
		[Register ("VariantVector_clear", "(JLorg/welvoza/core/VariantVector;)V", "")]
		public static unsafe void VariantVector_clear (long p0, global::Org.Welvoza.Core.VariantVector p1)
		{
			// Void result, so only the call's side effect on the Java side matters; nothing is
			// read back.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			_members.StaticMethods.InvokeVoidMethod ("VariantVector_clear.(JLorg/welvoza/core/VariantVector;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_get' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector'] and parameter[3][@type='int']]"
		[Register ("VariantVector_get", "(JLorg/welvoza/core/VariantVector;I)J", "")]
		public static unsafe long VariantVector_get (long p0, global::Org.Welvoza.Core.VariantVector p1, int p2)
		{
			// Three slots; the last one carries an int because the descriptor's third element is
			// "I".
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			// p2 is a C# int, so the int overload is picked and a jint is sent. The index is
			// 32-bit, while VariantVector_size returns a 64-bit long, so callers must narrow a
			// size before using it as an index here.
			__args [2] = new JniArgumentValue (p2);
			return _members.StaticMethods.InvokeInt64Method ("VariantVector_get.(JLorg/welvoza/core/VariantVector;I)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_isEmpty' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector']]"
		[Register ("VariantVector_isEmpty", "(JLorg/welvoza/core/VariantVector;)Z", "")]
		public static unsafe bool VariantVector_isEmpty (long p0, global::Org.Welvoza.Core.VariantVector p1)
		{
			// Descriptor ends in "Z", so the Java boolean comes back as a C# bool.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("VariantVector_isEmpty.(JLorg/welvoza/core/VariantVector;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_reserve' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector'] and parameter[3][@type='long']]"
		[Register ("VariantVector_reserve", "(JLorg/welvoza/core/VariantVector;J)V", "")]
		public static unsafe void VariantVector_reserve (long p0, global::Org.Welvoza.Core.VariantVector p1, long p2)
		{
			// Unlike the index in VariantVector_get and VariantVector_set, the amount here is a
			// long, "J" in the descriptor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod ("VariantVector_reserve.(JLorg/welvoza/core/VariantVector;J)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_set' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector'] and parameter[3][@type='int'] and parameter[4][@type='long'] and parameter[5][@type='org.welvoza.core.Variant']]"
		[Register ("VariantVector_set", "(JLorg/welvoza/core/VariantVector;IJLorg/welvoza/core/Variant;)V", "")]
		public static unsafe void VariantVector_set (long p0, global::Org.Welvoza.Core.VariantVector p1, int p2, long p3, global::Org.Welvoza.Core.Variant p4)
		{
			// Five slots in the order int, long, Variant after the vector pair; the descriptor
			// "(JLorg/welvoza/core/VariantVector;IJLorg/welvoza/core/Variant;)V" fixes this order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			// The int index goes in before the long of the Variant pair; both widths must match
			// "I" and then "J", which the C# parameter types guarantee through overload choice.
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue ((object) p4 == null ? IntPtr.Zero : p4.Handle);
			_members.StaticMethods.InvokeVoidMethod ("VariantVector_set.(JLorg/welvoza/core/VariantVector;IJLorg/welvoza/core/Variant;)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_size' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector']]"
		[Register ("VariantVector_size", "(JLorg/welvoza/core/VariantVector;)J", "")]
		public static unsafe long VariantVector_size (long p0, global::Org.Welvoza.Core.VariantVector p1)
		{
			// Returns the Java long unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("VariantVector_size.(JLorg/welvoza/core/VariantVector;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='VariantVector_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector']]"
		[Register ("VariantVector_swigGetRawPtr", "(JLorg/welvoza/core/VariantVector;)J", "")]
		public static unsafe long VariantVector_swigGetRawPtr (long p0, global::Org.Welvoza.Core.VariantVector p1)
		{
			// Same form as the other swigGetRawPtr wrappers, here for a VariantVector argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("VariantVector_swigGetRawPtr.(JLorg/welvoza/core/VariantVector;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_containsObjectKey' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant'] and parameter[3][@type='java.lang.String']]"
		[Register ("Variant_containsObjectKey", "(JLorg/welvoza/core/Variant;Ljava/lang/String;)Z", "")]
		public static unsafe bool Variant_containsObjectKey (long p0, global::Org.Welvoza.Core.Variant p1, string p2)
		{
			// The key string is created and released exactly as in StringVariantMap_has_key; the
			// receiver here is a Variant rather than a map.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.StaticMethods.InvokeBooleanMethod ("Variant_containsObjectKey.(JLorg/welvoza/core/Variant;Ljava/lang/String;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_equalsInternal' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant'] and parameter[3][@type='long'] and parameter[4][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_equalsInternal", "(JLorg/welvoza/core/Variant;JLorg/welvoza/core/Variant;)Z", "")]
		public static unsafe bool Variant_equalsInternal (long p0, global::Org.Welvoza.Core.Variant p1, long p2, global::Org.Welvoza.Core.Variant p3)
		{
			// Two Variant pairs, each a long followed by a Variant wrapper, are sent in the order
			// given, so the Java method sees p0/p1 as its first pair and p2/p3 as its second.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue ((object) p3 == null ? IntPtr.Zero : p3.Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("Variant_equalsInternal.(JLorg/welvoza/core/Variant;JLorg/welvoza/core/Variant;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Variant_fromString", "(Ljava/lang/String;)J", "")]
		public static unsafe long Variant_fromString (string p0)
		{
			// The only argument is a string, so the array has a single slot holding the Java
			// string reference; there is no long-and-wrapper pair here.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeInt64Method ("Variant_fromString.(Ljava/lang/String;)J", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getArrayElement' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant'] and parameter[3][@type='int']]"
		[Register ("Variant_getArrayElement", "(JLorg/welvoza/core/Variant;I)J", "")]
		public static unsafe long Variant_getArrayElement (long p0, global::Org.Welvoza.Core.Variant p1, int p2)
		{
			// Descriptor "(JLorg/welvoza/core/Variant;I)J" decodes to a long, a Variant and an int
			// in, and a long out; the int comes from the C# int p2.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JniArgumentValue (p2);
			return _members.StaticMethods.InvokeInt64Method ("Variant_getArrayElement.(JLorg/welvoza/core/Variant;I)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getArraySize' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_getArraySize", "(JLorg/welvoza/core/Variant;)I", "")]
		public static unsafe int Variant_getArraySize (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// Returns "I", so it is read with InvokeInt32Method and comes back as a C# int, not a
			// long like the collection sizes.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt32Method ("Variant_getArraySize.(JLorg/welvoza/core/Variant;)I", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getBool' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_getBool", "(JLorg/welvoza/core/Variant;)Z", "")]
		public static unsafe bool Variant_getBool (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// Reads a Java boolean result through InvokeBooleanMethod.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("Variant_getBool.(JLorg/welvoza/core/Variant;)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getDouble' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_getDouble", "(JLorg/welvoza/core/Variant;)D", "")]
		public static unsafe double Variant_getDouble (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// "D" in the descriptor makes this the only wrapper here that reads a double result,
			// through InvokeDoubleMethod.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeDoubleMethod ("Variant_getDouble.(JLorg/welvoza/core/Variant;)D", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getLong' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_getLong", "(JLorg/welvoza/core/Variant;)J", "")]
		public static unsafe long Variant_getLong (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// The Java long result is returned unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("Variant_getLong.(JLorg/welvoza/core/Variant;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getObjectElement' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant'] and parameter[3][@type='java.lang.String']]"
		[Register ("Variant_getObjectElement", "(JLorg/welvoza/core/Variant;Ljava/lang/String;)J", "")]
		public static unsafe long Variant_getObjectElement (long p0, global::Org.Welvoza.Core.Variant p1, string p2)
		{
			// A string key is sent with the Variant pair, and the long result is returned after
			// the finally releases the key's reference.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.StaticMethods.InvokeInt64Method ("Variant_getObjectElement.(JLorg/welvoza/core/Variant;Ljava/lang/String;)J", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getObjectKeys' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_getObjectKeys", "(JLorg/welvoza/core/Variant;)J", "")]
		public static unsafe long Variant_getObjectKeys (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// Despite returning keys by name, the descriptor ends in "J", so the caller receives a
			// long, not a collection.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("Variant_getObjectKeys.(JLorg/welvoza/core/Variant;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getString' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_getString", "(JLorg/welvoza/core/Variant;)Ljava/lang/String;", "")]
		public static unsafe string Variant_getString (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// Same string-return pattern as StringVariantMap_get_key: the key is kept in a
			// constant and the result converted by GetString.
			const string __id = "Variant_getString.(JLorg/welvoza/core/Variant;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			// TransferLocalRef makes GetString responsible for the returned reference, so this
			// method does not release it itself.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_getType' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_getType", "(JLorg/welvoza/core/Variant;)I", "")]
		public static unsafe int Variant_getType (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// The Java int result is returned as-is; what each value means is up to the Java side
			// and its callers.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt32Method ("Variant_getType.(JLorg/welvoza/core/Variant;)I", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_hashCodeInternal' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_hashCodeInternal", "(JLorg/welvoza/core/Variant;)I", "")]
		public static unsafe int Variant_hashCodeInternal (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// Returns the Java int from the call without any managed hashing of its own.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt32Method ("Variant_hashCodeInternal.(JLorg/welvoza/core/Variant;)I", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_swigGetRawPtr", "(JLorg/welvoza/core/Variant;)J", "")]
		public static unsafe long Variant_swigGetRawPtr (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// Same form as the other swigGetRawPtr wrappers, here for a Variant argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("Variant_swigGetRawPtr.(JLorg/welvoza/core/Variant;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='Variant_toString' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.Variant']]"
		[Register ("Variant_toString", "(JLorg/welvoza/core/Variant;)Ljava/lang/String;", "")]
		public static unsafe string Variant_toString (long p0, global::Org.Welvoza.Core.Variant p1)
		{
			// Converts the Java string result the same way as Variant_getString, through a
			// constant key and GetString.
			const string __id = "Variant_toString.(JLorg/welvoza/core/Variant;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='delete_StringVariantMap' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_StringVariantMap", "(J)V", "")]
		public static unsafe void Delete_StringVariantMap (long p0)
		{
			// Single-slot call: the long is the only argument, with no wrapper object alongside
			// it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_StringVariantMap.(J)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='delete_Variant' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_Variant", "(J)V", "")]
		public static unsafe void Delete_Variant (long p0)
		{
			// Same single-long form as Delete_StringVariantMap, keyed to delete_Variant.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_Variant.(J)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='delete_VariantVector' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_VariantVector", "(J)V", "")]
		public static unsafe void Delete_VariantVector (long p0)
		{
			// Same single-long form, keyed to delete_VariantVector.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_VariantVector.(J)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_StringVariantMap__SWIG_0' and count(parameter)=0]"
		[Register ("new_StringVariantMap__SWIG_0", "()J", "")]
		public static unsafe long New_StringVariantMap__SWIG_0 ()
		{
			// No parameters, so null is passed in place of an argument array; the Java long result
			// is returned.
			return _members.StaticMethods.InvokeInt64Method ("new_StringVariantMap__SWIG_0.()J", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_StringVariantMap__SWIG_1' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap']]"
		[Register ("new_StringVariantMap__SWIG_1", "(JLorg/welvoza/core/StringVariantMap;)J", "")]
		public static unsafe long New_StringVariantMap__SWIG_1 (long p0, global::Org.Welvoza.Core.StringVariantMap p1)
		{
			// Takes a long-and-map pair and returns a long, with the same null-to-zero rule for
			// the map wrapper.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("new_StringVariantMap__SWIG_1.(JLorg/welvoza/core/StringVariantMap;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_VariantVector__SWIG_0' and count(parameter)=0]"
		[Register ("new_VariantVector__SWIG_0", "()J", "")]
		public static unsafe long New_VariantVector__SWIG_0 ()
		{
			// Parameterless call like New_StringVariantMap__SWIG_0, returning the Java long.
			return _members.StaticMethods.InvokeInt64Method ("new_VariantVector__SWIG_0.()J", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_VariantVector__SWIG_1' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("new_VariantVector__SWIG_1", "(J)J", "")]
		public static unsafe long New_VariantVector__SWIG_1 (long p0)
		{
			// One long in, one long out: "(J)J".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("new_VariantVector__SWIG_1.(J)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_Variant__SWIG_0' and count(parameter)=0]"
		[Register ("new_Variant__SWIG_0", "()J", "")]
		public static unsafe long New_Variant__SWIG_0 ()
		{
			// Parameterless call returning the Java long.
			return _members.StaticMethods.InvokeInt64Method ("new_Variant__SWIG_0.()J", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_Variant__SWIG_1' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("new_Variant__SWIG_1", "(Z)J", "")]
		public static unsafe long New_Variant__SWIG_1 (bool p0)
		{
			// The bool overload of JniArgumentValue is chosen from p0's type, matching "Z" in
			// "(Z)J".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("new_Variant__SWIG_1.(Z)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_Variant__SWIG_2' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("new_Variant__SWIG_2", "(J)J", "")]
		public static unsafe long New_Variant__SWIG_2 (long p0)
		{
			// The long overload matches "J"; this overload and the double one below differ only in
			// the descriptor, so the key decides which Java method runs.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("new_Variant__SWIG_2.(J)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_Variant__SWIG_3' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("new_Variant__SWIG_3", "(D)J", "")]
		public static unsafe long New_Variant__SWIG_3 (double p0)
		{
			// A double argument, "D", selects the double overload of JniArgumentValue.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("new_Variant__SWIG_3.(D)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_Variant__SWIG_4' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("new_Variant__SWIG_4", "(Ljava/lang/String;)J", "")]
		public static unsafe long New_Variant__SWIG_4 (string p0)
		{
			// The string argument is turned into a Java reference and released in the finally,
			// even when the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeInt64Method ("new_Variant__SWIG_4.(Ljava/lang/String;)J", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_Variant__SWIG_5' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.VariantVector']]"
		[Register ("new_Variant__SWIG_5", "(JLorg/welvoza/core/VariantVector;)J", "")]
		public static unsafe long New_Variant__SWIG_5 (long p0, global::Org.Welvoza.Core.VariantVector p1)
		{
			// Passes a long-and-VariantVector pair and returns the Java long.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("new_Variant__SWIG_5.(JLorg/welvoza/core/VariantVector;)J", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='VariantModuleJNI']/method[@name='new_Variant__SWIG_6' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.StringVariantMap']]"
		[Register ("new_Variant__SWIG_6", "(JLorg/welvoza/core/StringVariantMap;)J", "")]
		public static unsafe long New_Variant__SWIG_6 (long p0, global::Org.Welvoza.Core.StringVariantMap p1)
		{
			// Passes a long-and-StringVariantMap pair; a null map is sent as a Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((object) p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.StaticMethods.InvokeInt64Method ("new_Variant__SWIG_6.(JLorg/welvoza/core/StringVariantMap;)J", __args);
		}

	}
}
