/*
 * Binds a Java enum of AT88SC153 device errors for C#. Every constant is a static property that
 * fetches the same-named Java static field through JNI and returns its managed wrapper.
 * ErrCodeFromBasement and ErrMsg forward to Java instance getters on a constant. ValueOf maps a
 * name to a constant, and Values fetches them all. The shared _members descriptor carries the
 * class binding for both the static and the instance members. It has to exist before any member
 * can run, which its static initializer ensures.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	/// <java-name>
	/// com/jalrera/dal/exceptions/EAT88SC153DevException
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EAT88SC153DevException", DoNotGenerateAcw=true)]
	public sealed class EAT88SC153DevException : global::Java.Lang.Enum {
		/// <java-name>
		/// AT88SC153_ADDR_ROLL_ERR
		/// </java-name>
		[Register ("AT88SC153_ADDR_ROLL_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153AddrRollErr {
			// The string sent to GetObjectValue names the Java field plus its type signature; that
			// string, not the C# property name, decides which constant comes back.
			get {
				// The wrapper returned by GetObject owns the local reference from the field read,
				// which is why no DeleteLocalRef appears here, unlike in ValueOf.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_ADDR_ROLL_ERR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_ANTHEN_ERR
		/// </java-name>
		[Register ("AT88SC153_ANTHEN_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153AnthenErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_ANTHEN_ERR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_CARD_NOACTIVED
		/// </java-name>
		[Register ("AT88SC153_CARD_NOACTIVED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153CardNoactived {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_CARD_NOACTIVED.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_CARD_NOEXIST
		/// </java-name>
		[Register ("AT88SC153_CARD_NOEXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153CardNoexist {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_CARD_NOEXIST.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_CHANNEL_EEROR
		/// </java-name>
		[Register ("AT88SC153_CHANNEL_EEROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153ChannelEeror {
			// The managed name At88sc153ChannelEeror and the Java field CHANNEL_EEROR are tied
			// only through the id string, so renaming the property leaves the lookup unchanged,
			// while the string must stay spelled as the Java field is.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_CHANNEL_EEROR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_POLL_ANSWER_ERR
		/// </java-name>
		[Register ("AT88SC153_POLL_ANSWER_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153PollAnswerErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_POLL_ANSWER_ERR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_RESET_ERROR
		/// </java-name>
		[Register ("AT88SC153_RESET_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153ResetError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_RESET_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_SC_INDEX_ERR
		/// </java-name>
		[Register ("AT88SC153_SC_INDEX_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153ScIndexErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_SC_INDEX_ERR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_VER_SC_ERR
		/// </java-name>
		[Register ("AT88SC153_VER_SC_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153VerScErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_VER_SC_ERR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_WR_NACK
		/// </java-name>
		[Register ("AT88SC153_WR_NACK")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153WrNack {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_WR_NACK.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// AT88SC153_ZONE_NUM_ERR
		/// </java-name>
		[Register ("AT88SC153_ZONE_NUM_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException At88sc153ZoneNumErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("AT88SC153_ZONE_NUM_ERR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// CONN_ERROR
		/// </java-name>
		[Register ("CONN_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException ConnError {
			// The Java name CONN_ERROR is shared with the other device enums, yet the signature
			// and _members pin this lookup to EAT88SC153DevException, so the result never equals
			// another enum's CONN_ERROR.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("CONN_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEVICES_ERR_UNEXPECTED
		/// </java-name>
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERROR_DISABLED
		/// </java-name>
		[Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// ERR_INVALID_ARGUMENT
		/// </java-name>
		[Register ("ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException ErrInvalidArgument {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// NOT_SUPPORT_ERROR
		/// </java-name>
		[Register ("NOT_SUPPORT_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException NotSupportError {
			// The Java name here is NOT_SUPPORT_ERROR, whereas the AT88SC102 and AT88SC1608 enums
			// use NO_SUPPORT_ERROR, so code that maps constants across the device enums by name
			// must treat this one apart.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (_members.StaticFields.GetObjectValue ("NOT_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC153DevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Internal access to the JNI class handle that _members obtained, usable wherever a JNI
		/// call needs this enum's class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every instance reports the one static descriptor, so instance calls resolve methods
		/// against the same Java class as the static properties.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two overrides hand the Java.Lang.Object base the Java class and the managed type
		/// of this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java handle; with TransferLocalRef the new
		/// wrapper becomes owner of the handle passed in.
		/// </summary>
		internal EAT88SC153DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI class name must match the Register attribute; the static initializer runs before
		/// the first static member is used, even though the field follows the properties in the
		/// source.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/EAT88SC153DevException", typeof (EAT88SC153DevException));
		/// <java-name>
		/// getErrCodeFromBasement
		/// </java-name>
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// Dispatch is virtual on the Java instance, so a constant whose Java class
					// overrides the getter supplies its own code; no arguments are passed.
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
					// The result is a local reference to a Java String.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetString makes the managed copy and, under TransferLocalRef, frees the
					// local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT88SC153DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC153DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException ValueOf (string p0)
		{
			// The managed string must become a Java String before JNI can pass it; it is a local
			// reference that the finally block removes after the call, whether valueOf returns or
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single stack-allocated argument slot holds the one String parameter for the
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Matching is exact and case-sensitive: ValueOf("AT88SC153_WR_NACK") returns
				// At88sc153WrNack, but "At88sc153WrNack" or a name with trailing spaces makes Java
				// throw IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC153DevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT88SC153DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EAT88SC153DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException[] Values ()
		{
			// The leading [ in the return type marks an array of this enum.
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EAT88SC153DevException;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a managed array of wrappers and consumes the
				// local reference; elements follow Java declaration order, not the order of the
				// properties above.
				return (global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EAT88SC153DevException));
			} finally {
			}
		}
	}
}
