/*
 * Wraps a Java enum class so C# code can use its constants as Java.Lang.Enum objects. The members
 * share one static table, _members, which ties this type to the Java class by its JNI name and
 * resolves fields and methods from name-and-signature strings. The Mode properties fetch the Java
 * static field on each read. DUKPTMacMode asks one constant for its byte value, and ValueOf and
 * Values delegate to the Java class's static lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDUKPTMacMode", DoNotGenerateAcw=true)]
	public sealed class EDUKPTMacMode : global::Java.Lang.Enum {


		/// <summary>
		/// Built once by the static initializer and shared by the members below. The class string
		/// must match the Java class's JNI name exactly, or field and method lookups through it
		/// fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDUKPTMacMode", typeof (EDUKPTMacMode));

		/// <summary>
		/// Raw JNI handle of the Java class. It is owned by the peer type inside _members, so
		/// callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// stands for. Both read _members, so they agree with class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_00']"
		[Register ("MODE_00")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode00 {
			// Nothing is cached: each read fetches the Java static field again through JNI. The
			// key is the Java field name, a dot, then the field's JNI type descriptor (L, the
			// slash-separated class name, a semicolon).
			get {
				// TransferLocalRef passes the fresh local reference to GetObject, which wraps it
				// and takes over releasing it, so no DeleteLocalRef follows.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_00.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_01']"
		[Register ("MODE_01")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode01 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_01.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_02']"
		[Register ("MODE_02")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode02 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_02.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_20']"
		[Register ("MODE_20")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode20 {
			get {
				// As with Mode00, the text before the dot is the Java constant name MODE_20, not
				// the C# property name.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_20.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_21']"
		[Register ("MODE_21")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode21 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_21.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_22']"
		[Register ("MODE_22")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode22 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_22.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_40']"
		[Register ("MODE_40")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode40 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_40.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_41']"
		[Register ("MODE_41")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode41 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_41.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/field[@name='MODE_42']"
		[Register ("MODE_42")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTMacMode Mode42 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (_members.StaticFields.GetObjectValue ("MODE_42.Lcom/jalrera/dal/entity/EDUKPTMacMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object, and transfer says whether the
		/// wrapper adopts the reference or makes its own. Because it is internal, outside code
		/// obtains instances only through the static properties, ValueOf or Values.
		/// </summary>
		internal EDUKPTMacMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTMacMode']/method[@name='getDUKPTMacMode' and count(parameter)=0]"
		public unsafe sbyte DUKPTMacMode {
			[Register ("getDUKPTMacMode", "()B", "GetGetDUKPTMacModeHandler")]
			get {
				const string __id = "getDUKPTMacMode.()B";
				try {
					// Descriptor ()B means no arguments and a Java byte result. Java's byte is
					// signed, so the value is an sbyte from -128 to 127: a Java byte 0x80 arrives
					// as -128, and casting it to byte gives 128.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Java's valueOf expects the constant name exactly as declared. ValueOf("MODE_00") returns
		/// the Mode00 constant, while "Mode00" or "mode_00" comes back as a Java
		/// IllegalArgumentException.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTMacMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDUKPTMacMode ValueOf (string p0)
		{
			// A Java copy of the string, held by a JNI local reference that the finally block must
			// free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single argument slot on the stack, valid only until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTMacMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws, so repeated failed lookups do not fill the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/jalrera/dal/entity/EDUKPTMacMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDUKPTMacMode[] Values ()
		{
			try {
				// values() builds a fresh Java array in declaration order. GetArray copies it into
				// a new managed array of wrappers and releases the local reference, so editing the
				// returned array changes nothing for later calls.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EDUKPTMacMode;", null);
				return (global::Com.Jalrera.Dal.Entity.EDUKPTMacMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EDUKPTMacMode));
			} finally {
			}
		}

	}
}
