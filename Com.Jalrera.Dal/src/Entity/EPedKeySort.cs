/*
 * Wraps a Java enum class so managed code can read its constants, look one up by name or by
 * numeric id, and read each constant's integer id. Every member goes through the shared static
 * _members table, which names the Java class and resolves methods and fields by name plus JNI
 * signature. Instances never originate on the managed side: each property, lookup or array call
 * fetches a Java reference and hands it to GetObject or GetArray with TransferLocalRef, which
 * wraps it in this class through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedKeySort", DoNotGenerateAcw=true)]
	public sealed class EPedKeySort : global::Java.Lang.Enum {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer type that _members resolved; it is
		/// the same handle ThresholdClass reports, exposed to code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the shared member table, so calls made through the base
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once when the type initializes; the class path string must match the Java class
		/// exactly, since every method and field id below is resolved against it and a mismatch
		/// makes each lookup fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedKeySort", typeof (EPedKeySort));

		/// <summary>
		/// Wraps an existing Java reference, with transfer saying whether the wrapper takes over
		/// that reference; being internal, it keeps code outside this assembly from making
		/// instances, so each one stands for a constant fetched from Java.
		/// </summary>
		internal EPedKeySort (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "GetGetIdHandler")]
			get {
				// The key pairs the Java method name with its JNI signature, "()I" meaning no
				// arguments and an int result; both parts must match the Java declaration or the
				// lookup fails.
				const string __id = "getId.()I";
				try {
					// Calls getId on the Java object this instance wraps and returns the int
					// unchanged.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/method[@name='toKeyType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("toKeyType", "(I)Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort ToKeyType (int id)
		{
			// The "(I)" in the signature selects the int overload of the static toKeyType, telling
			// it apart from the string overload that shares the name.
			const string __id = "toKeyType.(I)Lcom/jalrera/dal/entity/EPedKeySort;";
			try {
				// One argument slot on the stack, so the call makes no heap allocation; the slot
				// lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (id);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives the returned local reference to the wrapper instead of
				// leaving it open. A Java null comes back as a zero handle, which GetObject turns
				// into null; the ! only silences the nullable warning and does not test the value.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/method[@name='toKeyType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toKeyType", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort ToKeyType (string? type)
		{
			const string __id = "toKeyType.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;";
			// Copies the managed string into a new Java string local reference; a null type
			// becomes a zero handle, which Java receives as null.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the Java string made above on every path, including when toKeyType
				// throws.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort? ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeySort;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the exact constant name, case included; an unknown name
				// raises IllegalArgumentException and a null name NullPointerException, both
				// surfacing as Java exceptions in managed code.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPedKeySort;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeySort[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EPedKeySort;";
			try {
				// Java's values() builds a new array in declaration order on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a managed array of wrappers and lets go of
				// the Java array reference, so changing the managed array has no effect on the
				// Java side.
				return (global::Com.Jalrera.Dal.Entity.EPedKeySort[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedKeySort));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/field[@name='AES']"
		[Register ("AES")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Aes {
			get {
				const string __id = "AES.Lcom/jalrera/dal/entity/EPedKeySort;";
				// Each read makes a fresh JNI static-field fetch, with nothing cached here, so a
				// loop can hold the result in a local instead of reading it again.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/field[@name='RSA']"
		[Register ("RSA")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Rsa {
			get {
				// The field id is the Java constant name followed by the enum's own type
				// descriptor; both must match the Java field.
				const string __id = "RSA.Lcom/jalrera/dal/entity/EPedKeySort;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/field[@name='SM2']"
		[Register ("SM2")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Sm2 {
			get {
				// Same fetch-and-wrap path as Aes: the static field read returns a local reference
				// that GetObject takes over.
				const string __id = "SM2.Lcom/jalrera/dal/entity/EPedKeySort;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/field[@name='TIK']"
		[Register ("TIK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Tik {
			get {
				const string __id = "TIK.Lcom/jalrera/dal/entity/EPedKeySort;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/field[@name='TLK']"
		[Register ("TLK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Tlk {
			get {
				const string __id = "TLK.Lcom/jalrera/dal/entity/EPedKeySort;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/field[@name='TMK']"
		[Register ("TMK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Tmk {
			get {
				const string __id = "TMK.Lcom/jalrera/dal/entity/EPedKeySort;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeySort']/field[@name='TWK']"
		[Register ("TWK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeySort Twk {
			get {
				const string __id = "TWK.Lcom/jalrera/dal/entity/EPedKeySort;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Like the other constants, this one only ever arrives from Java; its id is
				// readable through Id once fetched.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
