/*
 * Wraps a Java enum class whose constants each carry a signed byte, read through PedkeyType.
 * Managed code gets constants only from Java: through the named static properties, through ValueOf
 * by name, or through Values for the whole set, each fetching a reference via the shared _members
 * table and wrapping it with GetObject or GetArray. Nothing here looks a constant up by its byte,
 * so mapping a byte back to a constant means scanning Values and comparing PedkeyType.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedKeyType", DoNotGenerateAcw=true)]
	public sealed class EPedKeyType : global::Java.Lang.Enum {
		/// <summary>
		/// JNI handle of the Java class as resolved by _members; ThresholdClass returns the same
		/// handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class calls on an instance use this table, so they resolve against this Java class
		/// instead of a generic enum.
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
		/// Created once on type initialization; the class path must match the Java class exactly,
		/// because every method and field id below is resolved against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedKeyType", typeof (EPedKeyType));

		/// <summary>
		/// Wraps an existing Java reference, with ownership set by transfer; GetObject uses it when
		/// converting fetched references, and its internal access keeps outside code from making
		/// new instances.
		/// </summary>
		internal EPedKeyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java's byte is signed, so a constant holding 0x80 or above reads here as negative: 0x8F
		/// arrives as -113, and casting to byte gives back 143.
		/// </summary>
		public unsafe sbyte PedkeyType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/method[@name='getPedkeyType' and count(parameter)=0]"
			[Register ("getPedkeyType", "()B", "GetGetPedkeyTypeHandler")]
			get {
				// "()B" is the JNI signature for no arguments and a byte result; a mismatch with
				// the Java method makes the lookup fail.
				const string __id = "getPedkeyType.()B";
				try {
					// Calls getPedkeyType on the wrapped Java object and returns its byte as is.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeyType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeyType? ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedKeyType;";
			// Creates a Java string local reference from the name; a null name becomes a zero
			// handle, which Java receives as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the exact constant name, case included; an unknown name
				// throws IllegalArgumentException and a null one NullPointerException, surfacing
				// as Java exceptions in managed code.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// No ! here, in line with the nullable return type; a zero handle would come back
				// as null.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the name string on every path, including when valueOf throws, so
				// repeated lookups don't pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPedKeyType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedKeyType[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EPedKeyType;";
			try {
				// values() builds a new Java array in declaration order on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the elements into a managed array of wrappers and releases the
				// Java array reference, so the managed array is independent of Java.
				return (global::Com.Jalrera.Dal.Entity.EPedKeyType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedKeyType));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='SM2_PUB_KEY']"
		[Register ("SM2_PUB_KEY")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm2PubKey {
			get {
				const string __id = "SM2_PUB_KEY.Lcom/jalrera/dal/entity/EPedKeyType;";
				// Each read crosses JNI to fetch the static field, with nothing cached here; a
				// loop can hold the value in a local.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='SM2_PVT_KEY']"
		[Register ("SM2_PVT_KEY")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm2PvtKey {
			get {
				const string __id = "SM2_PVT_KEY.Lcom/jalrera/dal/entity/EPedKeyType;";
				// The id joins the Java constant name with the enum's type descriptor; both parts
				// must match the Java field.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='SM4_TAK']"
		[Register ("SM4_TAK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tak {
			get {
				const string __id = "SM4_TAK.Lcom/jalrera/dal/entity/EPedKeyType;";
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// field read instead of leaving it open.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='SM4_TDK']"
		[Register ("SM4_TDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tdk {
			get {
				const string __id = "SM4_TDK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The ! only silences the nullable warning: a null field would come back from
				// GetObject as null, not as an error.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='SM4_TMK']"
		[Register ("SM4_TMK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tmk {
			get {
				const string __id = "SM4_TMK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='SM4_TPK']"
		[Register ("SM4_TPK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Sm4Tpk {
			get {
				const string __id = "SM4_TPK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='TAESK']"
		[Register ("TAESK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Taesk {
			get {
				const string __id = "TAESK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The property name is the Java constant name recased: Taesk reads the field
				// "TAESK".
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='TAK']"
		[Register ("TAK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tak {
			get {
				const string __id = "TAK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='TDK']"
		[Register ("TDK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tdk {
			get {
				const string __id = "TDK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='TIK']"
		[Register ("TIK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tik {
			get {
				// Tik, Tlk and Tmk share names with constants of EPedKeySort but belong to a
				// different Java class and managed type, so one can't be passed where the other is
				// expected.
				const string __id = "TIK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='TLK']"
		[Register ("TLK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tlk {
			get {
				const string __id = "TLK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='TMK']"
		[Register ("TMK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tmk {
			get {
				const string __id = "TMK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedKeyType']/field[@name='TPK']"
		[Register ("TPK")]
		public static global::Com.Jalrera.Dal.Entity.EPedKeyType Tpk {
			get {
				// Same fetch-and-wrap path as every constant above; the wrapper's byte is read
				// through PedkeyType.
				const string __id = "TPK.Lcom/jalrera/dal/entity/EPedKeyType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
