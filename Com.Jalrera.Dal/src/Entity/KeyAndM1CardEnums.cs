/*
 * Exposes six Java enum types from the com.jalrera.dal.entity package to C# as Xamarin.Android JNI
 * bindings. Each constant is a static property that, on every read, fetches the Java static field
 * by name and type signature and wraps the returned local reference in a managed peer; ValueOf and
 * Values reach Java's static valueOf and values methods the same way. All lookups in a class go
 * through its single static _members descriptor, and the JniPeerMembers, ThresholdClass and
 * ThresholdType overrides hand that descriptor to the Java.Lang.Enum base so inherited calls
 * resolve against the same Java class. Four of the types also read a per-constant Java byte,
 * surfaced as sbyte.
 */
using System;
using Android.Runtime;
using Java.Interop;
			
namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EIdKeycCalcMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EIdKeycCalcMode", DoNotGenerateAcw=true)]
	public sealed class EIdKeycCalcMode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EIdKeycCalcMode']/field[@name='SM4_CBC_ENCRYPT']"
		[Register ("SM4_CBC_ENCRYPT")]
		public static global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode Sm4CbcEncrypt {
			// Nothing is cached here, so each read crosses into the Java VM. The lookup key joins
			// the Java field name and its JNI type signature with a dot; both parts must match the
			// Java declaration exactly, and a mismatch compiles but fails at run time on the first
			// read.
			get {
				// GetObjectValue hands back a JNI local reference. TransferLocalRef makes the
				// wrapper take ownership of it and release it, so the caller has nothing to
				// delete; without that flag, repeated reads would pile up local references in the
				// current JNI frame.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode> (_members.StaticFields.GetObjectValue ("SM4_CBC_ENCRYPT.Lcom/jalrera/dal/entity/EIdKeycCalcMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EIdKeycCalcMode']/field[@name='SM4_ECB_ENCRYPT']"
		[Register ("SM4_ECB_ENCRYPT")]
		public static global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode Sm4EcbEncrypt {
			// Same pattern as Sm4CbcEncrypt, differing only in the field name used in the lookup
			// key.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode> (_members.StaticFields.GetObjectValue ("SM4_ECB_ENCRYPT.Lcom/jalrera/dal/entity/EIdKeycCalcMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class that _members resolved. The new modifier hides the base
		/// Java.Lang.Enum member of the same name, so code that uses this type's class_ref gets
		/// this enum's class and not java.lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members makes members inherited from Java.Lang.Enum resolve against this Java
		/// class and not the base class's descriptor.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance against this class and ThresholdType to decide how
		/// inherited Java methods are dispatched, so both must describe the same bound type as
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the managed type given to the descriptor, here EIdKeycCalcMode; it
		/// pairs with ThresholdClass above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the binding runtime when it wraps an existing Java object, for example from
		/// GetObject in the getters below. transfer says whether the new peer takes over, copies or
		/// leaves the incoming reference; being internal, outside code cannot build instances, so
		/// every value comes from the Java side.
		/// </summary>
		internal EIdKeycCalcMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EIdKeycCalcMode']/method[@name='getMode' and count(parameter)=0]"
		public unsafe sbyte Mode {
			// The JNI signature ()B is a Java method with no arguments returning byte. The third
			// argument names a connector used only when a managed subclass overrides the method.
			[Register ("getMode", "()B", "GetGetModeHandler")]
			get {
				// The id joins the Java method name and signature; it must match the Java
				// declaration exactly or the lookup fails on first call.
				const string __id = "getMode.()B";
				try {
					// Calls getMode on this instance's Java object with no arguments. A Java byte
					// is signed, so it maps to sbyte in the range -128 to 127: a Java value of
					// 0x80 reads here as -128 and 0xFF as -1, and a cast to byte gives back 128 or
					// 255.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EIdKeycCalcMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EIdKeycCalcMode;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EIdKeycCalcMode ValueOf (string p0)
		{
			// Creates a Java string holding p0 as a JNI local reference. The finally block deletes
			// it, so the reference is released even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Room for exactly one JNI argument on the stack, which avoids a heap allocation.
				// The pointer is valid only inside this call, which is why the method is marked
				// unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the constant's Java name exactly and case-sensitively:
				// "SM4_ECB_ENCRYPT" yields the same constant as the Sm4EcbEncrypt property, while
				// the C# spelling "Sm4EcbEncrypt" matches nothing and the Java method throws,
				// which surfaces here as a Java exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EIdKeycCalcMode;", __args);
				// The returned reference is local and owned by the wrapper after TransferLocalRef,
				// as in the static getters.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EIdKeycCalcMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the argument string; the result's reference was already handed to its
				// wrapper above.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EIdKeycCalcMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EIdKeycCalcMode;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EIdKeycCalcMode[] Values ()
		{
			// Each call asks Java for a new array and builds a new managed array from it, so
			// callers may change the result without affecting later calls or the Java side.
			try {
				// No arguments are passed, hence the null argument pointer.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EIdKeycCalcMode;", null);
				// GetArray turns each Java element into a managed wrapper and releases the array's
				// local reference. Entries follow the Java declaration order, which need not match
				// the order of the properties in this class.
				return (Com.Jalrera.Dal.Entity.EIdKeycCalcMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Entity.EIdKeycCalcMode));
			} finally {
			}
		}
		/// <summary>
		/// All member lookups above resolve through this descriptor by JNI name. The class path
		/// must match the Java type "com/jalrera/dal/entity/EIdKeycCalcMode", or every access fails
		/// when it is first used at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EIdKeycCalcMode", typeof (EIdKeycCalcMode));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EKeyCode", DoNotGenerateAcw=true)]
	public sealed class EKeyCode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_0']"
		[Register ("KEY_0")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key0 {
			// Each key constant below follows the pattern of EIdKeycCalcMode's properties: a fresh
			// JNI field read per access, wrapped with TransferLocalRef. Only the Java field name
			// in the lookup key changes, KEY_0 here.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_0.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_1']"
		[Register ("KEY_1")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_1.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_2']"
		[Register ("KEY_2")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_2.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_3']"
		[Register ("KEY_3")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key3 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_3.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_4']"
		[Register ("KEY_4")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key4 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_4.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_5']"
		[Register ("KEY_5")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key5 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_5.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_6']"
		[Register ("KEY_6")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key6 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_6.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_7']"
		[Register ("KEY_7")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key7 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_7.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_8']"
		[Register ("KEY_8")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key8 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_8.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_9']"
		[Register ("KEY_9")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode Key9 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_9.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_ALPH']"
		[Register ("KEY_ALPH")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode KeyAlph {
			// The field name is KEY_ALPH as written in Java; the key string must keep that exact
			// spelling.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_ALPH.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_CANCEL']"
		[Register ("KEY_CANCEL")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode KeyCancel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_CANCEL.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_CLEAR']"
		[Register ("KEY_CLEAR")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode KeyClear {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_CLEAR.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_ENTER']"
		[Register ("KEY_ENTER")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode KeyEnter {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_ENTER.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_FUNC']"
		[Register ("KEY_FUNC")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode KeyFunc {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_FUNC.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='KEY_STAR']"
		[Register ("KEY_STAR")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode KeyStar {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("KEY_STAR.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/field[@name='NO_KEY']"
		[Register ("NO_KEY")]
		public static global::Com.Jalrera.Dal.Entity.EKeyCode NoKey {
			// NO_KEY is an ordinary constant like the others; reading it never returns null in
			// place of a constant unless the Java field itself holds null.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (_members.StaticFields.GetObjectValue ("NO_KEY.Lcom/jalrera/dal/entity/EKeyCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class handle for EKeyCode; hides the base member as in EIdKeycCalcMode.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes inherited Java.Lang.Enum calls through EKeyCode's descriptor.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType; both come from _members, so they always name the same bound
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type passed when _members was built, EKeyCode.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime wrapping constructor; there is no public way to build an EKeyCode, because
		/// instances exist only as Java constants.
		/// </summary>
		internal EKeyCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EKeyCode;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EKeyCode ValueOf (string p0)
		{
			// Unlike four other types in this file, EKeyCode has no byte accessor, so ValueOf with
			// a Java constant name and Values are the only lookups offered. The argument string is
			// freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot for the single string argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// For example "KEY_ENTER" gives the same constant as KeyEnter; an unknown name
				// such as "KEY_10" makes the Java method throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EKeyCode;", __args);
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EKeyCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released whether or not valueOf succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EKeyCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EKeyCode;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EKeyCode[] Values ()
		{
			// A fresh managed array on each call, with one wrapper per Java constant in Java
			// declaration order.
			try {
				// values takes no arguments, so no argument pointer is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EKeyCode;", null);
				return (Com.Jalrera.Dal.Entity.EKeyCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Entity.EKeyCode));
			} finally {
			}
		}
		/// <summary>
		/// Shared by every static property and method of EKeyCode. The class path must match the
		/// Java class exactly; a typo compiles but fails on first use.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EKeyCode", typeof (EKeyCode));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1KeyType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EM1KeyType", DoNotGenerateAcw=true)]
	public sealed class EM1KeyType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1KeyType']/field[@name='TYPE_A']"
		[Register ("TYPE_A")]
		public static global::Com.Jalrera.Dal.Entity.EM1KeyType TypeA {
			// Reads the Java static field TYPE_A on each access and wraps it, owning the local
			// reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1KeyType> (_members.StaticFields.GetObjectValue ("TYPE_A.Lcom/jalrera/dal/entity/EM1KeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1KeyType']/field[@name='TYPE_B']"
		[Register ("TYPE_B")]
		public static global::Com.Jalrera.Dal.Entity.EM1KeyType TypeB {
			// Same pattern for TYPE_B.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1KeyType> (_members.StaticFields.GetObjectValue ("TYPE_B.Lcom/jalrera/dal/entity/EM1KeyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class handle for EM1KeyType, hiding the base member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited Java.Lang.Enum calls resolve through EM1KeyType's descriptor.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Must stay consistent with ThresholdType; both read from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, EM1KeyType.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only by the runtime to wrap a Java reference; transfer decides who owns it.
		/// </summary>
		internal EM1KeyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1KeyType']/method[@name='getM1KeyType' and count(parameter)=0]"
		public unsafe sbyte M1KeyType {
			// ()B means no arguments and a Java byte result; the connector name matters only for
			// managed overrides.
			[Register ("getM1KeyType", "()B", "GetGetM1KeyTypeHandler")]
			get {
				// Java method name and signature joined; both must match the Java declaration.
				const string __id = "getM1KeyType.()B";
				try {
					// Returns the constant's Java byte as sbyte, so values 128 to 255 on the
					// unsigned view come back negative: 0xA0 reads as -96.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1KeyType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EM1KeyType;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EM1KeyType ValueOf (string p0)
		{
			// The managed string becomes a Java local reference that the finally block deletes
			// even if valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Single argument slot on the stack, valid only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Expects the exact Java name, such as "TYPE_B"; "TypeB" does not match and the
				// Java method throws.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EM1KeyType;", __args);
				// The wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EM1KeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the argument string.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1KeyType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EM1KeyType;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EM1KeyType[] Values ()
		{
			// New Java array and new managed array on every call; entries are in Java declaration
			// order.
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EM1KeyType;", null);
				// GetArray wraps each element and releases the array reference because of
				// TransferLocalRef.
				return (Com.Jalrera.Dal.Entity.EM1KeyType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Entity.EM1KeyType));
			} finally {
			}
		}
		/// <summary>
		/// This must name com/jalrera/dal/entity/EM1KeyType exactly, because a typo compiles but fails
		/// on first access.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EM1KeyType", typeof (EM1KeyType));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1OperateType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EM1OperateType", DoNotGenerateAcw=true)]
	public sealed class EM1OperateType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1OperateType']/field[@name='BACKUP']"
		[Register ("BACKUP")]
		public static global::Com.Jalrera.Dal.Entity.EM1OperateType Backup {
			// Reads BACKUP fresh from Java on every access; the wrapper owns the local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1OperateType> (_members.StaticFields.GetObjectValue ("BACKUP.Lcom/jalrera/dal/entity/EM1OperateType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1OperateType']/field[@name='DECREMENT']"
		[Register ("DECREMENT")]
		public static global::Com.Jalrera.Dal.Entity.EM1OperateType Decrement {
			// Same pattern for DECREMENT.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1OperateType> (_members.StaticFields.GetObjectValue ("DECREMENT.Lcom/jalrera/dal/entity/EM1OperateType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1OperateType']/field[@name='INCREMENT']"
		[Register ("INCREMENT")]
		public static global::Com.Jalrera.Dal.Entity.EM1OperateType Increment {
			// Same pattern for INCREMENT.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1OperateType> (_members.StaticFields.GetObjectValue ("INCREMENT.Lcom/jalrera/dal/entity/EM1OperateType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class handle for EM1OperateType, hiding the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited enum calls at EM1OperateType's descriptor.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Forms a pair with ThresholdType for the base class's dispatch check.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type given to _members, EM1OperateType.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime-only constructor; instances come only from Java.
		/// </summary>
		internal EM1OperateType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1OperateType']/method[@name='getM1OperateType' and count(parameter)=0]"
		public unsafe sbyte M1OperateType {
			// Java byte getter with no arguments, per the ()B signature.
			[Register ("getM1OperateType", "()B", "GetGetM1OperateTypeHandler")]
			get {
				// Key string of name and signature; both must match Java exactly.
				const string __id = "getM1OperateType.()B";
				try {
					// Byte value of this constant, signed: Java 0xFE reads as -2, and casting to
					// byte restores 254.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1OperateType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EM1OperateType;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EM1OperateType ValueOf (string p0)
		{
			// Converts p0 into a Java local reference string, deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack-allocated argument for the single string parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Case-sensitive Java lookup: "INCREMENT" returns the Increment constant,
				// "Increment" throws on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EM1OperateType;", __args);
				// Result reference ownership passes to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EM1OperateType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on exception alike, so the argument reference never outlives
				// the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EM1OperateType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EM1OperateType;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EM1OperateType[] Values ()
		{
			// Each call yields a separate managed array built from a new Java array.
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EM1OperateType;", null);
				// One wrapper per Java constant, in Java declaration order, not necessarily the
				// order of the properties above.
				return (Com.Jalrera.Dal.Entity.EM1OperateType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Entity.EM1OperateType));
			} finally {
			}
		}
		/// <summary>
		/// Descriptor used by all of EM1OperateType's JNI lookups; its class path must match the
		/// Java class exactly, or lookups fail on first access.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EM1OperateType", typeof (EM1OperateType));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ENavigationKey']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ENavigationKey", DoNotGenerateAcw=true)]
	public sealed class ENavigationKey : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ENavigationKey']/field[@name='BACK']"
		[Register ("BACK")]
		public static global::Com.Jalrera.Dal.Entity.ENavigationKey Back {
			// Reads BACK from Java on each access and wraps it with ownership of the local
			// reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ENavigationKey> (_members.StaticFields.GetObjectValue ("BACK.Lcom/jalrera/dal/entity/ENavigationKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ENavigationKey']/field[@name='HOME']"
		[Register ("HOME")]
		public static global::Com.Jalrera.Dal.Entity.ENavigationKey Home {
			// Same pattern for HOME.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ENavigationKey> (_members.StaticFields.GetObjectValue ("HOME.Lcom/jalrera/dal/entity/ENavigationKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ENavigationKey']/field[@name='RECENT']"
		[Register ("RECENT")]
		public static global::Com.Jalrera.Dal.Entity.ENavigationKey Recent {
			// Same pattern for RECENT.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ENavigationKey> (_members.StaticFields.GetObjectValue ("RECENT.Lcom/jalrera/dal/entity/ENavigationKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class handle for ENavigationKey, hiding the base member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited Java.Lang.Enum calls go through ENavigationKey's descriptor.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Consistent with ThresholdType because both derive from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, ENavigationKey.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference for the runtime; not reachable from outside the assembly.
		/// </summary>
		internal ENavigationKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ENavigationKey']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ENavigationKey;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.ENavigationKey ValueOf (string p0)
		{
			// Like EKeyCode, this type has no byte accessor, so lookup is by Java constant name
			// only. The argument string is freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot for the name argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Matches Java names exactly, such as "HOME"; any other spelling makes the Java
				// method throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/ENavigationKey;", __args);
				// The wrapper owns the returned local reference.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.ENavigationKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string whether or not the lookup succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ENavigationKey']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/ENavigationKey;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.ENavigationKey[] Values ()
		{
			// Builds a fresh managed array of wrappers on each call, in Java declaration order.
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/ENavigationKey;", null);
				return (Com.Jalrera.Dal.Entity.ENavigationKey[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Entity.ENavigationKey));
			} finally {
			}
		}
		/// <summary>
		/// Shared descriptor for ENavigationKey; the class path must match the Java class or every
		/// member fails on first use.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ENavigationKey", typeof (ENavigationKey));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedDesMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedDesMode", DoNotGenerateAcw=true)]
	public sealed class EPedDesMode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedDesMode']/field[@name='DECRYPT']"
		[Register ("DECRYPT")]
		public static global::Com.Jalrera.Dal.Entity.EPedDesMode Decrypt {
			// Reads DECRYPT from Java on every access and owns the returned local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedDesMode> (_members.StaticFields.GetObjectValue ("DECRYPT.Lcom/jalrera/dal/entity/EPedDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedDesMode']/field[@name='ENCRYPT']"
		[Register ("ENCRYPT")]
		public static global::Com.Jalrera.Dal.Entity.EPedDesMode Encrypt {
			// Same pattern for ENCRYPT.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedDesMode> (_members.StaticFields.GetObjectValue ("ENCRYPT.Lcom/jalrera/dal/entity/EPedDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class handle for EPedDesMode, hiding the inherited member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited enum calls use EPedDesMode's descriptor.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType for the base class's dispatch check.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, EPedDesMode.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime-only constructor; transfer decides ownership of javaReference.
		/// </summary>
		internal EPedDesMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedDesMode']/method[@name='getPedDesMode' and count(parameter)=0]"
		public unsafe sbyte PedDesMode {
			// ()B again: no arguments, Java byte result.
			[Register ("getPedDesMode", "()B", "GetGetPedDesModeHandler")]
			get {
				// Name and signature must match the Java method exactly.
				const string __id = "getPedDesMode.()B";
				try {
					// Signed byte of this constant: values 0 to 127 pass through unchanged, while
					// Java 0x90 reads as -112.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedDesMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedDesMode;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EPedDesMode ValueOf (string p0)
		{
			// Java local reference string for p0, always deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One argument on the stack, valid only inside this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Exact Java name required, such as "ENCRYPT"; an unknown name throws from Java.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedDesMode;", __args);
				// Ownership of the result reference moves to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EPedDesMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument reference on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedDesMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPedDesMode;", "")]
		public static unsafe Com.Jalrera.Dal.Entity.EPedDesMode[] Values ()
		{
			// Separate managed array per call, one wrapper per Java constant in Java declaration
			// order.
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EPedDesMode;", null);
				return (Com.Jalrera.Dal.Entity.EPedDesMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Jalrera.Dal.Entity.EPedDesMode));
			} finally {
			}
		}
		/// <summary>
		/// Descriptor for all of EPedDesMode's JNI lookups; the class path must name the Java class
		/// exactly, because a typo compiles but fails when first used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedDesMode", typeof (EPedDesMode));
	}

}
