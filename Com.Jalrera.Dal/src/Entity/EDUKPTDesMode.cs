/*
 * Lets C# use the Java enum com/jalrera/dal/entity/EDUKPTDesMode over JNI. Static properties fetch
 * the four constants, DUKPTDesMode reads a constant's Java byte through getDUKPTDesMode, and
 * ValueOf and Values resolve names and list constants. Each of these passes through the static
 * _members table, keyed by member name and JNI signature, and wraps the result as an
 * EDUKPTDesMode.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTDesMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDUKPTDesMode", DoNotGenerateAcw=true)]
	public sealed partial class EDUKPTDesMode : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTDesMode']/field[@name='CBC_DECRYPTION']"
		[Register ("CBC_DECRYPTION")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTDesMode CbcDecryption {
			// Reads CBC_DECRYPTION by name plus descriptor each time; TransferLocalRef means
			// GetObject releases the fetched local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTDesMode> (_members.StaticFields.GetObjectValue ("CBC_DECRYPTION.Lcom/jalrera/dal/entity/EDUKPTDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTDesMode']/field[@name='CBC_ENCRYPTION']"
		[Register ("CBC_ENCRYPTION")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTDesMode CbcEncryption {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTDesMode> (_members.StaticFields.GetObjectValue ("CBC_ENCRYPTION.Lcom/jalrera/dal/entity/EDUKPTDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTDesMode']/field[@name='ECB_DECRYPTION']"
		[Register ("ECB_DECRYPTION")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTDesMode EcbDecryption {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTDesMode> (_members.StaticFields.GetObjectValue ("ECB_DECRYPTION.Lcom/jalrera/dal/entity/EDUKPTDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTDesMode']/field[@name='ECB_ENCRYPTION']"
		[Register ("ECB_ENCRYPTION")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTDesMode EcbEncryption {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTDesMode> (_members.StaticFields.GetObjectValue ("ECB_ENCRYPTION.Lcom/jalrera/dal/entity/EDUKPTDesMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This returns the JNI class handle for com/jalrera/dal/entity/EDUKPTDesMode and hides the
		/// inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base this class's member table so inherited calls target EDUKPTDesMode.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both derive from _members, so the Java class and
		/// managed type given to the base match.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that JNI already returned; transfer states whether the base takes
		/// it over.
		/// </summary>
		internal EDUKPTDesMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTDesMode']/method[@name='getDUKPTDesMode' and count(parameter)=0]"
		public unsafe sbyte DUKPTDesMode {
			// Bound to Java getDUKPTDesMode, descriptor ()B: no arguments, Java byte result.
			[Register ("getDUKPTDesMode", "()B", "GetGetDUKPTDesModeHandler")]
			get {
				const string __id = "getDUKPTDesMode.()B";
				try {
					// Virtual call on the Java object; the signed byte is returned as is, so 0xFE
					// shows up as -2.
					sbyte __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTDesMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTDesMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDUKPTDesMode ValueOf (string p0)
		{
			// p0 becomes a Java string local reference that finally always deletes; valueOf needs
			// the exact constant name, so "ECB_ENCRYPTION" works while "EcbEncryption" makes Java
			// throw.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTDesMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTDesMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Produces a fresh managed array from Java's values() on each call; GetArray frees the
		/// Java array reference after copying.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EDUKPTDesMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDUKPTDesMode[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EDUKPTDesMode;", null);
				return (global::Com.Jalrera.Dal.Entity.EDUKPTDesMode[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EDUKPTDesMode));
			} finally {
			}
		}

		/// <summary>
		/// Static, read-only and created on first use of the type; the anchor for the JNI lookups
		/// in this class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDUKPTDesMode", typeof (EDUKPTDesMode));

	}
}
