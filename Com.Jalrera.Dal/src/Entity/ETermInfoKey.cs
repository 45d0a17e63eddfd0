/*
 * Exposes the Java enum com.jalrera.dal.entity.ETermInfoKey to C# as a sealed wrapper with no
 * managed state. Thirteen static properties each read one Java static constant through the shared
 * _members table, and ValueOf and Values call the enum's static methods through that table. The
 * constants carry no instance method here, so callers only pick, compare or pass them back to
 * Java. Each member names its Java target by a "name.descriptor" string that is checked only when
 * the member runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ETermInfoKey", DoNotGenerateAcw=true)]
	public sealed class ETermInfoKey : global::Java.Lang.Enum {

		/// <summary>
		/// Per-type table keyed by the JNI class name; the slash-separated name must match the Java
		/// package path, or every member below fails on first use.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ETermInfoKey", typeof (ETermInfoKey));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='AP_VER']"
		[Register ("AP_VER")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey ApVer {
			get {
				// Reads the static field AP_VER; the text after the dot is the JNI descriptor of
				// ETermInfoKey. TransferLocalRef gives the local reference to the returned
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("AP_VER.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='BIOS_VER']"
		[Register ("BIOS_VER")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey BiosVer {
			get {
				// Reads BIOS_VER; each get repeats the JNI field read and caches nothing.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("BIOS_VER.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='CSN']"
		[Register ("CSN")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey Csn {
			get {
				// Reads CSN; the Register attribute above holds the Java name that ties the
				// property to the field.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("CSN.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='EXTB_CFG']"
		[Register ("EXTB_CFG")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey ExtbCfg {
			get {
				// Reads EXTB_CFG; the underscore becomes a case break, giving the C# name ExtbCfg.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("EXTB_CFG.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MAGB_CFG']"
		[Register ("MAGB_CFG")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey MagbCfg {
			get {
				// Reads MAGB_CFG with the same lookup pattern.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("MAGB_CFG.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MAINB_VER']"
		[Register ("MAINB_VER")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey MainbVer {
			get {
				// Reads MAINB_VER; a mistyped name here fails at run time, not at build time.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("MAINB_VER.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MODEL']"
		[Register ("MODEL")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey Model {
			get {
				// Reads MODEL; the lookup string has to repeat the Java field name exactly.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("MODEL.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='MON_VER']"
		[Register ("MON_VER")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey MonVer {
			get {
				// Reads MON_VER through the same static field lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("MON_VER.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='PORTB_CFG']"
		[Register ("PORTB_CFG")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey PortbCfg {
			get {
				// Reads PORTB_CFG; like the other properties, it returns a fresh wrapper call
				// result on each get.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("PORTB_CFG.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='RF_TYPE']"
		[Register ("RF_TYPE")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey RfType {
			get {
				// Reads RF_TYPE, mapped to the C# name RfType.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("RF_TYPE.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='RPC_VER']"
		[Register ("RPC_VER")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey RpcVer {
			get {
				// Reads RPC_VER using the shared table.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("RPC_VER.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='SN']"
		[Register ("SN")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey Sn {
			get {
				// Reads SN; the descriptor after the dot must name ETermInfoKey, or the lookup
				// fails.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("SN.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/field[@name='SP_VER']"
		[Register ("SP_VER")]
		public static global::Com.Jalrera.Dal.Entity.ETermInfoKey SpVer {
			get {
				// Reads SP_VER, the last of the thirteen constant properties; a new key needs a
				// copy of this property with its Java name in both places.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (_members.StaticFields.GetObjectValue ("SP_VER.Lcom/jalrera/dal/entity/ETermInfoKey;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// ETermInfoKey class handle from _members; "new" hides the inherited class_ref of
				// java.lang.Enum.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Inherited Java.Lang.Object members resolve their calls through this table.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// With ThresholdType, lets the base decide how to dispatch calls; since the class is
			// sealed, both describe every instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal entry point that lets the runtime wrap a Java handle; constants are created
		/// only on the Java side.
		/// </summary>
		internal ETermInfoKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETermInfoKey;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey ValueOf (string p0)
		{
			// Java string local reference made from p0; the finally releases it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot for the single String parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Exact constant name required: "MODEL" returns the Model constant, while "Model"
				// makes the Java side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETermInfoKey;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETermInfoKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting here keeps repeated calls from filling the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETermInfoKey']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/ETermInfoKey;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETermInfoKey[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/ETermInfoKey;", null);
				// values() returns all constants in Java declaration order; GetArray builds a
				// managed ETermInfoKey[] and takes over the array reference.
				return (global::Com.Jalrera.Dal.Entity.ETermInfoKey[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ETermInfoKey));
			} finally {
			}
		}
	}
}
