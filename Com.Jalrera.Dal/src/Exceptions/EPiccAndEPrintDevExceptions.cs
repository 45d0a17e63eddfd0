/*
 * Wraps two Java enum types from the device layer so C# code can read their constants, each
 * constant's integer code and message, and look constants up by name or list them all. Every
 * constant property, instance getter and static lookup goes through the class's single static
 * _members table, which resolves Java fields and methods by name and JNI signature and then calls
 * into the Java VM. Results come back as JNI local references and are passed to
 * Java.Lang.Object.GetObject, JNIEnv.GetString or JNIEnv.GetArray with TransferLocalRef, so the
 * wrapper releases each reference after building the managed value. Both classes follow the same
 * layout, and six constant names appear in both, yet the constants are distinct Java objects of
 * different classes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPiccDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EPiccDevException", DoNotGenerateAcw=true)]
	public sealed class EPiccDevException : global::Java.Lang.Enum {

		/// <summary>
		/// Each static constant property reads one Java enum field, found by its name plus the JNI
		/// type descriptor after the dot. If either part stops matching the Java class, the lookup
		/// fails at run time, not at compile time. Java enum constants are singletons, so every
		/// read reaches the same Java object, but every read still crosses JNI, and repeated reads
		/// in a loop each pay that cost.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException DevicesErrConnect {
			get {
				// GetObject returns the managed peer for the field's object, creating one if none
				// exists yet. TransferLocalRef lets it release the local reference that the field
				// read produced.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the integer code this constant carries on the Java side. The value is whatever the
		/// Java getter returns, with no mapping or range check done here.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPiccDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				try {
					// InvokeAbstractInt32Method always dispatches virtually, so if a Java constant
					// has its own class body that overrides the getter, that override is the one
					// called.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPiccDevException']/method[@name='getErrMsg' and count(parameter)=0]"
			[Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				// Here the signature ()Ljava/lang/String; means no arguments and a Java String
				// result, which arrives as an object reference rather than a primitive.
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetString copies the Java characters into a managed string and deletes the
					// local reference. A null Java result comes back as null, so callers cannot
					// assume a message is present.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException DevicesErrInvalidArgument {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException DevicesErrNoPermission {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException DevicesErrNoSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The constants from here on belong only to this enum. The six above share their names
		/// with EPrintDevException, but a constant of one class never equals the same-named
		/// constant of the other, because they are different Java classes.
		/// </summary>
		[global::Android.Runtime.Register ("PICC_ERR_CARD_SENSE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrCardSense {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_CARD_SENSE.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_CARD_STATUS")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrCardStatus {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_CARD_STATUS.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_CARD_TOO_MANY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrCardTooMany {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_CARD_TOO_MANY.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_DATA_BLOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrDataBlock {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_DATA_BLOCK.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_FAN_VERIFY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrFanVerify {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_FAN_VERIFY.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_IO")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrIo {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_IO.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_M1_VERIFY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrM1Verify {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_M1_VERIFY.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_MUTI_CARD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrMutiCard {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_MUTI_CARD.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_NOT_CALL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrNotCall {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_NOT_CALL.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_NOT_OPEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrNotOpen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_NOT_OPEN.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_NOT_SEARCH_CARD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrNotSearchCard {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_NOT_SEARCH_CARD.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_NO_ACTIVATION")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrNoActivation {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_NO_ACTIVATION.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_PARA")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrPara {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_PARA.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_PROTOCOL1")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrProtocol1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_PROTOCOL1.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_PROTOCOL2")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrProtocol2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_PROTOCOL2.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PICC_ERR_TIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPiccDevException PiccErrTimeout {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (_members.StaticFields.GetObjectValue ("PICC_ERR_TIMEOUT.Lcom/jalrera/dal/exceptions/EPiccDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the JNI class handle and the cached field and method IDs that every member of this
		/// type uses. The class name string must match the Java class exactly, because every lookup
		/// in this type resolves against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPiccDevException", typeof (EPiccDevException));

		/// <summary>
		/// Hides the base class_ref with this class's own JNI class handle. Code asking this type
		/// for its class therefore gets the EPiccDevException Java class rather than
		/// java/lang/Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes calls that go through the base-class machinery
		/// resolve members against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java class and managed type to the
		/// base Java.Lang.Object, which compares them with an instance's actual type. Since the
		/// class is sealed, the two always match for instances of this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java constant around its handle.
		/// It is internal, and the type is registered with DoNotGenerateAcw, so code outside this
		/// assembly cannot make new constants and can only obtain ones Java already holds.
		/// </summary>
		internal EPiccDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPiccDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPiccDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPiccDevException ValueOf (string p0)
		{
			// Turns the name into a new Java string local reference. Java's valueOf matches
			// constant names exactly and case-sensitively: "PICC_ERR_IO" yields PiccErrIo, while
			// "PiccErrIo" or "picc_err_io" makes Java throw IllegalArgumentException, which
			// surfaces in C# as a Java exception.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single stack-allocated argument slot carries the string handle. Its memory is
				// freed when the method returns, so nothing here needs disposing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPiccDevException;", __args);
				// The returned constant's local reference is handed over with TransferLocalRef, so
				// the wrapper owns it and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPiccDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string's local reference on every path, including when
				// valueOf throws. Without this, repeated failed lookups would pile up local
				// references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPiccDevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EPiccDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPiccDevException[] Values ()
		{
			try {
				// Calls the static values() with no arguments. Java builds a new array holding
				// every constant, in declaration order, on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EPiccDevException;", (global::Java.Interop.JniArgumentValue*) null);
				// GetArray copies each element into a managed EPiccDevException array, wrapping
				// each constant, then releases the array's local reference. The cast is needed
				// because GetArray returns an untyped Array.
				return (EPiccDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (EPiccDevException));
			} finally {
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPrintDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EPrintDevException", DoNotGenerateAcw=true)]
	public sealed class EPrintDevException : global::Java.Lang.Enum {

		/// <summary>
		/// These six device-level names exist in both enums, so code that handles both must check
		/// which enum type it holds, not just the constant name.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException DevicesErrConnect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns a plain int straight from this class's Java getter, with the same virtual
		/// dispatch as the other enum. Nothing here checks or translates the value.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPrintDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				// Uses the same name and signature key as the other enum, but it resolves against
				// this class's _members, so the cached method IDs are separate.
				const string __id = "getErrCodeFromBasement.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPrintDevException']/method[@name='getErrMsg' and count(parameter)=0]"
			[Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// An empty Java message stays empty and a null one becomes null, so handle
					// both before showing the text.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException DevicesErrInvalidArgument {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException DevicesErrNoPermission {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException DevicesErrNoSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The constants from here on are printer-specific and have no same-named counterpart in
		/// EPiccDevException.
		/// </summary>
		[global::Android.Runtime.Register ("PRINTER_ERR_BUSY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrBusy {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_BUSY.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_CUT_PAPER")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrCutPaper {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_CUT_PAPER.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_DATA_PACKET_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrDataPacketError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_DATA_PACKET_ERROR.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_LACK_OF_FONT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrLackOfFont {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_LACK_OF_FONT.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_OUT_OF_PAPER")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrOutOfPaper {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_OUT_OF_PAPER.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_PRINTER_OVER_HEATING")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrPrinterOverHeating {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_PRINTER_OVER_HEATING.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_PRINTER_PROBLEMS")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrPrinterProblems {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_PRINTER_PROBLEMS.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_PRINT_UNFINISHED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrPrintUnfinished {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_PRINT_UNFINISHED.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_TOO_LONG")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrTooLong {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_TOO_LONG.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PRINTER_ERR_VOLTAGE_TOO_LOW")]
		public static global::Com.Jalrera.Dal.Exceptions.EPrintDevException PrinterErrVoltageTooLow {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (_members.StaticFields.GetObjectValue ("PRINTER_ERR_VOLTAGE_TOO_LOW.Lcom/jalrera/dal/exceptions/EPrintDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This table is separate from the one in EPiccDevException and is bound to the printer
		/// enum's Java class, so the two wrappers never share field or method IDs.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPrintDevException", typeof (EPrintDevException));

		/// <summary>
		/// Hides the base class_ref so this type reports the EPrintDevException Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// As in the other enum, because the class is sealed, these values always match an
		/// instance's own type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps Java-held constants. Managed code outside this assembly has no way to create
		/// an instance.
		/// </summary>
		internal EPrintDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPrintDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPrintDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPrintDevException ValueOf (string p0)
		{
			// Names resolve only against this enum. "PICC_ERR_IO" throws here even though it is
			// valid for EPiccDevException, and "DEVICES_ERR_CONNECT" is valid for both but returns
			// this class's constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPrintDevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPrintDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the name string's local reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPrintDevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EPrintDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPrintDevException[] Values ()
		{
			try {
				// Each call returns a newly built Java array, so changing the returned managed
				// array never affects later results.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EPrintDevException;", (global::Java.Interop.JniArgumentValue*) null);
				// Each element is wrapped as an EPrintDevException peer before the array's local
				// reference is released.
				return (EPrintDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (EPrintDevException));
			} finally {
			}
		}
	}
}
