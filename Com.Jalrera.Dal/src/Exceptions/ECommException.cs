/*
 * Exposes the Java enum com.jalrera.dal.exceptions.ECommException to C# through JNI. The
 * COMM_ERR_* and DEVICES_ERR_* constants are read as Java static fields, ValueOf and Values reach
 * the enum's static methods, and ErrCodeFromBasement and ErrMsg ask a specific constant for its
 * code and text. All of these calls look up their member ids in the shared static _members table,
 * keyed by the JNI class name. Instances only ever wrap constants that already exist on the Java
 * side, and no result is stored between calls.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ECommException", DoNotGenerateAcw=true)]
	public sealed partial class ECommException : global::Java.Lang.Enum {
		/// <summary>
		/// Holds the JNI class name and managed type used by every member id lookup in this class.
		/// A wrong class string would surface only when the first field or method is resolved.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/ECommException", typeof (ECommException));

		/// <summary>
		/// Returns the JNI class handle from the peer table. It hides the inherited member of the
		/// same name, so code in this assembly that asks ECommException for its class gets this
		/// enum, not java.lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table so inherited Java.Lang.Object code invokes ECommException
		/// members rather than base-class ones.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The class handle the binding runtime associates with this peer type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The managed type paired with that handle in _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether the wrapper owns it.
		/// Because the constructor is internal, outside code cannot create constants and must use
		/// the static members.
		/// </summary>
		internal ECommException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ECommException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.ECommException ValueOf (string p0)
		{
			// The id combines the Java method name and JNI signature: one String argument, an
			// ECommException result.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ECommException;";
			// Converts p0 into a Java string local reference, which the finally block deletes
			// whether or not the call succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Stack-allocated argument block holding that single string reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// valueOf returns the constant whose name matches exactly, so "COMM_ERR_RECV"
				// gives the same constant as CommErrRecv, and a lower-case or unknown name makes
				// Java throw. TransferLocalRef passes ownership of the returned reference to the
				// wrapper.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ECommException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Fetches the Java-side int error code for this constant on every read. The value is
		/// returned as the Java getter produced it.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// Passes no arguments and calls the getter virtually, so an override in a Java
					// constant body takes effect.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the message text held by the Java constant, fetched again on each read.
		/// </summary>
		public unsafe string ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']/method[@name='getErrMsg' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Copies the Java string into managed memory and frees the local reference. A
					// null Java string becomes null here.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// The Register name must match the Java field name. The getter reads the field through JNI
		/// and wraps the constant each time it is called.
		/// </summary>
		[Register ("COMM_ERR_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrCancel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_CANCEL.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("COMM_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrConnect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_CONNECT.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("COMM_ERR_DISCONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrDisconnect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_DISCONNECT.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// COMM_ERR_HTTP_GET and COMM_ERR_HTTP_POST are two distinct constants, so code checking
		/// for an HTTP failure has to test both.
		/// </summary>
		[Register ("COMM_ERR_HTTP_GET")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrHttpGet {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_HTTP_GET.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("COMM_ERR_HTTP_POST")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrHttpPost {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_HTTP_POST.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("COMM_ERR_KEY_MANAGEMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrKeyManagement {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_KEY_MANAGEMENT.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("COMM_ERR_RECV")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrRecv {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_RECV.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("COMM_ERR_SEND")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrSend {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("COMM_ERR_SEND.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This DEVICES_ERR_CONNECT belongs to ECommException. It shares its name with constants in
		/// the other enums here but is a different Java object of a different class.
		/// </summary>
		[Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrConnect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrNoSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NULL_POINT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrNullPoint {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NULL_POINT.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/ECommException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/ECommException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.ECommException[] Values ()
		{
			// Id of the static values() method, which returns an array of this enum.
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/ECommException;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() builds a new Java array in declaration order on each call. GetArray
				// turns it into an ECommException[] of wrappers and releases the Java array
				// reference, so changing the managed array does not touch the enum.
				return (Com.Jalrera.Dal.Exceptions.ECommException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Exceptions.ECommException));
			} finally {
			}
		}
	}
}
