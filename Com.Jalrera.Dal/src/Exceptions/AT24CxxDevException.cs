/*
 * Wraps a Java exception object so managed code can create and hold it. The Java constructor takes
 * one EAT24CxxDevException value that selects the error. Construction has two JNI steps,
 * StartCreateInstance and then FinishCreateInstance, and the handle is bound to this wrapper
 * between them. The class handle, the constructor lookup and the dispatch data all come from the
 * one static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/AT24CxxDevException", DoNotGenerateAcw=true)]
	public class AT24CxxDevException : global::Com.Jalrera.Dal.Exceptions.AGeneralException {
		/// <summary>
		/// Java class handle, read from _members; new hides the base class_ref so this type reports
		/// its own Java class, not the base one.
		/// </summary>
		internal new static IntPtr class_ref {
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

		protected AT24CxxDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/AT24CxxDevException", typeof (AT24CxxDevException));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='AT24CxxDevException']/constructor[@name='AT24CxxDevException' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.exceptions.EAT24CxxDevException']]"
		[Register (".ctor", "(Lcom/jalrera/dal/exceptions/EAT24CxxDevException;)V", "")]
		public unsafe AT24CxxDevException (global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means the Java object already exists, so returning here keeps a second
			// one from being made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null enum argument reaches the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EAT24CxxDevException;)V", GetType (), __args);
				// The local reference from StartCreateInstance becomes owned by this wrapper
				// before FinishCreateInstance runs, so the wrapper holds the object when creation
				// completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EAT24CxxDevException;)V", this, __args);
			} finally {
			}
		}
	}
}
