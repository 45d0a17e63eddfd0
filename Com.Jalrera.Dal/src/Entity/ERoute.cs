/*
 * Exposes the Java enum com.jalrera.dal.entity.ERoute to C# as a sealed wrapper. Three static
 * properties read its constants ETHERNET, MOBILE and WIFI through the shared _members table on
 * each access, and ValueOf and Values call the enum's static Java methods through the same table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ERoute']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ERoute", DoNotGenerateAcw=true)]
	public sealed class ERoute : global::Java.Lang.Enum {

		/// <summary>
		/// Per-type lookup table tied to the JNI class name; every member below resolves through
		/// it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ERoute", typeof (ERoute));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ERoute']/field[@name='ETHERNET']"
		[Register ("ETHERNET")]
		public static global::Com.Jalrera.Dal.Entity.ERoute Ethernet {
			get {
				// Reads the static field ETHERNET; the descriptor after the dot must name ERoute,
				// and a mismatch fails only at run time. The wrapper takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ERoute> (_members.StaticFields.GetObjectValue ("ETHERNET.Lcom/jalrera/dal/entity/ERoute;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ERoute']/field[@name='MOBILE']"
		[Register ("MOBILE")]
		public static global::Com.Jalrera.Dal.Entity.ERoute Mobile {
			get {
				// Reads MOBILE in the same way; each get is a new JNI call.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ERoute> (_members.StaticFields.GetObjectValue ("MOBILE.Lcom/jalrera/dal/entity/ERoute;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ERoute']/field[@name='WIFI']"
		[Register ("WIFI")]
		public static global::Com.Jalrera.Dal.Entity.ERoute Wifi {
			get {
				// Reads WIFI; a new constant needs its Java name in the Register attribute and in
				// this lookup string.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ERoute> (_members.StaticFields.GetObjectValue ("WIFI.Lcom/jalrera/dal/entity/ERoute;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Class handle for ERoute; "new" hides the base class_ref of java.lang.Enum.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets inherited members resolve their calls through this class's table.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Used with ThresholdType by the base to choose how to dispatch; sealing keeps them
			// equal to the runtime type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime wraps existing Java handles through this; it stays internal because Java code
		/// alone creates the constants.
		/// </summary>
		internal ERoute (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ERoute']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ERoute;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ERoute ValueOf (string p0)
		{
			// Local Java string for the argument, deleted in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Exact-name match: "WIFI" returns the Wifi constant, while "Wifi" makes the Java
				// side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/ERoute;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ERoute> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string even when valueOf throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ERoute']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/ERoute;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ERoute[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/ERoute;", null);
				// values() gives the constants in Java declaration order; GetArray turns them into
				// a managed ERoute[] and takes over the array reference.
				return (global::Com.Jalrera.Dal.Entity.ERoute[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ERoute));
			} finally {
			}
		}
	}
}
