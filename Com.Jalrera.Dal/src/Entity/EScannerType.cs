/*
 * Exposes the Java enum com.jalrera.dal.entity.EScannerType to C# as a sealed wrapper. Five static
 * properties read its constants through the shared _members table, and ValueOf and Values reach
 * the enum's static Java methods through that same table. Members name their Java targets by
 * "name.descriptor" strings, so errors in those strings appear only when the member runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EScannerType", DoNotGenerateAcw=true)]
	public sealed class EScannerType : global::Java.Lang.Enum {

		/// <summary>
		/// One table per type, keyed by the slash-separated JNI class name; field and method
		/// lookups below depend on it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EScannerType", typeof (EScannerType));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='EXTERNAL']"
		[Register ("EXTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EScannerType External {
			get {
				// Reads the static field EXTERNAL; the descriptor after the dot is this enum's JNI
				// type. TransferLocalRef hands the local reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (_members.StaticFields.GetObjectValue ("EXTERNAL.Lcom/jalrera/dal/entity/EScannerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='FRONT']"
		[Register ("FRONT")]
		public static global::Com.Jalrera.Dal.Entity.EScannerType Front {
			get {
				// Reads FRONT in the same way, with a JNI call on every get.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (_members.StaticFields.GetObjectValue ("FRONT.Lcom/jalrera/dal/entity/EScannerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='LEFT']"
		[Register ("LEFT")]
		public static global::Com.Jalrera.Dal.Entity.EScannerType Left {
			get {
				// Reads LEFT; the Register attribute carries the Java name the property stands
				// for.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (_members.StaticFields.GetObjectValue ("LEFT.Lcom/jalrera/dal/entity/EScannerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='REAR']"
		[Register ("REAR")]
		public static global::Com.Jalrera.Dal.Entity.EScannerType Rear {
			get {
				// Reads REAR using the same static-field pattern.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (_members.StaticFields.GetObjectValue ("REAR.Lcom/jalrera/dal/entity/EScannerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/field[@name='RIGHT']"
		[Register ("RIGHT")]
		public static global::Com.Jalrera.Dal.Entity.EScannerType Right {
			get {
				// Reads RIGHT; a new constant needs a copy of this property with its Java name in
				// both places.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (_members.StaticFields.GetObjectValue ("RIGHT.Lcom/jalrera/dal/entity/EScannerType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// EScannerType class handle; "new" hides the inherited class_ref.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Inherited members resolve calls through this table.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// The base compares this and ThresholdType with the runtime type to pick a dispatch
			// path; the class is sealed, so they always match.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only by the runtime to wrap an existing Java handle.
		/// </summary>
		internal EScannerType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EScannerType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType ValueOf (string p0)
		{
			// Java string local reference from p0, released in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One argument slot, for the single String in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Exact-name match: "REAR" gives the Rear constant, while "Rear" makes the Java
				// side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EScannerType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EScannerType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether valueOf returns or throws, so no string reference is left behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EScannerType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EScannerType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EScannerType[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EScannerType;", null);
				// values() returns the constants in Java declaration order; GetArray builds a
				// managed EScannerType[] and takes over the array's local reference.
				return (global::Com.Jalrera.Dal.Entity.EScannerType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EScannerType));
			} finally {
			}
		}
	}
}
