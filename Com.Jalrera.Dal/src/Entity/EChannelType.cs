/*
 * Surfaces the Java enum com/jalrera/dal/entity/EChannelType in C# over JNI. The five constant
 * properties Bt, Lan, Mobile, Modem and Wifi, plus ValueOf and Values, look up their Java member
 * through the static _members table and wrap what comes back as an EChannelType. This type binds
 * no getter beyond what Java.Lang.Enum supplies, so callers work with the constant objects
 * themselves.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EChannelType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EChannelType", DoNotGenerateAcw=true)]
	public sealed partial class EChannelType : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EChannelType']/field[@name='BT']"
		[Register ("BT")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Bt {
			// Every read fetches the BT static field again and passes its local reference to
			// GetObject with TransferLocalRef, so the caller never has to release it.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (_members.StaticFields.GetObjectValue ("BT.Lcom/jalrera/dal/entity/EChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EChannelType']/field[@name='LAN']"
		[Register ("LAN")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Lan {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (_members.StaticFields.GetObjectValue ("LAN.Lcom/jalrera/dal/entity/EChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EChannelType']/field[@name='MOBILE']"
		[Register ("MOBILE")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Mobile {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (_members.StaticFields.GetObjectValue ("MOBILE.Lcom/jalrera/dal/entity/EChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EChannelType']/field[@name='MODEM']"
		[Register ("MODEM")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Modem {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (_members.StaticFields.GetObjectValue ("MODEM.Lcom/jalrera/dal/entity/EChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EChannelType']/field[@name='WIFI']"
		[Register ("WIFI")]
		public static global::Com.Jalrera.Dal.Entity.EChannelType Wifi {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (_members.StaticFields.GetObjectValue ("WIFI.Lcom/jalrera/dal/entity/EChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This returns the JNI class handle for com/jalrera/dal/entity/EChannelType. It hides the
		/// inherited class_ref so that lookups resolve against this enum class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members here makes inherited Java.Lang.Object calls resolve against the
		/// EChannelType class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides read from _members, keeping the Java class and managed type
		/// reported to the base in agreement.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps references handed back by JNI, such as the static field values and the result of
		/// ValueOf.
		/// </summary>
		internal EChannelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EChannelType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EChannelType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EChannelType ValueOf (string p0)
		{
			// The Java string made from p0 is a local reference owned here; finally deletes it
			// even if valueOf throws, for instance on "Wifi", because Java compares against the
			// exact constant name "WIFI".
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EChannelType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Each call asks Java for the constants array and copies it into a new managed
		/// EChannelType array, so changing the returned array does not affect later calls.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EChannelType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EChannelType[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EChannelType;", null);
				return (global::Com.Jalrera.Dal.Entity.EChannelType[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EChannelType));
			} finally {
			}
		}

		/// <summary>
		/// Ties this class to the JNI name com/jalrera/dal/entity/EChannelType; created at type
		/// initialisation and shared by the lookups above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EChannelType", typeof (EChannelType));

	}
}
