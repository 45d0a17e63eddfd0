/*
 * Binds the Java enum com.jalrera.dal.exceptions.EIccDevException so managed code can name its
 * constants and query each one's error code and message. The constants fall into DEVICES_ERR_*,
 * ERROR_DISABLED and ICC_ERR_* names, each property reading its Java static field by name and type
 * signature. ValueOf maps a constant name to its constant, and Values lists all constants, both by
 * calling the enum's static methods. ErrCodeFromBasement and ErrMsg call instance getters on the
 * Java constant. Every path resolves its JNI ids through the single static _members table, and
 * results are fetched anew each time.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EIccDevException", DoNotGenerateAcw=true)]
	public sealed partial class EIccDevException : global::Java.Lang.Enum {
		/// <summary>
		/// Associates the JNI class name with EIccDevException. Every StaticFields, StaticMethods
		/// and InstanceMethods call below uses this table, so the string must name the Java enum
		/// exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EIccDevException", typeof (EIccDevException));

		/// <summary>
		/// Returns the Java class handle held by the peer table. It hides the inherited member of
		/// the same name from Java.Lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Directs inherited Java.Lang.Object code to this enum's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Identifies the Java class this peer represents for the binding runtime.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The managed type registered alongside that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java enum constant that already exists, and transfer says whether the wrapper
		/// takes over the reference. The constructor is internal, so new constants cannot be made
		/// from C#.
		/// </summary>
		internal EIccDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EIccDevException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.EIccDevException ValueOf (string p0)
		{
			// Method id in "name.signature" form: valueOf with one String argument, returning
			// EIccDevException.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EIccDevException;";
			// Creates a Java string local reference from p0. The finally block always deletes it,
			// even if valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single-entry argument array on the stack, holding the string reference for
				// this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The name must match a Java constant exactly. For example, "ICC_ERR_PARITY"
				// yields the same constant as IccErrParity, while "icc_err_parity" or an unknown
				// name makes Java throw. The returned local reference is handed to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EIccDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Calls the Java getter for this constant's integer code on each read. No translation or
		/// caching happens on the managed side.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// A virtual JNI call with no arguments, so a constant that supplies its own
					// method body on the Java side has that body run.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads the message string from the Java constant on every access.
		/// </summary>
		public unsafe string ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='getErrMsg' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Converts the Java string to a .NET string and releases the local reference.
					// A null result from Java stays null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// The DEVICES_ERR_* constants reuse names found in the other enums of this namespace. Each
		/// is still a separate Java object, so an EIccDevException value never equals an
		/// EMagDevException one with the same name.
		/// </summary>
		[Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrConnect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each property getter looks up the static field by "NAME.signature" and wraps the
		/// returned reference. Register keeps the Java field name attached to the property.
		/// </summary>
		[Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrInvalidArgument {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrNoPermission {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrNoSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ERROR_DISABLED also exists in EMagDevException, but as a constant of that other class.
		/// </summary>
		[Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The ICC_ERR_* constants follow. Like the rest, each is fetched through JNI on every
		/// access rather than held in a managed field.
		/// </summary>
		[Register ("ICC_ERR_CHANNEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrChannel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_CHANNEL.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ICC_ERR_DATA_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrDataLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_DATA_LEN.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ICC_ERR_NOT_CALL")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrNotCall {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_NOT_CALL.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ICC_ERR_NO_RESET")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrNoReset {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_NO_RESET.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ICC_ERR_PARITY")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrParity {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_PARITY.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ICC_ERR_PROTOCOL")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrProtocol {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_PROTOCOL.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field name and signature string must agree exactly with the Java enum, or the
		/// lookup fails when the property is first read.
		/// </summary>
		[Register ("ICC_ERR_PULLOUT_CARD")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrPulloutCard {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_PULLOUT_CARD.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ICC_ERR_TIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrTimeout {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_TIMEOUT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EIccDevException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.EIccDevException[] Values ()
		{
			// Id of the static values() method, whose signature returns an array of
			// EIccDevException.
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EIccDevException;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() gives a new Java array in Java declaration order, which is not
				// necessarily the order of the properties above. GetArray copies it into a managed
				// array of wrappers and frees the Java reference.
				return (Com.Jalrera.Dal.Exceptions.EIccDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Exceptions.EIccDevException));
			} finally {
			}
		}

	}
}
