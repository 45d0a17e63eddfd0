/*
 * Provides C# access to the Java enum com/jalrera/dal/entity/EDetectMode through JNI. The five
 * constants EmvAb, Iso14443Ab, OnlyA, OnlyB and OnlyM come from Java static fields, DetectMode
 * reads a constant's Java byte through getDetectMode, and ValueOf and Values handle names and the
 * full list. Each of these resolves its Java member in the static _members table and wraps the JNI
 * result as an EDetectMode.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDetectMode", DoNotGenerateAcw=true)]
	public sealed partial class EDetectMode : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']/field[@name='EMV_AB']"
		[Register ("EMV_AB")]
		public static global::Com.Jalrera.Dal.Entity.EDetectMode EmvAb {
			// Fetches the EMV_AB field anew on each access; GetObject takes the local reference
			// under TransferLocalRef, so nothing is left for the caller to release.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDetectMode> (_members.StaticFields.GetObjectValue ("EMV_AB.Lcom/jalrera/dal/entity/EDetectMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']/field[@name='ISO14443_AB']"
		[Register ("ISO14443_AB")]
		public static global::Com.Jalrera.Dal.Entity.EDetectMode Iso14443Ab {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDetectMode> (_members.StaticFields.GetObjectValue ("ISO14443_AB.Lcom/jalrera/dal/entity/EDetectMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']/field[@name='ONLY_A']"
		[Register ("ONLY_A")]
		public static global::Com.Jalrera.Dal.Entity.EDetectMode OnlyA {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDetectMode> (_members.StaticFields.GetObjectValue ("ONLY_A.Lcom/jalrera/dal/entity/EDetectMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']/field[@name='ONLY_B']"
		[Register ("ONLY_B")]
		public static global::Com.Jalrera.Dal.Entity.EDetectMode OnlyB {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDetectMode> (_members.StaticFields.GetObjectValue ("ONLY_B.Lcom/jalrera/dal/entity/EDetectMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']/field[@name='ONLY_M']"
		[Register ("ONLY_M")]
		public static global::Com.Jalrera.Dal.Entity.EDetectMode OnlyM {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDetectMode> (_members.StaticFields.GetObjectValue ("ONLY_M.Lcom/jalrera/dal/entity/EDetectMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This returns the JNI class handle for com/jalrera/dal/entity/EDetectMode and hides the
		/// inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class EDetectMode's member table so inherited calls resolve against this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from _members, so the base sees a matching Java class and
		/// managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps references JNI returns, such as the static constants; transfer says whether the
		/// base takes the reference over.
		/// </summary>
		internal EDetectMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']/method[@name='getDetectMode' and count(parameter)=0]"
		public unsafe sbyte DetectMode {
			// Ties the getter to Java getDetectMode, signature ()B, which takes nothing and
			// returns a Java byte.
			[Register ("getDetectMode", "()B", "GetGetDetectModeHandler")]
			get {
				const string __id = "getDetectMode.()B";
				try {
					// Dispatched virtually on the Java instance; a Java byte of 0x81 arrives as
					// -127 because sbyte keeps the sign.
					sbyte __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDetectMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDetectMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDetectMode ValueOf (string p0)
		{
			// The Java string for p0 is deleted in finally whether or not valueOf succeeds; the
			// name must be the Java constant name, "ISO14443_AB" rather than "Iso14443Ab", or Java
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDetectMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDetectMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Copies Java's values() into a new managed EDetectMode array each call, releasing the
		/// Java array reference via TransferLocalRef.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EDetectMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDetectMode[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EDetectMode;", null);
				return (global::Com.Jalrera.Dal.Entity.EDetectMode[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EDetectMode));
			} finally {
			}
		}

		/// <summary>
		/// Created once on first use of EDetectMode and used for its class handle, threshold values
		/// and Java member lookups.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDetectMode", typeof (EDetectMode));

	}
}
