/*
 * Wraps a Java enum of error kinds as a managed peer. Each static property reads one enum constant
 * from its Java static field. The instance properties call Java getters that return the constant's
 * integer code and message text. All field and method lookups go through the shared _members
 * table, keyed by "name.signature" strings. Constant names and their ordinal order are set on the
 * Java side; ValueOf and Values just call the enum's standard static methods.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Jalrera.Dal.Exceptions
{
	/// <summary>
	/// Ties this type to the Java class by its slash-separated JNI name. DoNotGenerateAcw stops the
	/// build from emitting a Java callable wrapper, because the Java class already exists and this
	/// type only wraps it.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EPukDevException", DoNotGenerateAcw=true)]
	public sealed class EPukDevException : global::Java.Lang.Enum
	{

		/// <java-name>
		/// DEVICES_ERR_CONNECT
		/// </java-name>
		[Register ("DEVICES_ERR_CONNECT")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException DevicesErrConnect {
			get {
				// Reads the static field on every access. GetObject then takes ownership of the
				// returned local reference and releases it, so nothing leaks per read. The field
				// name and the type signature after the dot must both match the Java class
				// exactly, or the lookup fails at run time.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEVICES_ERR_NO_SUPPORT
		/// </java-name>
		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException DevicesErrNoSupport {
			get {
				// Each read costs a JNI field access and a peer lookup, so a caller testing this
				// value in a loop can keep the result instead.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEVICES_ERR_UNEXPECTED
		/// </java-name>
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException DevicesErrUnexpected {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_LEVEL
		/// </java-name>
		[Register ("PUK_ERR_RET_LEVEL")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetLevel {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_LEVEL.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_NO_SUPPORT
		/// </java-name>
		[Register ("PUK_ERR_RET_NO_SUPPORT")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetNoSupport {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_NULL
		/// </java-name>
		[Register ("PUK_ERR_RET_NULL")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetNull {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_NULL.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_PARAM
		/// </java-name>
		[Register ("PUK_ERR_RET_PARAM")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetParam {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_PARAM.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_PUK1_EXPIRATION
		/// </java-name>
		[Register ("PUK_ERR_RET_PUK1_EXPIRATION")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetPuk1Expiration {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_PUK1_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_PUK2_EXPIRATION
		/// </java-name>
		[Register ("PUK_ERR_RET_PUK2_EXPIRATION")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetPuk2Expiration {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_PUK2_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_PUK3_EXPIRATION
		/// </java-name>
		[Register ("PUK_ERR_RET_PUK3_EXPIRATION")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetPuk3Expiration {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_PUK3_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_SIG
		/// </java-name>
		[Register ("PUK_ERR_RET_SIG")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetSig {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_SIG.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_SIG_EXPIRATION
		/// </java-name>
		[Register ("PUK_ERR_RET_SIG_EXPIRATION")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetSigExpiration {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_SIG_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_SIG_TYPE
		/// </java-name>
		[Register ("PUK_ERR_RET_SIG_TYPE")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetSigType {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_SIG_TYPE.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// PUK_ERR_RET_WRITE
		/// </java-name>
		[Register ("PUK_ERR_RET_WRITE")]
		public static Com.Jalrera.Dal.Exceptions.EPukDevException PukErrRetWrite {
			get {
				// The properties here are listed by name. Java's ordinal order, which Values
				// follows, comes from the Java declaration and may differ from this listing.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (_members.StaticFields.GetObjectValue ("PUK_ERR_RET_WRITE.Lcom/jalrera/dal/exceptions/EPukDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// The raw JNI class handle belongs to _members, so callers must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the runtime this type's own member table, so inherited Java.Lang.Object calls
			// resolve against this Java class.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Paired with ThresholdType, this lets the binding runtime tell this exact type from a
			// managed subclass when it picks virtual or non-virtual dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this when it wraps a Java reference. transfer states whether the new
		/// peer takes over that reference or leaves it with the caller.
		/// </summary>
		internal EPukDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once during static initialization. Every field and method ID lookup in this
		/// class goes through this table, which caches IDs by their key strings.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/EPukDevException", typeof (EPukDevException));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPukDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// The abstract-style invoke dispatches virtually on the Java object, so a
					// per-constant override in Java is honoured. The code is fetched from Java on
					// each read; nothing is cached on the managed side.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPukDevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Copies the Java string into a managed string and then frees the local
					// reference, because of TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPukDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPukDevException;", "")]
		public static unsafe EPukDevException ValueOf (string p0)
		{
			// The Java string made here is a local reference. The finally block deletes it whether
			// or not valueOf throws, so repeated calls do not fill the JNI local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single argument slot on the stack, with no heap allocation per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPukDevException;";
				// The name must be the Java constant name, for example "PUK_ERR_RET_SIG", not the
				// C# name PukErrRetSig. Otherwise Java's valueOf throws IllegalArgumentException,
				// which reaches the caller as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EPukDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPukDevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EPukDevException;", "")]
		public static unsafe EPukDevException[] Values ()
		{
			try {
				var __id = "values.()[Lcom/jalrera/dal/exceptions/EPukDevException;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array of peers in Java ordinal order and frees the
				// array's local reference. Java's values() returns a fresh array on each call.
				return (EPukDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (EPukDevException));
			} finally {
			}
		}
	}
}
