/*
 * Mirrors a Java enum of error kinds so managed code can read its constants and call its methods.
 * Each static property fetches its constant from the Java static field on every access, and
 * GetObject maps the result to a managed wrapper. ErrCodeFromBasement and ErrMsg call Java getters
 * on a given constant. ValueOf and Values expose the Java enum's standard lookup by name and its
 * list of constants. All field and method access goes through the one static _members table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	/// <summary>
	/// Sealed, and the only constructor is internal, so instances come from the static properties,
	/// ValueOf, Values or runtime wrapping, never from new.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EAT24CxxDevException", DoNotGenerateAcw=true)]
	public sealed class EAT24CxxDevException : global::Java.Lang.Enum {


		/// <summary>
		/// The Register name is the Java field name, which differs from the managed property name;
		/// the Java name is what JNI and ValueOf use.
		/// </summary>
		[global::Android.Runtime.Register ("AT24Cxx_CHIP_WTIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxCHIPWTIMEOUT {
			get {
				// The id joins the Java field name and its JNI type signature with a dot; both
				// parts must match the Java side exactly for the lookup to succeed.
				const string __id = "AT24Cxx_CHIP_WTIMEOUT.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				// The field is read again on each access, and no value is cached here.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes over the local reference because of TransferLocalRef, so the
				// caller gets a wrapper and has nothing to delete.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_CTYPE_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxCTYPEERR {
			get {
				const string __id = "AT24Cxx_CTYPE_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_DEVADDR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxDEVADDRERR {
			get {
				const string __id = "AT24Cxx_DEVADDR_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_DEVICE_CLOSE")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxDEVICECLOSE {
			get {
				const string __id = "AT24Cxx_DEVICE_CLOSE.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same read-per-access pattern as the properties above; only the field name in the id
		/// changes.
		/// </summary>
		[global::Android.Runtime.Register ("AT24Cxx_DEVICE_NOVALID")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxDEVICENOVALID {
			get {
				const string __id = "AT24Cxx_DEVICE_NOVALID.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_DEVICE_OCCUPY")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxDEVICEOCCUPY {
			get {
				const string __id = "AT24Cxx_DEVICE_OCCUPY.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_NO_CARD_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxNOCARDERROR {
			get {
				const string __id = "AT24Cxx_NO_CARD_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_PARA_ADDR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxPARAADDRERR {
			get {
				const string __id = "AT24Cxx_PARA_ADDR_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_PARA_NUM_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxPARANUMERR {
			get {
				const string __id = "AT24Cxx_PARA_NUM_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_RESET_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxRESETERROR {
			get {
				const string __id = "AT24Cxx_RESET_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AT24Cxx_TWI_WB_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException AT24CxxTWIWBERR {
			get {
				const string __id = "AT24Cxx_TWI_WB_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This constant and the ones after it have Java field names without the AT24Cxx prefix, so
		/// ValueOf needs those exact names, for example "CONN_ERROR".
		/// </summary>
		[global::Android.Runtime.Register ("CONN_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException ConnError {
			get {
				const string __id = "CONN_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException DevicesErrUnexpected {
			get {
				const string __id = "DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException ErrorDisabled {
			get {
				const string __id = "ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException ErrInvalidArgument {
			get {
				const string __id = "ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NOT_SUPPORT_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException NotSupportError {
			get {
				const string __id = "NOT_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java class handle from _members; new hides the class_ref of Java.Lang.Enum for this
		/// type.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Lang.Enum code reads this to reach this enum's fields and methods, so it must
		/// return this type's table.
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
		/// Internal because Java enum constants cannot be constructed from outside; the runtime
		/// uses this to wrap a constant's existing reference.
		/// </summary>
		internal EAT24CxxDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared by every property and method of this type; each static field and method id above
		/// is resolved against the Java class named here.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/EAT24CxxDevException", typeof (EAT24CxxDevException));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
			
				try {
					// Dispatches by the Java object's actual class and returns the int unchanged;
					// the shown code gives it no range or meaning.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
			
				try {
					// The getter returns a Java string as a local reference.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Converts the Java string to a .NET string and frees the local reference; a
					// null Java result gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException ValueOf (string p0)
		{
			// The .NET string is copied into a new Java string whose local reference has to be
			// released; the finally block below does that.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's standard valueOf matches the exact Java constant name:
				// ValueOf("CONN_ERROR") returns the same constant as ConnError, while
				// ValueOf("ConnError") fails with a Java IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws, so the string's local reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException[] Values ()
		{
			try {
				// Java's values() returns a new array on each call, in declaration order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", null);
				// GetArray copies the Java array into a managed array of wrappers and takes over
				// the local reference; changing the returned array leaves the enum untouched.
				return (global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException));
			} finally {
			}
		}

	}
}
