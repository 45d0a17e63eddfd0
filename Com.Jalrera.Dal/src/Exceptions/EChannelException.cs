/*
 * Wraps the Java enum com.jalrera.dal.exceptions.EChannelException so C# code can read its
 * constants and each constant's error code and message. Every member goes through the static
 * _members table. Constant properties read Java static fields, ValueOf and Values call the enum's
 * static methods, and ErrCodeFromBasement and ErrMsg call getters on the Java object behind the
 * wrapper. Despite the Exception suffix, the type derives from Java.Lang.Enum, so its values are
 * codes to inspect, not objects a C# throw can raise. Nothing is cached on the managed side, so
 * every read crosses JNI again.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EChannelException", DoNotGenerateAcw=true)]
	public sealed partial class EChannelException : global::Java.Lang.Enum {
		/// <summary>
		/// Binds the JNI class name to this managed type. Every field read and method call below
		/// resolves its member id through this one table, so the class string must match the Java
		/// class exactly or those lookups fail at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EChannelException", typeof (EChannelException));

		/// <summary>
		/// Returns the raw JNI handle of the Java class, taken from the peer table instead of
		/// looked up again. The new modifier hides the same-named member inherited from
		/// Java.Lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the inherited Java.Lang.Object machinery at this class's member table instead of
		/// the base class's, so instance calls resolve against EChannelException.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the binding runtime which Java class this peer stands
		/// for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the managed type registered in _members, the counterpart of the Java class handle
		/// above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Only wraps a Java constant that already exists, and transfer states whether the wrapper
		/// takes over the given reference. Because the constructor is internal, callers get
		/// instances from the static properties, ValueOf or Values, and cannot create new
		/// constants.
		/// </summary>
		internal EChannelException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EChannelException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.EChannelException ValueOf (string p0)
		{
			// The member id is written as "name.signature". This signature takes one String and
			// returns one EChannelException.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EChannelException;";
			// Creates a Java string local reference from p0. The finally block frees it even when
			// valueOf throws, so local references do not pile up on the calling thread.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument array on the stack, valid only for the duration of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Java's valueOf matches the exact constant name, case included. For example,
				// "CHANNEL_ERR_ETH_LINK" yields the same constant as ChannelErrEthLink, while a
				// name with no match makes the Java side throw instead of returning.
				// TransferLocalRef hands the returned reference to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Exceptions.EChannelException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Calls getErrCodeFromBasement on the Java constant on every read. The int comes back
		/// unchanged, with no mapping on this side.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// The Abstract form dispatches through the Java object's own method table, so
					// a constant-specific body on the Java side is the one that runs.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']/method[@name='getErrMsg' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetString copies the Java string into a .NET string and releases the local
					// reference because of TransferLocalRef. A null Java string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Register ties the property to the Java static field of that name. The getter fetches the
		/// field and wraps it on every access, so hot loops pay a JNI call each time.
		/// </summary>
		[Register ("CHANNEL_ERR_DISABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrDisable {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("CHANNEL_ERR_DISABLE.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CHANNEL_ERR_ENABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrEnable {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("CHANNEL_ERR_ENABLE.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CHANNEL_ERR_ETH_LINK")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrEthLink {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("CHANNEL_ERR_ETH_LINK.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CHANNEL_ERR_INVALID")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrInvalid {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("CHANNEL_ERR_INVALID.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CHANNEL_ERR_NOT_READY")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrNotReady {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("CHANNEL_ERR_NOT_READY.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The DEVICES_ERR_* names recur in the other enums of this namespace, but each is a
		/// separate constant of its own Java class. This DevicesErrConnect is an EChannelException
		/// and is not the ECommException one.
		/// </summary>
		[Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrConnect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrNoSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_NULL_POINT")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrNullPoint {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NULL_POINT.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EChannelException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EChannelException;", "")]
		public static unsafe Com.Jalrera.Dal.Exceptions.EChannelException[] Values ()
		{
			// Calls the enum's static values() with no arguments.
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EChannelException;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Java's values() returns a fresh array in Java declaration order, which need not
				// follow the order of the properties here. GetArray converts it into a managed
				// array of wrappers and releases the Java reference.
				return (Com.Jalrera.Dal.Exceptions.EChannelException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Exceptions.EChannelException));
			} finally {
			}
		}

	}
}
