/*
 * Makes the Java enum com/jalrera/dal/entity/ECheckMode usable from C# through JNI. Static
 * properties return the five Java constants, CheckMode reads a constant's byte value through Java
 * getCheckMode, and ValueOf and Values map names and list the constants. Each of these goes from
 * the managed member to a JNI call keyed by name and signature in the static _members table, then
 * to GetObject or GetArray to wrap the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ECheckMode", DoNotGenerateAcw=true)]
	public sealed partial class ECheckMode : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']/field[@name='KCV_ENCRYPT_0']"
		[Register ("KCV_ENCRYPT_0")]
		public static global::Com.Jalrera.Dal.Entity.ECheckMode KcvEncrypt0 {
			// Fetches KCV_ENCRYPT_0 by name and descriptor on each access; because of
			// TransferLocalRef, GetObject takes ownership of the local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (_members.StaticFields.GetObjectValue ("KCV_ENCRYPT_0.Lcom/jalrera/dal/entity/ECheckMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']/field[@name='KCV_ENCRYPT_FIX_DATA']"
		[Register ("KCV_ENCRYPT_FIX_DATA")]
		public static global::Com.Jalrera.Dal.Entity.ECheckMode KcvEncryptFixData {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (_members.StaticFields.GetObjectValue ("KCV_ENCRYPT_FIX_DATA.Lcom/jalrera/dal/entity/ECheckMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']/field[@name='KCV_MAC_INPUT_DATA']"
		[Register ("KCV_MAC_INPUT_DATA")]
		public static global::Com.Jalrera.Dal.Entity.ECheckMode KcvMacInputData {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (_members.StaticFields.GetObjectValue ("KCV_MAC_INPUT_DATA.Lcom/jalrera/dal/entity/ECheckMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']/field[@name='KCV_NONE']"
		[Register ("KCV_NONE")]
		public static global::Com.Jalrera.Dal.Entity.ECheckMode KcvNone {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (_members.StaticFields.GetObjectValue ("KCV_NONE.Lcom/jalrera/dal/entity/ECheckMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']/field[@name='KCV_SM4_ENCRYPT_0']"
		[Register ("KCV_SM4_ENCRYPT_0")]
		public static global::Com.Jalrera.Dal.Entity.ECheckMode KcvSm4Encrypt0 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (_members.StaticFields.GetObjectValue ("KCV_SM4_ENCRYPT_0.Lcom/jalrera/dal/entity/ECheckMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This returns the JNI class handle for com/jalrera/dal/entity/ECheckMode. It hides the base
		/// class_ref so that lookups resolve against this enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table so inherited Java calls target ECheckMode.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type both come from _members, so the base sees one consistent owner
		/// for these members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java ECheckMode reference that already exists; transfer decides whether the base
		/// takes over that reference.
		/// </summary>
		internal ECheckMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']/method[@name='getCheckMode' and count(parameter)=0]"
		public unsafe sbyte CheckMode {
			// Binds the getter to Java getCheckMode with signature ()B: no parameters, Java byte
			// result.
			[Register ("getCheckMode", "()B", "GetGetCheckModeHandler")]
			get {
				const string __id = "getCheckMode.()B";
				try {
					// Virtual call on the Java instance; the signed Java byte maps directly to
					// sbyte, so values above 0x7F read as negatives, 0x80 as -128.
					sbyte __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECheckMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ECheckMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ECheckMode ValueOf (string p0)
		{
			// p0 becomes a Java string local reference, released in finally whether valueOf
			// succeeds or throws; a name that is not an exact constant name such as "KCV_NONE"
			// raises the Java exception back into C#.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/ECheckMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Copies the Java constants array into a new managed ECheckMode array; TransferLocalRef
		/// lets GetArray free the Java array reference afterwards.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/ECheckMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ECheckMode[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/ECheckMode;", null);
				return (global::Com.Jalrera.Dal.Entity.ECheckMode[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ECheckMode));
			} finally {
			}
		}

		/// <summary>
		/// Created once, when ECheckMode is first used, and read by the class handle, threshold and
		/// lookup members.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ECheckMode", typeof (ECheckMode));

	}
}
