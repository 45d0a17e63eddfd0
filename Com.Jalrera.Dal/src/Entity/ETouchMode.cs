/*
 * Exposes the Java enum com.jalrera.dal.entity.ETouchMode to C# as a sealed wrapper. Its FINGER
 * and PEN constants are read from Java static fields on each access through the shared _members
 * table, and TouchMode returns the int each constant reports. ValueOf and Values call the enum's
 * static Java methods through that same table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ETouchMode", DoNotGenerateAcw=true)]
	public sealed class ETouchMode : global::Java.Lang.Enum {

		/// <summary>
		/// Per-type lookup table keyed by the JNI class name; every member below resolves through
		/// it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ETouchMode", typeof (ETouchMode));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/field[@name='FINGER']"
		[Register ("FINGER")]
		public static global::Com.Jalrera.Dal.Entity.ETouchMode Finger {
			get {
				// Reads the static field FINGER; the descriptor after the dot must name
				// ETouchMode. The wrapper takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (_members.StaticFields.GetObjectValue ("FINGER.Lcom/jalrera/dal/entity/ETouchMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/field[@name='PEN']"
		[Register ("PEN")]
		public static global::Com.Jalrera.Dal.Entity.ETouchMode Pen {
			get {
				// Reads PEN in the same way; a new constant needs its Java name in both the
				// Register attribute and this string.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (_members.StaticFields.GetObjectValue ("PEN.Lcom/jalrera/dal/entity/ETouchMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// ETouchMode class handle; "new" hides the base class_ref.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Inherited members route their Java calls through this table.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Compared with the runtime type by the base to choose dispatch; sealing keeps them
			// equal.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime-only constructor for wrapping an existing Java handle.
		/// </summary>
		internal ETouchMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/method[@name='getTouchMode' and count(parameter)=0]"
		public unsafe int TouchMode {
			[Register ("getTouchMode", "()I", "GetGetTouchModeHandler")]
			get {
				// "()I" takes no arguments and returns a 32-bit Java int, which matches C# int
				// exactly, so no sign conversion is needed, unlike the byte getters in the sibling
				// enums.
				const string __id = "getTouchMode.()I";
				try {
					// Dispatches through the Java object's own class with no arguments.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETouchMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETouchMode ValueOf (string p0)
		{
			// Java string local reference from p0, released in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Exact-name match: "PEN" returns the Pen constant, while "Pen" makes the Java
				// side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/ETouchMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ETouchMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string after both success and failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ETouchMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/ETouchMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ETouchMode[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/ETouchMode;", null);
				// values() returns FINGER and PEN in Java declaration order; GetArray turns them
				// into a managed ETouchMode[] and takes over the array reference.
				return (global::Com.Jalrera.Dal.Entity.ETouchMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ETouchMode));
			} finally {
			}
		}

	}
}
