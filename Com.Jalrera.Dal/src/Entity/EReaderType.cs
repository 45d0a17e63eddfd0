/*
 * Exposes the Java enum com.jalrera.dal.entity.EReaderType to C# as a sealed wrapper with no
 * managed state. Twelve static properties each read one Java static constant through the shared
 * _members table. GetEReaderType returns the byte the Java object reports, ValueOf turns a
 * constant name into its wrapper, and Values returns all constants. Every member names its Java
 * target by a "name.descriptor" string, so renaming on the Java side breaks only the matching
 * string, and only when that member is first used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EReaderType", DoNotGenerateAcw=true)]
	public sealed class EReaderType : global::Java.Lang.Enum {

		/// <summary>
		/// One table per type, keyed by the JNI class name with slashes; all field and method
		/// lookups below go through it, so this name and the descriptors in the lookup strings must
		/// agree.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EReaderType", typeof (EReaderType));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='DEFAULT']"
		[Register ("DEFAULT")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType Default {
			get {
				// Reads the static field DEFAULT; the descriptor after the dot must name this enum
				// type, or the lookup fails at run time. TransferLocalRef gives the local
				// reference to the wrapper to release.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='ICC']"
		[Register ("ICC")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType Icc {
			get {
				// Reads ICC with the same lookup; nothing is cached in a managed field, so each
				// get makes a JNI call.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("ICC.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='ICC_PICC']"
		[Register ("ICC_PICC")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType IccPicc {
			get {
				// Reads ICC_PICC; underscores in the Java name become case breaks in the C# name,
				// so ICC_PICC maps to IccPicc.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("ICC_PICC.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='ICC_PICCEXTERNAL']"
		[Register ("ICC_PICCEXTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType IccPiccexternal {
			get {
				// Reads ICC_PICCEXTERNAL; with no underscore inside PICCEXTERNAL, the C# name
				// keeps it as one word, Piccexternal.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("ICC_PICCEXTERNAL.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='MAG']"
		[Register ("MAG")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType Mag {
			get {
				// Reads MAG using the same field-read pattern as the other constants.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("MAG.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='MAG_ICC']"
		[Register ("MAG_ICC")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType MagIcc {
			get {
				// Reads MAG_ICC; the Register attribute above holds the Java spelling that ties
				// the property to the field.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("MAG_ICC.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='MAG_ICC_PICC']"
		[Register ("MAG_ICC_PICC")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType MagIccPicc {
			get {
				// Reads MAG_ICC_PICC; three name parts give three capitalised C# parts,
				// MagIccPicc.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("MAG_ICC_PICC.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='MAG_ICC_PICCEXTERNAL']"
		[Register ("MAG_ICC_PICCEXTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType MagIccPiccexternal {
			get {
				// Reads MAG_ICC_PICCEXTERNAL, the longest constant name here; the lookup string
				// has to repeat it exactly.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("MAG_ICC_PICCEXTERNAL.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='MAG_PICC']"
		[Register ("MAG_PICC")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType MagPicc {
			get {
				// Reads MAG_PICC; adding a constant means copying a property like this one with
				// its Java name in both places.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("MAG_PICC.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='MAG_PICCEXTERNAL']"
		[Register ("MAG_PICCEXTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType MagPiccexternal {
			get {
				// Reads MAG_PICCEXTERNAL through the same static field lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("MAG_PICCEXTERNAL.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='PICC']"
		[Register ("PICC")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType Picc {
			get {
				// Reads PICC; a mistyped field name here surfaces as a Java error on first access,
				// not at build time.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("PICC.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/field[@name='PICCEXTERNAL']"
		[Register ("PICCEXTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EReaderType Piccexternal {
			get {
				// Reads PICCEXTERNAL, the last of the twelve constant properties.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (_members.StaticFields.GetObjectValue ("PICCEXTERNAL.Lcom/jalrera/dal/entity/EReaderType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// JNI class handle held by _members; "new" hides the inherited class_ref so this
				// type's code gets the EReaderType class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets inherited Java.Lang.Object members resolve calls against this class's table.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// This handle and ThresholdType let the base decide how to dispatch calls; the class
			// is sealed, so they describe every instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing Java handle; it is internal because Java
		/// enum constants cannot be created from outside.
		/// </summary>
		internal EReaderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/method[@name='getEReaderType' and count(parameter)=0]"
		[Register ("getEReaderType", "()B", "")]
		public unsafe sbyte GetEReaderType ()
		{
			// "()B" takes no arguments and returns a signed Java byte, so the result lies in
			// -128..127: a Java byte 0xFF comes back as -1, and (byte)-1 is 255.
			const string __id = "getEReaderType.()B";
			try {
				// Calls through the Java object's own class; there are no arguments to pass or
				// free.
				sbyte __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EReaderType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EReaderType ValueOf (string p0)
		{
			// Java string local reference built from p0; it is released in the finally whether or
			// not valueOf succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Single argument slot for the one String parameter named in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Matching is by exact constant name: "MAG_ICC" returns the MagIcc constant, while
				// "MagIcc" or "mag_icc" makes the Java side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EReaderType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting here keeps repeated ValueOf calls from piling up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EReaderType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EReaderType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EReaderType[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EReaderType;", null);
				// values() returns the constants in Java declaration order; GetArray builds a
				// managed EReaderType[] from them and takes over the array's local reference.
				return (global::Com.Jalrera.Dal.Entity.EReaderType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EReaderType));
			} finally {
			}
		}
	}
}
