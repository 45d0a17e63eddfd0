/*
 * Exposes the Java enum class com.jalrera.dal.entity.EPinBlockMode to C# as a sealed wrapper that
 * holds no managed state of its own. The constant properties, PinBlockMode, ValueOf and Values all
 * go through the shared _members table, naming each Java member by a "name.descriptor" string, and
 * wrap whatever handle comes back as a managed peer. The static properties read the Java static
 * fields on every get instead of keeping them in managed fields. Instances reach managed code only
 * through those reads, ValueOf, Values, or the runtime calling the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPinBlockMode", DoNotGenerateAcw=true)]
	public sealed class EPinBlockMode : global::Java.Lang.Enum {

		/// <summary>
		/// Built once per type from the JNI class name and this managed type; every member below
		/// resolves its Java field or method through it, so the slash-separated name must match the
		/// Java package path exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPinBlockMode", typeof (EPinBlockMode));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']/field[@name='HKEPS']"
		[Register ("HKEPS")]
		public static global::Com.Jalrera.Dal.Entity.EPinBlockMode Hkeps {
			get {
				// Reads the Java static field HKEPS; the text after the dot is the JNI descriptor
				// of the field's type, and a wrong name or descriptor fails only when this getter
				// runs. TransferLocalRef lets the wrapper take over and release the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (_members.StaticFields.GetObjectValue ("HKEPS.Lcom/jalrera/dal/entity/EPinBlockMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']/field[@name='ISO9564_0']"
		[Register ("ISO9564_0")]
		public static global::Com.Jalrera.Dal.Entity.EPinBlockMode Iso95640 {
			get {
				// Same field read for ISO9564_0; each access makes a new JNI call.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (_members.StaticFields.GetObjectValue ("ISO9564_0.Lcom/jalrera/dal/entity/EPinBlockMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']/field[@name='ISO9564_1']"
		[Register ("ISO9564_1")]
		public static global::Com.Jalrera.Dal.Entity.EPinBlockMode Iso95641 {
			get {
				// Same field read for ISO9564_1; the Register attribute keeps the Java spelling
				// while the property uses the C# one.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (_members.StaticFields.GetObjectValue ("ISO9564_1.Lcom/jalrera/dal/entity/EPinBlockMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']/field[@name='ISO9564_3']"
		[Register ("ISO9564_3")]
		public static global::Com.Jalrera.Dal.Entity.EPinBlockMode Iso95643 {
			get {
				// Same field read for ISO9564_3; a new constant needs its Java name in both the
				// Register attribute and this lookup string.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (_members.StaticFields.GetObjectValue ("ISO9564_3.Lcom/jalrera/dal/entity/EPinBlockMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// JNI class handle owned by _members; "new" hides the base class_ref so code in
				// this type gets this enum class rather than java.lang.Enum.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing the base class this table makes inherited Java calls resolve against this
			// class.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// The base compares this and ThresholdType with the object's runtime type to choose
			// how to dispatch; because the class is sealed they match every instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime to wrap an existing Java object; transfer says how the wrapper
		/// treats that reference. No public constructor exists because Java enum constants cannot
		/// be created from outside.
		/// </summary>
		internal EPinBlockMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']/method[@name='getPinBlockMode' and count(parameter)=0]"
		public unsafe sbyte PinBlockMode {
			[Register ("getPinBlockMode", "()B", "GetGetPinBlockModeHandler")]
			get {
				// "()B" means no arguments and a Java byte result, which is signed, so the value
				// arrives as sbyte in -128..127: a Java byte 0x90 reads here as -112, and casting
				// to byte gives 144 back.
				const string __id = "getPinBlockMode.()B";
				try {
					// Dispatches through the Java object's own class with no arguments to pass.
					sbyte __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPinBlockMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPinBlockMode ValueOf (string p0)
		{
			// Java string local reference made from p0; it has to stay alive through the call
			// below and is deleted in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot, matching the single String parameter in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Enum valueOf matches the exact constant name: "ISO9564_1" returns the Iso95641
				// constant, while "Iso95641" makes the Java side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPinBlockMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after success or a thrown Java exception, so the string reference never
				// stays in the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPinBlockMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPinBlockMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPinBlockMode[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EPinBlockMode;", null);
				// values() returns the constants in Java declaration order; GetArray turns the
				// Java array into a managed EPinBlockMode[] and takes over its local reference.
				return (global::Com.Jalrera.Dal.Entity.EPinBlockMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPinBlockMode));
			} finally {
			}
		}

	}
}
