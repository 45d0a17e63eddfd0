/*
 * Makes the Java enum com.jalrera.dal.exceptions.EMagDevException usable from C#. Its
 * DEVICES_ERR_* and ERROR_DISABLED constants are read from Java static fields, ValueOf and Values
 * call the enum's static methods, and ErrCodeFromBasement and ErrMsg ask a constant for its code
 * and message. Every call resolves its JNI ids through the static _members table and fetches its
 * result anew.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EMagDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EMagDevException", DoNotGenerateAcw=true)]
	public sealed partial class EMagDevException : global::Java.Lang.Enum {
		/// <summary>
		/// Links the JNI class name to this managed type. All member id lookups in the class depend
		/// on this string naming the Java enum exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EMagDevException", typeof (EMagDevException));

		/// <summary>
		/// The JNI class handle from the peer table. It hides the inherited member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes inherited Java.Lang.Object code use this enum's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The Java class the binding runtime associates with this peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java constant, and transfer tells whether the wrapper owns the
		/// reference. Being internal, the constructor leaves ValueOf, Values and the static
		/// properties as the only public sources of instances.
		/// </summary>
		internal EMagDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EMagDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EMagDevException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.EMagDevException ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EMagDevException;";
			// Makes a Java string from p0, which the finally block deletes whether valueOf returns
			// or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Matching is by exact constant name, so "ERROR_DISABLED" returns the same
				// constant as ErrorDisabled, and any other spelling makes Java throw. Ownership of
				// the result reference passes to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EMagDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Asks the Java constant for its int code through a virtual JNI call on every read,
		/// returning the value unchanged.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EMagDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the constant's message, converted from a Java string. The local reference is
		/// released, and a null Java string becomes null.
		/// </summary>
		public unsafe string ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EMagDevException']/method[@name='getErrMsg' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Each property reads its Java static field by name and signature and wraps it. The
		/// DEVICES_ERR_* names also occur in the other enums here, but these constants are
		/// EMagDevException objects only.
		/// </summary>
		[Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EMagDevException DevicesErrConnect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EMagDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EMagDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EMagDevException DevicesErrInvalidArgument {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EMagDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EMagDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EMagDevException DevicesErrNoPermission {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EMagDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EMagDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EMagDevException DevicesErrNoSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EMagDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EMagDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EMagDevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EMagDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EMagDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shares its name with EIccDevException.ErrorDisabled but is a distinct constant of this
		/// class.
		/// </summary>
		[Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EMagDevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EMagDevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EMagDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EMagDevException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EMagDevException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.EMagDevException[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EMagDevException;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() returns a new Java array in declaration order. GetArray turns it into a
				// managed EMagDevException[] and frees the Java array reference.
				return (Com.Jalrera.Dal.Exceptions.EMagDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Exceptions.EMagDevException));
			} finally {
			}
		}

	}
}
