/*
 * Exposes a Java enum of AT88SC102 device errors to C# through JNI. Each static property reads one
 * named static field of the Java class and wraps the returned reference in a managed peer.
 * ErrCodeFromBasement and ErrMsg call Java getters on a constant and convert the results to int
 * and string. ValueOf and Values call the enum's static Java methods. Every lookup goes through
 * the shared _members descriptor, which ties the JNI class name to this managed type. The only
 * constructor is internal and takes an existing Java handle, so instances come from wrapping
 * objects that already live in Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	/// <java-name>
	/// com/jalrera/dal/exceptions/EAT88SC102DevException
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EAT88SC102DevException", DoNotGenerateAcw=true)]
	public sealed class EAT88SC102DevException : global::Java.Lang.Enum {
		/// <java-name>
		/// AT88SC102_ADDR_ERR
		/// </java-name>
		[Register ("AT88SC102_ADDR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102AddrErr {
			// The field id is the Java field name and its JNI type signature joined by a dot, and
			// the L...; part names this same enum class. JNI resolves it by name at run time, so a
			// typo or a field absent from the Java class fails on first access, not at build time.
			get {
				// GetObjectValue yields a local JNI reference, and TransferLocalRef hands it to
				// GetObject, which takes ownership, so the getter has nothing to clean up. Each
				// read repeats the field read and the wrap, so a loop that tests a constant can
				// read it once and keep the result.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_ADDR_ERR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_CARD_NOEXIST
		/// </java-name>
		[Register ("AT88SC102_CARD_NOEXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102CardNoexist {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_CARD_NOEXIST.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_EZ1V_ERR
		/// </java-name>
		[Register ("AT88SC102_EZ1V_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102Ez1vErr {
			// The Register name, the field id string and the doc name all carry the same Java
			// spelling; when one is edited the other two have to follow, or the attribute and the
			// actual lookup disagree.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_EZ1V_ERR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_EZ2V_ERR
		/// </java-name>
		[Register ("AT88SC102_EZ2V_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102Ez2vErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_EZ2V_ERR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_LEN_ERR
		/// </java-name>
		[Register ("AT88SC102_LEN_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102LenErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_LEN_ERR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_NO_ALLOW
		/// </java-name>
		[Register ("AT88SC102_NO_ALLOW")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102NoAllow {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_NO_ALLOW.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_NO_POWER
		/// </java-name>
		[Register ("AT88SC102_NO_POWER")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102NoPower {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_NO_POWER.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_PGM_ERR
		/// </java-name>
		[Register ("AT88SC102_PGM_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102PgmErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_PGM_ERR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC102_SCV_ERR
		/// </java-name>
		[Register ("AT88SC102_SCV_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException At88sc102ScvErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("AT88SC102_SCV_ERR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// CONN_ERROR
		/// </java-name>
		[Register ("CONN_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException ConnError {
			// CONN_ERROR also exists in the other device enums, but this read yields the AT88SC102
			// constant because _members is bound to this class and the signature names it;
			// constants of different enum types are distinct Java objects.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("CONN_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEVICES_ERR_UNEXPECTED
		/// </java-name>
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERROR_DISABLED
		/// </java-name>
		[Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERR_INVALID_ARGUMENT
		/// </java-name>
		[Register ("ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException ErrInvalidArgument {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// NO_SUPPORT_ERROR
		/// </java-name>
		[Register ("NO_SUPPORT_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException NoSupportError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (_members.StaticFields.GetObjectValue ("NO_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC102DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives code inside the assembly the raw JNI handle of the Java enum class that _members
		/// resolved, for calls that need the class itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared static _members lets the Java.Lang.Object base reach fields and
		/// methods for an instance through the same descriptor that the static members use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs when a Java handle must be wrapped, as GetObject does in the constant getters;
		/// transfer says whether the wrapper takes over the handle, as with TransferLocalRef, or
		/// leaves the caller's reference alone.
		/// </summary>
		internal EAT88SC102DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Declared after the properties that use it, yet set before any of them runs, because
		/// static field initializers complete before static members are first used. The
		/// slash-separated class name must match the Register attribute on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/EAT88SC102DevException", typeof (EAT88SC102DevException));
		/// <java-name>
		/// getErrCodeFromBasement
		/// </java-name>
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// The abstract-style invoke dispatches virtually on the Java object, so the
					// value comes from whichever getErrCodeFromBasement the constant's Java class
					// provides; null means no arguments.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <java-name>
		/// getErrMsg
		/// </java-name>
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					// The Java String returns as a local reference; GetString builds a managed
					// string from it and, because of TransferLocalRef, releases that reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT88SC102DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC102DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException ValueOf (string p0)
		{
			// NewString creates a Java String for p0 as a local reference, and the finally block
			// deletes it, so it is released even when valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One argument slot holds the single String parameter; stackalloc keeps it on the
				// stack for the call, which is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's Enum valueOf matches the exact constant name: ValueOf("CONN_ERROR")
				// yields ConnError, while ValueOf("ConnError"), the managed spelling, matches
				// nothing and Java throws IllegalArgumentException rather than returning null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC102DevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT88SC102DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EAT88SC102DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EAT88SC102DevException;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the Java array into a managed array of wrappers and takes over
				// the local reference. Java lists enum constants in declaration order, which need
				// not match the alphabetical order of the properties here.
				return (global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EAT88SC102DevException));
			} finally {
			}
		}

	}
}
