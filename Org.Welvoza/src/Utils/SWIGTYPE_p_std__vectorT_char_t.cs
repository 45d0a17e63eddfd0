/*
 * Wraps the Java class org/welvoza/utils/SWIGTYPE_p_std__vectorT_char_t so managed code can create
 * instances of it and call its static getCPtr. Every member finds its Java counterpart through the
 * one shared _members table, keyed by JNI signature strings such as "(JZ)V". Each constructor
 * first makes the Java object and then binds this managed wrapper to it.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.utils']/class[@name='SWIGTYPE_p_std__vectorT_char_t']"
	[global::Android.Runtime.Register ("org/welvoza/utils/SWIGTYPE_p_std__vectorT_char_t", DoNotGenerateAcw=true)]
	public class SWIGTYPE_p_std__vectorT_char_t : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base class_ref so lookups get the JNI class handle of this exact Java class
		/// instead of the base one.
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
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object runtime support.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The class name string must match the Java class exactly, since every constructor and
		/// method below resolves its JNI method through this single instance.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/welvoza/utils/SWIGTYPE_p_std__vectorT_char_t", typeof (SWIGTYPE_p_std__vectorT_char_t));


		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected SWIGTYPE_p_std__vectorT_char_t (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.utils']/class[@name='SWIGTYPE_p_std__vectorT_char_t']/constructor[@name='SWIGTYPE_p_std__vectorT_char_t' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected unsafe SWIGTYPE_p_std__vectorT_char_t () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so the same wrapper never gets a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Start creates the Java object for the runtime type given by GetType(), SetHandle
			// binds it and takes over the local reference, and Finish completes construction. Both
			// calls must use the same "()V" signature, in this order.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.utils']/class[@name='SWIGTYPE_p_std__vectorT_char_t']/constructor[@name='SWIGTYPE_p_std__vectorT_char_t' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe SWIGTYPE_p_std__vectorT_char_t (long cPtr, bool futureUse) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both values go into a stack buffer in Java parameter order, a long then a boolean,
			// matching "(JZ)V".
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
			__args [1] = new global::Java.Interop.JniArgumentValue (futureUse);
			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='SWIGTYPE_p_std__vectorT_char_t']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.utils.SWIGTYPE_p_std__vectorT_char_t']]"
		[global::Android.Runtime.Register ("getCPtr", "(Lorg/welvoza/utils/SWIGTYPE_p_std__vectorT_char_t;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Utils.SWIGTYPE_p_std__vectorT_char_t? obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/utils/SWIGTYPE_p_std__vectorT_char_t;)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null obj is passed on as a null Java reference instead of failing here, so the
			// Java side decides the result for it.
			__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// Returns the long from the static Java getCPtr unchanged.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

	}
}
