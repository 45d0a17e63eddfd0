/*
 * Presents a Java exception to managed code, built from one EAT88SC153DevException value that
 * tells which error occurred. A public constructor makes the Java object through a two-step JNI
 * create and binds its handle to this wrapper. A protected constructor instead adopts an object
 * that already exists. Both paths resolve the Java class through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/AT88SC153DevException", DoNotGenerateAcw=true)]
	public class AT88SC153DevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class code reads this to find the method and field table, so it must return this
		/// type's own _members, not the base one.
		/// </summary>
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
		/// The runtime uses this to wrap an existing Java object; transfer states whether this
		/// wrapper takes over the reference.
		/// </summary>
		protected AT88SC153DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/AT88SC153DevException", typeof (AT88SC153DevException));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='AT88SC153DevException']/constructor[@name='AT88SC153DevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EAT88SC153DevException']]"
		[Register (".ctor", "(Lcom/jalrera/dal/exceptions/EAT88SC153DevException;)V", "")]
		public unsafe AT88SC153DevException (global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A one-slot argument buffer on the stack, matching the single parameter in the
				// constructor signature; it lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EAT88SC153DevException;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance, so this wrapper already owns
				// the Java object when creation is completed.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EAT88SC153DevException;)V", this, __args);
			} finally {
			}
		}
	}
}
