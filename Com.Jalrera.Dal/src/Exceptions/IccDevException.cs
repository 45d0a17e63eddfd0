/*
 * Managed peer for a Java exception class built from an EIccDevException value. The public
 * constructor creates the Java object through JNI and binds it to this peer, while the protected
 * handle constructor wraps an existing Java instance. Shared lookups go through _members.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Exceptions
{
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/IccDevException", DoNotGenerateAcw=true)]
	public class IccDevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException
	{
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

		protected IccDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/IccDevException", typeof (IccDevException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='IccDevException']/constructor[@name='IccDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EIccDevException']]"
		[Register (".ctor", "(Lcom/jalrera/dal/exceptions/EIccDevException;)V", "")]
		public unsafe IccDevException (Com.Jalrera.Dal.Exceptions.EIccDevException exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means the Java object already exists, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument passes a null Java reference to the Java constructor.
				__args [0] = new JniArgumentValue (exception == null ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				// Passing GetType() means a managed subclass instantiates its own Java type.
				// SetHandle binds the new object to this peer before FinishCreateInstance runs the
				// Java constructor with the argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EIccDevException;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EIccDevException;)V", this, __args);
			} finally {
			}
		}

	}
}
