/*
 * Exposes the Java enum com/jalrera/dal/entity/ECryptOpt to C# through JNI, with Cbc, Cfb, Ecb and
 * Ofb as static properties and ValueOf and Values for name lookup and listing. No getter beyond
 * the Java.Lang.Enum base is bound here, so callers work with the constant objects themselves.
 * Each property and static method resolves its Java member in the static _members table and wraps
 * the JNI result with GetObject or GetArray.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOpt']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ECryptOpt", DoNotGenerateAcw=true)]
	public sealed partial class ECryptOpt : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOpt']/field[@name='CBC']"
		[Register ("CBC")]
		public static global::Com.Jalrera.Dal.Entity.ECryptOpt Cbc {
			// Each access repeats the JNI static-field fetch of CBC and hands the local reference
			// to GetObject to own and release.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOpt> (_members.StaticFields.GetObjectValue ("CBC.Lcom/jalrera/dal/entity/ECryptOpt;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOpt']/field[@name='CFB']"
		[Register ("CFB")]
		public static global::Com.Jalrera.Dal.Entity.ECryptOpt Cfb {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOpt> (_members.StaticFields.GetObjectValue ("CFB.Lcom/jalrera/dal/entity/ECryptOpt;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOpt']/field[@name='ECB']"
		[Register ("ECB")]
		public static global::Com.Jalrera.Dal.Entity.ECryptOpt Ecb {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOpt> (_members.StaticFields.GetObjectValue ("ECB.Lcom/jalrera/dal/entity/ECryptOpt;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOpt']/field[@name='OFB']"
		[Register ("OFB")]
		public static global::Com.Jalrera.Dal.Entity.ECryptOpt Ofb {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOpt> (_members.StaticFields.GetObjectValue ("OFB.Lcom/jalrera/dal/entity/ECryptOpt;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This returns the JNI class handle for com/jalrera/dal/entity/ECryptOpt and hides the
		/// inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies _members to the base so inherited calls use the ECryptOpt class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type are taken from the same _members, keeping them matched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps existing Java references such as those the four constant properties return.
		/// </summary>
		internal ECryptOpt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ECryptOpt']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/ECryptOpt;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ECryptOpt ValueOf (string p0)
		{
			// Creates a Java string for p0 and deletes it in finally, so the reference is released
			// even when valueOf rejects a name; "cbc" fails where "CBC" succeeds because matching
			// is exact.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/ECryptOpt;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECryptOpt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// A new managed array is filled from Java's values() on every call, in the Java enum's
		/// declaration order.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/ECryptOpt;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.ECryptOpt[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/ECryptOpt;", null);
				return (global::Com.Jalrera.Dal.Entity.ECryptOpt[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.ECryptOpt));
			} finally {
			}
		}

		/// <summary>
		/// Built at type initialisation; the Java class handle and member lookups of ECryptOpt all
		/// resolve through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ECryptOpt", typeof (ECryptOpt));

	}
}
