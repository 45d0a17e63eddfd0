/*
 * Wraps a Java enum of AT88SC1608 device errors for C# code over JNI. Each constant property pulls
 * one named static field from the Java class and returns it as a managed peer. The
 * ErrCodeFromBasement and ErrMsg getters call instance methods on the Java constant and convert
 * the int and String results. ValueOf resolves a name to a constant, and Values returns the full
 * set. All of these lookups rely on one static _members descriptor bound to the Java class.
 * Instances are built only from existing Java handles through the internal constructor.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	/// <java-name>
	/// com/jalrera/dal/exceptions/EAT88SC1608DevException
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EAT88SC1608DevException", DoNotGenerateAcw=true)]
	public sealed class EAT88SC1608DevException : global::Java.Lang.Enum {
		/// <java-name>
		/// AT88SC1608_ADDR_ROLL_ERR
		/// </java-name>
		[Register ("AT88SC1608_ADDR_ROLL_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608AddrRollErr {
			// The id string joins the Java field name and its JNI type, and JNI looks it up by
			// that text at run time; a field missing on the Java side shows up as an error on
			// first access.
			get {
				// GetObject takes over the local reference from the field read, so each call of
				// the getter leaves no JNI reference behind, and each call repeats the JNI work.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_ADDR_ROLL_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_AUTHEN_ERR
		/// </java-name>
		[Register ("AT88SC1608_AUTHEN_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608AuthenErr {
			// The Java name here is AUTHEN_ERR, while the AT88SC153 enum spells its counterpart
			// ANTHEN_ERR, so mapping between the two enums by name has to handle this pair
			// explicitly.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_AUTHEN_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_CARD_NOACTIVED
		/// </java-name>
		[Register ("AT88SC1608_CARD_NOACTIVED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608CardNoactived {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_CARD_NOACTIVED.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_CHANNEL_ERR
		/// </java-name>
		[Register ("AT88SC1608_CHANNEL_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608ChannelErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_CHANNEL_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_POLL_ANSWER_ERR
		/// </java-name>
		[Register ("AT88SC1608_POLL_ANSWER_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608PollAnswerErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_POLL_ANSWER_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_RESET_ERR
		/// </java-name>
		[Register ("AT88SC1608_RESET_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608ResetErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_RESET_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_SC_INDEX_ERR
		/// </java-name>
		[Register ("AT88SC1608_SC_INDEX_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608ScIndexErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_SC_INDEX_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_VER_SC_ERR
		/// </java-name>
		[Register ("AT88SC1608_VER_SC_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608VerScErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_VER_SC_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC1608_WR_NACK
		/// </java-name>
		[Register ("AT88SC1608_WR_NACK")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At88sc1608WrNack {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT88SC1608_WR_NACK.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT8SC1608_CARD_NOEXIST
		/// </java-name>
		[Register ("AT8SC1608_CARD_NOEXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException At8sc1608CardNoexist {
			// This Java field and its property start with AT8SC1608 rather than AT88SC1608, so a
			// search or a name-prefix filter over the constants for AT88SC1608 misses this one.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("AT8SC1608_CARD_NOEXIST.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// CONN_ERROR
		/// </java-name>
		[Register ("CONN_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException ConnError {
			// CONN_ERROR appears in the other device enums too, but this lookup is scoped to
			// EAT88SC1608DevException through _members and the signature, so it returns this
			// enum's own constant.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("CONN_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEVICES_ERR_UNEXPECTED
		/// </java-name>
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERROR_DISABLED
		/// </java-name>
		[Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERR_INVALID_ARGUMENT
		/// </java-name>
		[Register ("ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException ErrInvalidArgument {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// NO_SUPPORT_ERROR
		/// </java-name>
		[Register ("NO_SUPPORT_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException NoSupportError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (_members.StaticFields.GetObjectValue ("NO_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle for the Java enum, taken from _members and available inside the
		/// assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The instance-level descriptor is the same static object, so instance and static member
		/// lookups share one class binding.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// represents to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when turning a Java handle into a managed wrapper; transfer
		/// decides whether the wrapper owns the given reference.
		/// </summary>
		internal EAT88SC1608DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Must name the same JNI class as the Register attribute. It is set by the static
		/// initializer before any property, method or constructor of the type can use it.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/EAT88SC1608DevException", typeof (EAT88SC1608DevException));
		/// <java-name>
		/// getErrCodeFromBasement
		/// </java-name>
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// Virtual dispatch on the Java object means a constant with its own Java body
					// answers with its own implementation; the null argument list matches the
					// empty signature.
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
					// Java returns a String as a local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString free that reference once the managed string
					// is built.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT88SC1608DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException ValueOf (string p0)
		{
			// The Java String built from p0 is a local reference, and the finally block deletes it
			// after the call whether valueOf succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot carries the single argument, which requires the unsafe context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// For example, ValueOf("AT8SC1608_CARD_NOEXIST") returns At8sc1608CardNoexist,
				// while ValueOf("AT88SC1608_CARD_NOEXIST") has no matching Java constant, and Java
				// throws IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT88SC1608DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException[] Values ()
		{
			// The return type starting with [ denotes an array of this enum class.
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray converts the Java array into managed wrappers and consumes the local
				// reference; element order is the Java declaration order, which may differ from
				// the property order in this file.
				return (global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException));
			} finally {
			}
		}
	}
}
