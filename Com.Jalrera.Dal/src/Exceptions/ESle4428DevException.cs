/*
 * Exposes a second Java error enum to C# with the same pattern as the other enum wrappers: static
 * properties fetch single constants from Java static fields. ErrCodeFromBasement and ErrMsg
 * forward to Java getters on whichever constant is held. All JNI lookups share the _members table.
 * Several constant names, such as DEVICES_ERR_UNEXPECTED, also appear in other enums, but each
 * belongs to its own Java class and type, so values from different enums never compare equal or
 * convert into each other.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Jalrera.Dal.Exceptions
{
	/// <summary>
	/// The JNI name here must match the Java class exactly, including the "ESle" capitalisation. No
	/// Java wrapper is generated, since this type only wraps an existing Java enum.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ESle4428DevException", DoNotGenerateAcw=true)]
	public sealed class ESle4428DevException : global::Java.Lang.Enum
	{

		/// <java-name>
		/// CONN_ERROR
		/// </java-name>
		[Register ("CONN_ERROR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException ConnError {
			get {
				// Converts the static field's local reference into a managed peer and hands
				// ownership to GetObject, which releases it. A misspelt field name or signature
				// shows up only at run time, as a failed field lookup.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("CONN_ERROR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEVICES_ERR_UNEXPECTED
		/// </java-name>
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException DevicesErrUnexpected {
			get {
				// Same name as a constant in the other device enums, but this one is read from the
				// ESle4428DevException class and has this type. Code that switches on errors must
				// check the enum type as well as the name.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERROR_DISABLED
		/// </java-name>
		[Register ("ERROR_DISABLED")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException ErrorDisabled {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERR_INVALID_ARGUMENT
		/// </java-name>
		[Register ("ERR_INVALID_ARGUMENT")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException ErrInvalidArgument {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// NO_SUPPORT_ERROR
		/// </java-name>
		[Register ("NO_SUPPORT_ERROR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException NoSupportError {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("NO_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_ADDR_RDWR_ERR
		/// </java-name>
		[Register ("SLE4428_ADDR_RDWR_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428AddrRdwrErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_ADDR_RDWR_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_CARD_LOCKED_ERR
		/// </java-name>
		[Register ("SLE4428_CARD_LOCKED_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428CardLockedErr {
			get {
				// Every constant getter repeats the same JNI read. When adding one, copy the Java
				// name into both the Register attribute and the lookup string, since the C#
				// property name plays no part in the lookup.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_CARD_LOCKED_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_CARD_OUT_ERR
		/// </java-name>
		[Register ("SLE4428_CARD_OUT_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428CardOutErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_CARD_OUT_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_CARD_TYPE_ERR
		/// </java-name>
		[Register ("SLE4428_CARD_TYPE_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428CardTypeErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_CARD_TYPE_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_LEN_RDWR_ERR
		/// </java-name>
		[Register ("SLE4428_LEN_RDWR_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428LenRdwrErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_LEN_RDWR_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_PSC_ERR
		/// </java-name>
		[Register ("SLE4428_PSC_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428PscErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_PSC_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_RDWR_ERR
		/// </java-name>
		[Register ("SLE4428_RDWR_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428RdwrErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_RDWR_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_SLOT_ERR
		/// </java-name>
		[Register ("SLE4428_SLOT_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428SlotErr {
			get {
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_SLOT_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// SLE4428_VCC_ERR
		/// </java-name>
		[Register ("SLE4428_VCC_ERR")]
		public static Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428VccErr {
			get {
				// Last listed constant. The Java ordinal order that Values returns is set by the
				// Java declaration, not by this alphabetical layout.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (_members.StaticFields.GetObjectValue ("SLE4428_VCC_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// This handle belongs to the _members table, and callers must not release it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table makes inherited calls resolve against this Java
			// class rather than java.lang.Enum.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// The runtime compares this class and ThresholdType with the actual peer type to
			// choose between virtual and non-virtual calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so instances come only from wrapping Java references that already exist, as
		/// the constant getters do.
		/// </summary>
		internal ESle4428DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Initialised once per type. It caches field and method IDs by their "name.signature" key
		/// strings for every member below.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/ESle4428DevException", typeof (ESle4428DevException));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					// ()Ljava/lang/String; declares no arguments and a String result. The
					// reference returned is a local one.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Turns the Java string into a managed one and releases the local reference
					// through TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ESle4428DevException;", "")]
		public static unsafe ESle4428DevException ValueOf (string p0)
		{
			// The managed name becomes a Java local reference string, and the finally block below
			// frees it even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				// Java's valueOf matches names exactly and case-sensitively. "SLE4428_PSC_ERR"
				// finds the constant, but "Sle4428PscErr" or "sle4428_psc_err" makes Java throw
				// IllegalArgumentException, which surfaces as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/ESle4428DevException;", "")]
		public static unsafe ESle4428DevException[] Values ()
		{
			try {
				var __id = "values.()[Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() takes no arguments, so null stands in for the argument pointer.
				// GetArray then turns the Java array into managed peers in ordinal order and frees
				// its local reference.
				return (ESle4428DevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ESle4428DevException));
			} finally {
			}
		}
	}
}
