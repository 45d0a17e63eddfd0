/*
 * Exposes a Java enum class to C# through a sealed Java.Lang.Enum subclass. A static member table,
 * _members, links the type to the Java class by its JNI name. The static properties, the
 * DUKPTPinMode getter, ValueOf and Values resolve their Java field or method through it by a
 * name-plus-signature string. No values are cached on the managed side, so each constant read and
 * each method call crosses into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EDUKPTPinMode", DoNotGenerateAcw=true)]
	public sealed class EDUKPTPinMode : global::Java.Lang.Enum {


		/// <summary>
		/// The string is the Java class's JNI name with slashes. It must match that class exactly
		/// for any field or method lookup through the table to succeed.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EDUKPTPinMode", typeof (EDUKPTPinMode));

		/// <summary>
		/// JNI class handle taken from _members. It belongs to that table, so callers must not free
		/// it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides come from _members, so the class and type they report match
		/// class_ref and this C# type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='HKEPS']"
		[Register ("HKEPS")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode Hkeps {
			get {
				// Each read calls JNI to fetch HKEPS afresh and hands the local reference to
				// GetObject, which wraps it and releases it. Hold the result in a variable if it
				// is needed repeatedly in a loop.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("HKEPS.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='HKEPS_INC']"
		[Register ("HKEPS_INC")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode HkepsInc {
			get {
				// The C# name drops the underscore, so HKEPS_INC becomes HkepsInc, but the lookup
				// string must keep the Java spelling.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("HKEPS_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='ISO9564_0']"
		[Register ("ISO9564_0")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode Iso95640 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("ISO9564_0.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='ISO9564_0_INC']"
		[Register ("ISO9564_0_INC")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode Iso95640Inc {
			get {
				// Java name ISO9564_0_INC, read the same way. Only the part before the dot differs
				// between these getters.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("ISO9564_0_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='ISO9564_1']"
		[Register ("ISO9564_1")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode Iso95641 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("ISO9564_1.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='ISO9564_1_INC']"
		[Register ("ISO9564_1_INC")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode Iso95641Inc {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("ISO9564_1_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='ISO9564_2']"
		[Register ("ISO9564_2")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode Iso95642 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("ISO9564_2.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/field[@name='ISO9564_2_INC']"
		[Register ("ISO9564_2_INC")]
		public static global::Com.Jalrera.Dal.Entity.EDUKPTPinMode Iso95642Inc {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (_members.StaticFields.GetObjectValue ("ISO9564_2_INC.Lcom/jalrera/dal/entity/EDUKPTPinMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		/// <summary>
		/// Lets the runtime wrap a Java reference it already holds. transfer decides whether the
		/// wrapper adopts that reference or copies it.
		/// </summary>
		internal EDUKPTPinMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EDUKPTPinMode']/method[@name='getDUKPTPinMode' and count(parameter)=0]"
		public unsafe sbyte DUKPTPinMode {
			// ()B: the Java getter takes nothing and returns a signed Java byte.
			[Register ("getDUKPTPinMode", "()B", "GetGetDUKPTPinModeHandler")]
			get {
				const string __id = "getDUKPTPinMode.()B";
				try {
					// Invoked on this Java object, so the answer comes from the constant it wraps.
					// The sbyte covers -128 to 127, and (byte)(sbyte)-1 gives 255 if an unsigned
					// value is needed.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Looks a constant up by its Java name. "ISO9564_1" yields Iso95641, while the C# spelling
		/// "Iso95641" makes Java throw IllegalArgumentException, which reaches the caller as a
		/// managed exception.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTPinMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDUKPTPinMode ValueOf (string p0)
		{
			// JNI local reference to a Java String copy of p0, freed in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java string handle becomes valueOf's only argument.
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EDUKPTPinMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed even when valueOf throws, so failed lookups leak no local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/jalrera/dal/entity/EDUKPTPinMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EDUKPTPinMode[] Values ()
		{
			try {
				// Java's values() returns a new array in declaration order. GetArray converts it
				// to a managed array and releases the local reference, so the result can be
				// changed freely.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EDUKPTPinMode;", null);
				return (global::Com.Jalrera.Dal.Entity.EDUKPTPinMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EDUKPTPinMode));
			} finally {
			}
		}

	}
}
