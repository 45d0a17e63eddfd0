/*
 * Presents the Java enum com/jalrera/dal/entity/ECryptOperate to C# over JNI, with Decrypt and
 * Encrypt as static properties. CryptOperate reads a constant's Java byte through getCryptOperate,
 * while ValueOf and Values convert names and list the constants; each of these finds its Java
 * member through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOperate']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ECryptOperate", DoNotGenerateAcw=true)]
	public sealed partial class ECryptOperate : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOperate']/field[@name='DECRYPT']"
		[Register ("DECRYPT")]
		public static global::Com.Jalrera.Dal.Entity.ECryptOperate Decrypt {
			// Looks up DECRYPT afresh on each read; nothing is cached on the managed side.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOperate> (_members.StaticFields.GetObjectValue ("DECRYPT.Lcom/jalrera/dal/entity/ECryptOperate;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOperate']/field[@name='ENCRYPT']"
		[Register ("ENCRYPT")]
		public static global::Com.Jalrera.Dal.Entity.ECryptOperate Encrypt {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOperate> (_members.StaticFields.GetObjectValue ("ENCRYPT.Lcom/jalrera/dal/entity/ECryptOperate;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This returns the JNI class handle for com/jalrera/dal/entity/ECryptOperate and hides the
		/// inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at this enum's member table instead of the one for java/lang/Enum.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Read from _members, like ThresholdType below, so the two stay consistent.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called when JNI hands back an ECryptOperate reference, with transfer saying who releases
		/// it.
		/// </summary>
		internal ECryptOperate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOperate']/method[@name='getCryptOperate' and count(parameter)=0]"
		public unsafe sbyte CryptOperate {
			// Maps to Java getCryptOperate, signature ()B.
			[Register ("getCryptOperate", "()B", "GetGetCryptOperateHandler")]
			get {
				const string __id = "getCryptOperate.()B";
				try {
					// Dispatched virtually on this Java object; the returned Java byte is signed,
					// so it lies in -128 to 127.
					sbyte __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOperate']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ECryptOperate;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ECryptOperate ValueOf (string p0)
		{
			// The Java string is freed in finally even when valueOf throws, as it does for a name
			// that matches no constant exactly, such as lower-case "encrypt".
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/ECryptOperate;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOperate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Builds a new managed array from Java's values() on each call.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/ECryptOperate;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ECryptOperate[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/ECryptOperate;", null);
				return (global::Com.Jalrera.Dal.Entity.ECryptOperate[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ECryptOperate));
			} finally {
			}
		}

		/// <summary>
		/// One shared, read-only lookup table for the Java class
		/// com/jalrera/dal/entity/ECryptOperate.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ECryptOperate", typeof (ECryptOperate));

	}
}
