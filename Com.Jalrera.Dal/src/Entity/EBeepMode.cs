/*
 * Exposes the Java enum com/jalrera/dal/entity/EBeepMode to C# through JNI, as a sealed managed
 * peer over Java.Lang.Enum. The constant properties, BeepMode, ValueOf and Values each find their
 * Java member through the one static _members table, keyed by member name plus JNI signature, and
 * then wrap the returned reference as an EBeepMode. Apart from the Java handle held by the base
 * class, no state lives on the managed side, so every value read goes back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EBeepMode", DoNotGenerateAcw=true)]
	public sealed partial class EBeepMode : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/field[@name='FREQUENCE_LEVEL_0']"
		[Register ("FREQUENCE_LEVEL_0")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel0 {
			// Reads the static field through JNI on every access; TransferLocalRef hands the
			// returned local reference to GetObject, which takes over releasing it. The key is the
			// field name, a dot, then its JNI type descriptor, so the seven FREQUENCE_LEVEL
			// properties differ only in the part before the dot.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (_members.StaticFields.GetObjectValue ("FREQUENCE_LEVEL_0.Lcom/jalrera/dal/entity/EBeepMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/field[@name='FREQUENCE_LEVEL_1']"
		[Register ("FREQUENCE_LEVEL_1")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (_members.StaticFields.GetObjectValue ("FREQUENCE_LEVEL_1.Lcom/jalrera/dal/entity/EBeepMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/field[@name='FREQUENCE_LEVEL_2']"
		[Register ("FREQUENCE_LEVEL_2")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (_members.StaticFields.GetObjectValue ("FREQUENCE_LEVEL_2.Lcom/jalrera/dal/entity/EBeepMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/field[@name='FREQUENCE_LEVEL_3']"
		[Register ("FREQUENCE_LEVEL_3")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel3 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (_members.StaticFields.GetObjectValue ("FREQUENCE_LEVEL_3.Lcom/jalrera/dal/entity/EBeepMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/field[@name='FREQUENCE_LEVEL_4']"
		[Register ("FREQUENCE_LEVEL_4")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel4 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (_members.StaticFields.GetObjectValue ("FREQUENCE_LEVEL_4.Lcom/jalrera/dal/entity/EBeepMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/field[@name='FREQUENCE_LEVEL_5']"
		[Register ("FREQUENCE_LEVEL_5")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel5 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (_members.StaticFields.GetObjectValue ("FREQUENCE_LEVEL_5.Lcom/jalrera/dal/entity/EBeepMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/field[@name='FREQUENCE_LEVEL_6']"
		[Register ("FREQUENCE_LEVEL_6")]
		public static global::Com.Jalrera.Dal.Entity.EBeepMode FrequenceLevel6 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (_members.StaticFields.GetObjectValue ("FREQUENCE_LEVEL_6.Lcom/jalrera/dal/entity/EBeepMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This returns the JNI class handle for com/jalrera/dal/entity/EBeepMode. It hides the base
		/// class_ref so that lookups made through this type resolve against the enum class and not
		/// against Java.Lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members table to the base Java.Lang.Object, so inherited calls on an
		/// EBeepMode resolve against this Java class rather than java/lang/Enum.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both read from _members, so the Java class and managed
		/// type reported to the base stay in step with JniPeerMembers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java EBeepMode reference; transfer tells the base whether to take over
		/// that reference or leave it with the caller.
		/// </summary>
		internal EBeepMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/method[@name='getBeepMode' and count(parameter)=0]"
		public unsafe sbyte BeepMode {
			// Binds the getter to Java getBeepMode, descriptor ()B: no arguments, Java byte
			// result.
			[Register ("getBeepMode", "()B", "GetGetBeepModeHandler")]
			get {
				const string __id = "getBeepMode.()B";
				try {
					// Dispatched virtually on the Java object; the Java byte is signed, so a
					// stored 0xFF comes back as -1, within -128 to 127.
					sbyte __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EBeepMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EBeepMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EBeepMode ValueOf (string p0)
		{
			// The Java string made from p0 is a local reference that the finally block deletes
			// whether or not the call succeeds. The name must match a Java constant exactly,
			// "FREQUENCE_LEVEL_3" and not "FrequenceLevel3"; otherwise Java's valueOf throws and
			// the exception reaches the caller.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EBeepMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Copies the array from Java's values() into a new managed array in the Java enum's
		/// declaration order; TransferLocalRef lets GetArray release the Java array reference.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EBeepMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EBeepMode[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EBeepMode;", null);
				return (global::Com.Jalrera.Dal.Entity.EBeepMode[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EBeepMode));
			} finally {
			}
		}

		/// <summary>
		/// Built once when EBeepMode is first used; the class handle, threshold values and all Java
		/// member lookups in this class come from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EBeepMode", typeof (EBeepMode));

	}
}
