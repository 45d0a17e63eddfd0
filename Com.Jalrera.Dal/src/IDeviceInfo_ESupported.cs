/*
 * Exposes the Java enum com.jalrera.dal.IDeviceInfo$ESupported to C#, with its four constants
 * INVALID, NO, UNKNOWN and YES as static properties, plus the enum's valueOf and values methods.
 * Every member goes through the shared _members peer description. Static fields and methods are
 * found by name-and-signature strings, and each returned local reference is handed to a managed
 * wrapper that takes it over. This class caches no values, so each property read or call goes into
 * Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']"
	[Register ("com/jalrera/dal/IDeviceInfo$ESupported", DoNotGenerateAcw=true)]
	public sealed class DeviceInfoESupported : global::Java.Lang.Enum {

		/// <summary>
		/// XAPeerMembers ties the Java class name to this managed type; class_ref, JniPeerMembers
		/// and ThresholdClass all read the same class handle from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IDeviceInfo$ESupported", typeof (DeviceInfoESupported));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/IDeviceInfo$ESupported;", "")]
		public static unsafe global::Com.Jalrera.Dal.DeviceInfoESupported ValueOf (string p0)
		{
			// The name is copied into a Java string whose local reference is owned here. The
			// finally block deletes it even when valueOf throws, for example for a name that
			// matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/IDeviceInfo$ESupported;", __args);
				// TransferLocalRef gives the returned enum reference to the wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/IDeviceInfo$ESupported;", "")]
		public static unsafe global::Com.Jalrera.Dal.DeviceInfoESupported[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/IDeviceInfo$ESupported;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array with one wrapper per Java element and, per
				// TransferLocalRef, takes over the reference to the Java array.
				return (global::Com.Jalrera.Dal.DeviceInfoESupported[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.DeviceInfoESupported));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='INVALID']"
		[Register ("INVALID")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported Invalid {
			get {
				// Each read fetches the static field again by name and signature and wraps the new
				// local reference it returns.
				const string __id = "INVALID.Lcom/jalrera/dal/IDeviceInfo$ESupported;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='NO']"
		[Register ("NO")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported No {
			get {
				const string __id = "NO.Lcom/jalrera/dal/IDeviceInfo$ESupported;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported Unknown {
			get {
				const string __id = "UNKNOWN.Lcom/jalrera/dal/IDeviceInfo$ESupported;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal']/class[@name='IDeviceInfo.ESupported']/field[@name='YES']"
		[Register ("YES")]
		public static global::Com.Jalrera.Dal.DeviceInfoESupported Yes {
			get {
				const string __id = "YES.Lcom/jalrera/dal/IDeviceInfo$ESupported;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used when a Java handle is wrapped as this type; transfer decides whether the reference
		/// passed in is taken over.
		/// </summary>
		internal DeviceInfoESupported (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reports the enum class itself, the same handle that class_ref returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
