/*
 * Wraps a third Java error enum as a managed peer. Static properties read its constants from Java
 * static fields, and instance properties forward to the Java getters for the integer code and
 * message text. Each member resolves its JNI field or method through the shared _members table
 * using a "name.signature" key, so the Java names and signatures in this file must match the Java
 * class character for character. Lookup by name and enumeration of all constants are left to
 * Java's valueOf and values.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Jalrera.Dal.Exceptions
{
	/// <summary>
	/// The Java class name is spelled "Esle4442" with a lower-case "sle", unlike the ESle4428
	/// wrapper. The JNI name must keep that exact spelling, or the class cannot be found when
	/// _members is first used.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/Esle4442DevException", DoNotGenerateAcw=true)]
	public sealed class Esle4442DevException : global::Java.Lang.Enum
	{

		/// <java-name>
		/// CONN_ERROR
		/// </java-name>
		[Register ("CONN_ERROR")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException ConnError {
			get {
				// Reads the static field and lets GetObject wrap the returned local reference and
				// release it. The string before the dot is the Java field name; the part after it
				// is the field's JNI type.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("CONN_ERROR.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEVICES_ERR_UNEXPECTED
		/// </java-name>
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException DevicesErrUnexpected {
			get {
				// This constant carries a name that also appears in the other device enums. As a
				// member of Esle4442DevException it is a distinct Java object and a distinct C#
				// type.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERROR_DISABLED
		/// </java-name>
		[Register ("ERROR_DISABLED")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException ErrorDisabled {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERR_INVALID_ARGUMENT
		/// </java-name>
		[Register ("ERR_INVALID_ARGUMENT")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException ErrInvalidArgument {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// NO_SUPPORT_ERROR
		/// </java-name>
		[Register ("NO_SUPPORT_ERROR")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException NoSupportError {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("NO_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_ATR_ERR
		/// </java-name>
		[Register ("SLE4442_ATR_ERR")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442AtrErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_ATR_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_CARD_LOCK
		/// </java-name>
		[Register ("SLE4442_CARD_LOCK")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442CardLock {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_CARD_LOCK.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_CARD_NOEXIST
		/// </java-name>
		[Register ("SLE4442_CARD_NOEXIST")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442CardNoexist {
			get {
				// Each getter performs a JNI field read plus a peer lookup on every access, with
				// no managed caching. Hot paths can store the result.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_CARD_NOEXIST.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_CARD_NOT_RESET
		/// </java-name>
		[Register ("SLE4442_CARD_NOT_RESET")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442CardNotReset {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_CARD_NOT_RESET.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_NOT_OPEN
		/// </java-name>
		[Register ("SLE4442_NOT_OPEN")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442NotOpen {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_NOT_OPEN.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_RdWr_ERR
		/// </java-name>
		[Register ("SLE4442_RdWr_ERR")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException SLE4442RdWrERR {
			get {
				// The Java constant uses mixed case, SLE4442_RdWr_ERR, and both the Register
				// attribute and the lookup string keep it. Changing it to upper case would make
				// the field lookup fail at run time. The C# property name follows that mixed case
				// too.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_RdWr_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_SIZE_EXCEED
		/// </java-name>
		[Register ("SLE4442_SIZE_EXCEED")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442SizeExceed {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_SIZE_EXCEED.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_SLOT_ERR
		/// </java-name>
		[Register ("SLE4442_SLOT_ERR")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442SlotErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_SLOT_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_UP_SC_ERR
		/// </java-name>
		[Register ("SLE4442_UP_SC_ERR")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442UpScErr {
			get {
				// The lookup string must name both the field and its declaring enum type. Reusing
				// a string from another enum's wrapper would point at the wrong class signature.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_UP_SC_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4442_VER_SC_ERR
		/// </java-name>
		[Register ("SLE4442_VER_SC_ERR")]
		public static Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442VerScErr {
			get {
				// Last listed constant. Java declares the ordinal order that Values returns, and
				// it need not follow this layout.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (_members.StaticFields.GetObjectValue ("SLE4442_VER_SC_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// The class handle is owned by _members, so it must not be deleted by callers.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime this class's member table, so inherited members bind to this Java
			// class.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the runtime whether a call comes from this
			// exact type, which controls virtual versus non-virtual dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime when it wraps a Java reference. The transfer argument decides
		/// whether this peer takes ownership of javaReference.
		/// </summary>
		internal Esle4442DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once for the type. All field and method ID lookups in this file are cached here
		/// under their key strings.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/Esle4442DevException", typeof (Esle4442DevException));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// Invokes getErrCodeFromBasement through virtual dispatch on the Java object,
					// so a constant-specific Java override is used. The value is fetched anew on
					// each read.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					// The Java getter returns a local reference to a String, per the
					// ()Ljava/lang/String; signature.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Copies the text into a managed string and frees the Java local reference
					// through TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/Esle4442DevException;", "")]
		public static unsafe Esle4442DevException ValueOf (string p0)
		{
			// Creates a local-reference Java string, which the finally block deletes on both
			// success and exception, so the JNI local table does not grow per call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				// Passing "SLE4442_RdWr_ERR" returns that constant. "SLE4442_RDWR_ERR" matches
				// nothing, because Java compares names case-sensitively, so Java throws
				// IllegalArgumentException and it reaches the caller as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/Esle4442DevException;", "")]
		public static unsafe Esle4442DevException[] Values ()
		{
			try {
				var __id = "values.()[Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the fresh Java array from values() into managed peers in Java ordinal
				// order and frees the array's local reference.
				return (Esle4442DevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Esle4442DevException));
			} finally {
			}
		}
	}
}
