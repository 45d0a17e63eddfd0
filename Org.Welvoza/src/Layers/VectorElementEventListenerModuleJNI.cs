/*
 * Exposes the static Java methods of one Java class to managed code, along with a parameterless
 * constructor for that class. Each static wrapper packs its arguments into a stack-allocated
 * JniArgumentValue block, in the order given by the JNI signature, and sends any null object
 * argument as a zero handle. It then calls the Java method through the shared _members lookup,
 * using an id of the form "name.signature". A primitive result is returned as it is. An object
 * result arrives as a local reference, which a managed wrapper or a string conversion takes over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Layers {

	[global::Android.Runtime.Register ("org/welvoza/layers/VectorElementEventListenerModuleJNI", DoNotGenerateAcw=true)]
	public class VectorElementEventListenerModuleJNI : global::Java.Lang.Object {
		/// <summary>
		/// Resolved through _members, the same source as ThresholdClass, so the two always name the
		/// same Java class.
		/// </summary>
		internal	static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member lookup, so calls made through this type resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class to the base Java.Lang.Object. It is read from
		/// _members, as class_ref is.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the type that _members was created with.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called to wrap a Java object that already exists. transfer says whether the wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected VectorElementEventListenerModuleJNI (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Ties the JNI class name to this managed type once, when the type is first used. Every
		/// wrapper below finds its Java member through this object, so the name must match the Java
		/// class exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("org/welvoza/layers/VectorElementEventListenerModuleJNI", typeof (VectorElementEventListenerModuleJNI));

		/// <summary>
		/// The base call starts with no handle and no transfer, so the Java object is created in
		/// this body and not by the base class.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VectorElementEventListenerModuleJNI ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists. Returning here avoids
			// creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() instead of this class lets a managed subclass get an instance of
			// its own Java type. The "()V" signature takes no arguments, so null is passed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance, so that the Java constructor
			// runs on this peer. TransferLocalRef lets the wrapper take over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Calls the Java static method with a listener and a long and returns its boolean result.
		/// A null self is sent as a zero handle, which Java receives as null.
		/// </summary>
		[global::Android.Runtime.Register ("SwigDirector_VectorElementEventListener_onVectorElementClicked", "(Lorg/welvoza/layers/VectorElementEventListener;J)Z", "")]
		public static unsafe bool SwigDirector_VectorElementEventListener_onVectorElementClicked (global::Org.Welvoza.Layers.VectorElementEventListener self, long clickInfo)
		{
			// The id joins the Java method name and its JNI signature with a dot. Here J is a long
			// and Z is a boolean return, so the arguments below must keep the order object, long.
			const string __id = "SwigDirector_VectorElementEventListener_onVectorElementClicked.(Lorg/welvoza/layers/VectorElementEventListener;J)Z";
			// The argument block lives on the stack only for this call. Its length, 2, must equal
			// the number of parameters in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) self).Handle);
			__args [1] = new JniArgumentValue (clickInfo);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Sends a listener, a long and a boolean to the Java static method in signature order.
		/// Nothing is returned.
		/// </summary>
		[global::Android.Runtime.Register ("VectorElementEventListener_change_ownership", "(Lorg/welvoza/layers/VectorElementEventListener;JZ)V", "")]
		public static unsafe void VectorElementEventListener_change_ownership (global::Org.Welvoza.Layers.VectorElementEventListener p0, long p1, bool p2)
		{
			const string __id = "VectorElementEventListener_change_ownership.(Lorg/welvoza/layers/VectorElementEventListener;JZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Same pattern with four arguments: the listener handle, a long and two booleans, matching
		/// the signature's parameter list.
		/// </summary>
		[global::Android.Runtime.Register ("VectorElementEventListener_director_connect", "(Lorg/welvoza/layers/VectorElementEventListener;JZZ)V", "")]
		public static unsafe void VectorElementEventListener_director_connect (global::Org.Welvoza.Layers.VectorElementEventListener p0, long p1, bool p2, bool p3)
		{
			const string __id = "VectorElementEventListener_director_connect.(Lorg/welvoza/layers/VectorElementEventListener;JZZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// The order is reversed here: the long comes first and the listener second, as the
		/// signature lists them.
		/// </summary>
		[global::Android.Runtime.Register ("VectorElementEventListener_getClassName", "(JLorg/welvoza/layers/VectorElementEventListener;)Ljava/lang/String;", "")]
		public static unsafe string VectorElementEventListener_getClassName (long p0, global::Org.Welvoza.Layers.VectorElementEventListener p1)
		{
			const string __id = "VectorElementEventListener_getClassName.(JLorg/welvoza/layers/VectorElementEventListener;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned Java string's local reference is turned into a managed string.
			// TransferLocalRef releases that reference, so repeated calls do not pile up local
			// references.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("VectorElementEventListener_getManagerObject", "(JLorg/welvoza/layers/VectorElementEventListener;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object VectorElementEventListener_getManagerObject (long p0, global::Org.Welvoza.Layers.VectorElementEventListener p1)
		{
			const string __id = "VectorElementEventListener_getManagerObject.(JLorg/welvoza/layers/VectorElementEventListener;)Ljava/lang/Object;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned object as a plain Java.Lang.Object and takes over its local
			// reference. Callers must cast it themselves if they need a narrower type.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes two object arguments, the listener and an ElementClickData, each sent as a zero
		/// handle when null, placed between two longs as the signature orders them.
		/// </summary>
		[global::Android.Runtime.Register ("VectorElementEventListener_onVectorElementClicked", "(JLorg/welvoza/layers/VectorElementEventListener;JLorg/welvoza/ui/ElementClickData;)Z", "")]
		public static unsafe bool VectorElementEventListener_onVectorElementClicked (long p0, global::Org.Welvoza.Layers.VectorElementEventListener p1, long p2, global::Org.Welvoza.UI.ElementClickData p3)
		{
			const string __id = "VectorElementEventListener_onVectorElementClicked.(JLorg/welvoza/layers/VectorElementEventListener;JLorg/welvoza/ui/ElementClickData;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Same arguments and signature as VectorElementEventListener_onVectorElementClicked. Only
		/// the Java method name in the id differs, so the two ids must not be swapped.
		/// </summary>
		[global::Android.Runtime.Register ("VectorElementEventListener_onVectorElementClickedSwigExplicitVectorElementEventListener", "(JLorg/welvoza/layers/VectorElementEventListener;JLorg/welvoza/ui/ElementClickData;)Z", "")]
		public static unsafe bool VectorElementEventListener_onVectorElementClickedSwigExplicitVectorElementEventListener (long p0, global::Org.Welvoza.Layers.VectorElementEventListener p1, long p2, global::Org.Welvoza.UI.ElementClickData p3)
		{
			const string __id = "VectorElementEventListener_onVectorElementClickedSwigExplicitVectorElementEventListener.(JLorg/welvoza/layers/VectorElementEventListener;JLorg/welvoza/ui/ElementClickData;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Returns the Java long result to the caller unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("VectorElementEventListener_swigGetRawPtr", "(JLorg/welvoza/layers/VectorElementEventListener;)J", "")]
		public static unsafe long VectorElementEventListener_swigGetRawPtr (long p0, global::Org.Welvoza.Layers.VectorElementEventListener p1)
		{
			const string __id = "VectorElementEventListener_swigGetRawPtr.(JLorg/welvoza/layers/VectorElementEventListener;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Takes only a long, so the one-slot argument block matches "(J)V".
		/// </summary>
		[global::Android.Runtime.Register ("delete_VectorElementEventListener", "(J)V", "")]
		public static unsafe void Delete_VectorElementEventListener (long p0)
		{
			const string __id = "delete_VectorElementEventListener.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		[global::Android.Runtime.Register ("new_VectorElementEventListener", "()J", "")]
		public static unsafe long New_VectorElementEventListener ()
		{
			const string __id = "new_VectorElementEventListener.()J";
			// "()J" declares no parameters, so null is passed instead of an argument block.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
			return __rm;
		}

	}
}
