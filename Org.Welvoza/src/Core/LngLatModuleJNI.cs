/*
 * Exposes the static methods of the Java class org/welvoza/core/LngLatModuleJNI to .NET through
 * Java.Interop. They cover a LngLat point type, a LngLatVector list and a LngLatVectorVector list
 * of lists. Each static method packs its arguments into a stack array of JniArgumentValue, turning
 * each object argument into its JNI handle, or IntPtr.Zero for null. It then calls the Java method
 * named by a "name.signature" id through the shared _members table and returns that method's
 * result. Long arguments and results cross unchanged and are never read here. The only shared
 * state is the static _members, which every member and the instance constructor use to reach the
 * Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']"
	[global::Android.Runtime.Register ("org/welvoza/core/LngLatModuleJNI", DoNotGenerateAcw=true)]
	public class LngLatModuleJNI : global::Java.Lang.Object {
		/// <summary>
		/// Handle of this binding's Java class, read from the shared _members table. The new
		/// modifier hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The lookup goes through _members, so it cannot be read before that static field
				// has been initialised.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same peer table the static methods use, so instance
		/// and static calls resolve against one Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both name this binding's own Java class and managed
		/// type. The base class compares them against an instance's actual type when it chooses how
		/// to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type that was registered with _members, which is LngLatModuleJNI
		/// itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value says whether the new wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected LngLatModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the JNI class name and the managed type. Every class and method
		/// lookup below goes through it, so each "name.signature" id must match a method on that
		/// Java class or the lookup fails at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/LngLatModuleJNI", typeof (LngLatModuleJNI));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/constructor[@name='LngLatModuleJNI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LngLatModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when a Java object was bound to this wrapper before the
			// body ran. Returning here keeps a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			// Receives the JNI reference for the newly created Java object.
			global::Java.Interop.JniObjectReference o;
			// Starts creating a Java instance through the no-argument "()V" constructor. It passes
			// the actual runtime type, so a managed subclass is handled too.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes the wrapper take over the local reference returned above, so
			// the caller is not left to free it.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation for the same "()V" constructor. It runs after SetHandle, so the
			// wrapper already holds the new object's handle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_add' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector'] and parameter[3][@type='long'] and parameter[4][@type='org.welvoza.core.LngLatVector']]"
		[Register ("LngLatVectorVector_add", "(JLorg/welvoza/core/LngLatVectorVector;JLorg/welvoza/core/LngLatVector;)V", "")]
		public static unsafe void LngLatVectorVector_add (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1, long p2, global::Org.Welvoza.Core.LngLatVector p3)
		{
			// The id joins the Java method name and its JNI signature with a dot. In the
			// signature, J is a Java long, L...; is an object of the named class and V is a void
			// return, matching the four C# parameters in order.
			const string __id = "LngLatVectorVector_add.(JLorg/welvoza/core/LngLatVectorVector;JLorg/welvoza/core/LngLatVector;)V";
			// stackalloc keeps the argument block on the stack for this call only. Its length, 4,
			// must equal the parameter count in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			// A null wrapper is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's current JNI handle is sent.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// Static dispatch: no instance handle is involved, so no LngLatModuleJNI object is
			// needed for the call.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_capacity' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector']]"
		[Register ("LngLatVectorVector_capacity", "(JLorg/welvoza/core/LngLatVectorVector;)J", "")]
		public static unsafe long LngLatVectorVector_capacity (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1)
		{
			// Same layout with two arguments. The trailing J makes the Java return a 64-bit long,
			// read with InvokeInt64Method.
			const string __id = "LngLatVectorVector_capacity.(JLorg/welvoza/core/LngLatVectorVector;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The long comes back exactly as Java returned it, with no conversion or check on this
			// side.
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_clear' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector']]"
		[Register ("LngLatVectorVector_clear", "(JLorg/welvoza/core/LngLatVectorVector;)V", "")]
		public static unsafe void LngLatVectorVector_clear (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1)
		{
			// The V return selects InvokeVoidMethod, so nothing is returned to the caller.
			const string __id = "LngLatVectorVector_clear.(JLorg/welvoza/core/LngLatVectorVector;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_get' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector'] and parameter[3][@type='int']]"
		[Register ("LngLatVectorVector_get", "(JLorg/welvoza/core/LngLatVectorVector;I)J", "")]
		public static unsafe long LngLatVectorVector_get (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1, int p2)
		{
			const string __id = "LngLatVectorVector_get.(JLorg/welvoza/core/LngLatVectorVector;I)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_isEmpty' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector']]"
		[Register ("LngLatVectorVector_isEmpty", "(JLorg/welvoza/core/LngLatVectorVector;)Z", "")]
		public static unsafe bool LngLatVectorVector_isEmpty (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1)
		{
			// Z in the signature is a Java boolean, read with InvokeBooleanMethod and returned as
			// a C# bool.
			const string __id = "LngLatVectorVector_isEmpty.(JLorg/welvoza/core/LngLatVectorVector;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_reserve' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector'] and parameter[3][@type='long']]"
		[Register ("LngLatVectorVector_reserve", "(JLorg/welvoza/core/LngLatVectorVector;J)V", "")]
		public static unsafe void LngLatVectorVector_reserve (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1, long p2)
		{
			// The requested amount p2 is a Java long (J) and is passed through with no range check
			// on this side.
			const string __id = "LngLatVectorVector_reserve.(JLorg/welvoza/core/LngLatVectorVector;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_set' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector'] and parameter[3][@type='int'] and parameter[4][@type='long'] and parameter[5][@type='org.welvoza.core.LngLatVector']]"
		[Register ("LngLatVectorVector_set", "(JLorg/welvoza/core/LngLatVectorVector;IJLorg/welvoza/core/LngLatVector;)V", "")]
		public static unsafe void LngLatVectorVector_set (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1, int p2, long p3, global::Org.Welvoza.Core.LngLatVector p4)
		{
			// Five arguments in signature order: long, list wrapper, int index, long, element
			// wrapper. p3 and p4 follow the same long-then-object pairing as p0 and p1. For
			// example, a null p4 sends IntPtr.Zero in slot 4.
			const string __id = "LngLatVectorVector_set.(JLorg/welvoza/core/LngLatVectorVector;IJLorg/welvoza/core/LngLatVector;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_size' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector']]"
		[Register ("LngLatVectorVector_size", "(JLorg/welvoza/core/LngLatVectorVector;)J", "")]
		public static unsafe long LngLatVectorVector_size (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1)
		{
			// Returns the Java long unchanged. Narrowing it to an int for use as a get or set
			// index is left to callers.
			const string __id = "LngLatVectorVector_size.(JLorg/welvoza/core/LngLatVectorVector;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVectorVector_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVectorVector']]"
		[Register ("LngLatVectorVector_swigGetRawPtr", "(JLorg/welvoza/core/LngLatVectorVector;)J", "")]
		public static unsafe long LngLatVectorVector_swigGetRawPtr (long p0, global::Org.Welvoza.Core.LngLatVectorVector p1)
		{
			// Returns the Java long unchanged; nothing on this side interprets it.
			const string __id = "LngLatVectorVector_swigGetRawPtr.(JLorg/welvoza/core/LngLatVectorVector;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_add' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector'] and parameter[3][@type='long'] and parameter[4][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLatVector_add", "(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/core/LngLat;)V", "")]
		public static unsafe void LngLatVector_add (long p0, global::Org.Welvoza.Core.LngLatVector p1, long p2, global::Org.Welvoza.Core.LngLat p3)
		{
			// Mirrors LngLatVectorVector_add one level down: the element type in the signature is
			// LngLat instead of LngLatVector.
			const string __id = "LngLatVector_add.(JLorg/welvoza/core/LngLatVector;JLorg/welvoza/core/LngLat;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_capacity' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector']]"
		[Register ("LngLatVector_capacity", "(JLorg/welvoza/core/LngLatVector;)J", "")]
		public static unsafe long LngLatVector_capacity (long p0, global::Org.Welvoza.Core.LngLatVector p1)
		{
			// Same shape as LngLatVectorVector_capacity, but the signature names LngLatVector, so
			// it resolves to a different Java method.
			const string __id = "LngLatVector_capacity.(JLorg/welvoza/core/LngLatVector;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_clear' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector']]"
		[Register ("LngLatVector_clear", "(JLorg/welvoza/core/LngLatVector;)V", "")]
		public static unsafe void LngLatVector_clear (long p0, global::Org.Welvoza.Core.LngLatVector p1)
		{
			// Void call. A null p1 is sent as a Java null, like every other object argument here.
			const string __id = "LngLatVector_clear.(JLorg/welvoza/core/LngLatVector;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_get' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector'] and parameter[3][@type='int']]"
		[Register ("LngLatVector_get", "(JLorg/welvoza/core/LngLatVector;I)J", "")]
		public static unsafe long LngLatVector_get (long p0, global::Org.Welvoza.Core.LngLatVector p1, int p2)
		{
			// As with LngLatVectorVector_get, the index is a 32-bit int (I) and the element comes
			// back as a long rather than a LngLat wrapper.
			const string __id = "LngLatVector_get.(JLorg/welvoza/core/LngLatVector;I)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_isEmpty' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector']]"
		[Register ("LngLatVector_isEmpty", "(JLorg/welvoza/core/LngLatVector;)Z", "")]
		public static unsafe bool LngLatVector_isEmpty (long p0, global::Org.Welvoza.Core.LngLatVector p1)
		{
			// The Java boolean result is read via InvokeBooleanMethod.
			const string __id = "LngLatVector_isEmpty.(JLorg/welvoza/core/LngLatVector;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_reserve' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector'] and parameter[3][@type='long']]"
		[Register ("LngLatVector_reserve", "(JLorg/welvoza/core/LngLatVector;J)V", "")]
		public static unsafe void LngLatVector_reserve (long p0, global::Org.Welvoza.Core.LngLatVector p1, long p2)
		{
			// Three arguments; the amount p2 is passed as a Java long without checks.
			const string __id = "LngLatVector_reserve.(JLorg/welvoza/core/LngLatVector;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_set' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector'] and parameter[3][@type='int'] and parameter[4][@type='long'] and parameter[5][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLatVector_set", "(JLorg/welvoza/core/LngLatVector;IJLorg/welvoza/core/LngLat;)V", "")]
		public static unsafe void LngLatVector_set (long p0, global::Org.Welvoza.Core.LngLatVector p1, int p2, long p3, global::Org.Welvoza.Core.LngLat p4)
		{
			// The signature reads as a list pair, an int index, an element pair and a void result,
			// and the five slots below follow that order.
			const string __id = "LngLatVector_set.(JLorg/welvoza/core/LngLatVector;IJLorg/welvoza/core/LngLat;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_size' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector']]"
		[Register ("LngLatVector_size", "(JLorg/welvoza/core/LngLatVector;)J", "")]
		public static unsafe long LngLatVector_size (long p0, global::Org.Welvoza.Core.LngLatVector p1)
		{
			// The 64-bit size from Java is returned unchanged.
			const string __id = "LngLatVector_size.(JLorg/welvoza/core/LngLatVector;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLatVector_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLatVector']]"
		[Register ("LngLatVector_swigGetRawPtr", "(JLorg/welvoza/core/LngLatVector;)J", "")]
		public static unsafe long LngLatVector_swigGetRawPtr (long p0, global::Org.Welvoza.Core.LngLatVector p1)
		{
			// The raw long from Java is returned unchanged.
			const string __id = "LngLatVector_swigGetRawPtr.(JLorg/welvoza/core/LngLatVector;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLat_equalsInternal' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLat'] and parameter[3][@type='long'] and parameter[4][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLat_equalsInternal", "(JLorg/welvoza/core/LngLat;JLorg/welvoza/core/LngLat;)Z", "")]
		public static unsafe bool LngLat_equalsInternal (long p0, global::Org.Welvoza.Core.LngLat p1, long p2, global::Org.Welvoza.Core.LngLat p3)
		{
			// Two long-and-LngLat pairs make four arguments, and Z gives a bool result. Either
			// wrapper may be null and is then passed as IntPtr.Zero.
			const string __id = "LngLat_equalsInternal.(JLorg/welvoza/core/LngLat;JLorg/welvoza/core/LngLat;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLat_getX' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLat_getX", "(JLorg/welvoza/core/LngLat;)D", "")]
		public static unsafe double LngLat_getX (long p0, global::Org.Welvoza.Core.LngLat p1)
		{
			// D in the signature is a Java double, read with InvokeDoubleMethod.
			const string __id = "LngLat_getX.(JLorg/welvoza/core/LngLat;)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			double __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLat_getY' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLat_getY", "(JLorg/welvoza/core/LngLat;)D", "")]
		public static unsafe double LngLat_getY (long p0, global::Org.Welvoza.Core.LngLat p1)
		{
			// Same call shape as LngLat_getX, aimed at the Java method LngLat_getY.
			const string __id = "LngLat_getY.(JLorg/welvoza/core/LngLat;)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			double __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLat_hashCodeInternal' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLat_hashCodeInternal", "(JLorg/welvoza/core/LngLat;)I", "")]
		public static unsafe int LngLat_hashCodeInternal (long p0, global::Org.Welvoza.Core.LngLat p1)
		{
			const string __id = "LngLat_hashCodeInternal.(JLorg/welvoza/core/LngLat;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			int __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLat_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLat_swigGetRawPtr", "(JLorg/welvoza/core/LngLat;)J", "")]
		public static unsafe long LngLat_swigGetRawPtr (long p0, global::Org.Welvoza.Core.LngLat p1)
		{
			// Returns the Java long as it arrives.
			const string __id = "LngLat_swigGetRawPtr.(JLorg/welvoza/core/LngLat;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='LngLat_toString' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.LngLat']]"
		[Register ("LngLat_toString", "(JLorg/welvoza/core/LngLat;)Ljava/lang/String;", "")]
		public static unsafe string LngLat_toString (long p0, global::Org.Welvoza.Core.LngLat p1)
		{
			// The return type is the object java/lang/String, so the call yields an object
			// reference rather than a primitive.
			const string __id = "LngLat_toString.(JLorg/welvoza/core/LngLat;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// GetString with TransferLocalRef reads the Java string into a .NET string and takes
			// over the returned local reference. This keeps references from piling up across
			// repeated calls.
			string __rm = global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='delete_LngLat' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_LngLat", "(J)V", "")]
		public static unsafe void Delete_LngLat (long p0)
		{
			// One long argument and a void result. This class keeps no record of the values
			// passed, so nothing here guards against repeated calls with the same value.
			const string __id = "delete_LngLat.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='delete_LngLatVector' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_LngLatVector", "(J)V", "")]
		public static unsafe void Delete_LngLatVector (long p0)
		{
			// Same one-long void call shape, aimed at the Java method delete_LngLatVector.
			const string __id = "delete_LngLatVector.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='delete_LngLatVectorVector' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_LngLatVectorVector", "(J)V", "")]
		public static unsafe void Delete_LngLatVectorVector (long p0)
		{
			// Same one-long void call shape, aimed at delete_LngLatVectorVector.
			const string __id = "delete_LngLatVectorVector.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='new_LngLatVectorVector__SWIG_0' and count(parameter)=0]"
		[Register ("new_LngLatVectorVector__SWIG_0", "()J", "")]
		public static unsafe long New_LngLatVectorVector__SWIG_0 ()
		{
			// With no arguments, null is passed in place of an argument block, and the "()J"
			// signature returns a long.
			const string __id = "new_LngLatVectorVector__SWIG_0.()J";
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='new_LngLatVectorVector__SWIG_1' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("new_LngLatVectorVector__SWIG_1", "(J)J", "")]
		public static unsafe long New_LngLatVectorVector__SWIG_1 (long p0)
		{
			// One long in, one long out ("(J)J"). This overload differs from
			// New_LngLatVectorVector__SWIG_0 only by that argument.
			const string __id = "new_LngLatVectorVector__SWIG_1.(J)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='new_LngLatVector__SWIG_0' and count(parameter)=0]"
		[Register ("new_LngLatVector__SWIG_0", "()J", "")]
		public static unsafe long New_LngLatVector__SWIG_0 ()
		{
			// Argument-free form, as with New_LngLatVectorVector__SWIG_0: null argument block,
			// long result.
			const string __id = "new_LngLatVector__SWIG_0.()J";
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='new_LngLatVector__SWIG_1' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("new_LngLatVector__SWIG_1", "(J)J", "")]
		public static unsafe long New_LngLatVector__SWIG_1 (long p0)
		{
			// Long-in, long-out form for LngLatVector, with a single-slot argument block.
			const string __id = "new_LngLatVector__SWIG_1.(J)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='new_LngLat__SWIG_0' and count(parameter)=0]"
		[Register ("new_LngLat__SWIG_0", "()J", "")]
		public static unsafe long New_LngLat__SWIG_0 ()
		{
			// No-argument form returning a long.
			const string __id = "new_LngLat__SWIG_0.()J";
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLatModuleJNI']/method[@name='new_LngLat__SWIG_1' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("new_LngLat__SWIG_1", "(DD)J", "")]
		public static unsafe long New_LngLat__SWIG_1 (double p0, double p1)
		{
			// "(DD)J" means two Java doubles in and a long out. p0 goes in slot 0 and p1 in slot
			// 1, so the order of values at the call site is kept; for example,
			// New_LngLat__SWIG_1(1.5, 2.5) sends 1.5 then 2.5.
			const string __id = "new_LngLat__SWIG_1.(DD)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

	}
}
