/*
 * Presents a Java enum class to C# as a sealed subclass of Java.Lang.Enum whose constants are read
 * as static properties. Shared static state is limited to _members, the table that maps this type
 * to the Java class and resolves members from strings combining a name with a JNI signature. The
 * Font properties read Java static fields, and FontTypeAscii calls a Java getter returning a byte.
 * ValueOf and Values forward to the Java class's static enum methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EFontTypeAscii", DoNotGenerateAcw=true)]
	public sealed class EFontTypeAscii : global::Java.Lang.Enum {


		/// <summary>
		/// Table shared by the members below, keyed by the Java class's slash-separated JNI name.
		/// That name must match the Java class or lookups through the table fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EFontTypeAscii", typeof (EFontTypeAscii));

		/// <summary>
		/// JNI handle of the Java class, owned by the table, not by callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the same table the static members use, so instance calls made through the base
		/// type resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is this class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_16_16']"
		[Register ("FONT_16_16")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font1616 {
			// Getting a constant crosses JNI every time. The key FONT_16_16.L…; names both the
			// field and its type, and because it is a plain string, a wrong key is not detected
			// until the property is read.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_16_16.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_16_24']"
		[Register ("FONT_16_24")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font1624 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_16_24.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_16_32']"
		[Register ("FONT_16_32")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font1632 {
			get {
				// The returned local reference is adopted by GetObject, so nothing is left to
				// delete here.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_16_32.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_16_48']"
		[Register ("FONT_16_48")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font1648 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_16_48.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_32_24']"
		[Register ("FONT_32_24")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font3224 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_32_24.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_32_48']"
		[Register ("FONT_32_48")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font3248 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_32_48.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_8_16']"
		[Register ("FONT_8_16")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font816 {
			get {
				// FONT_8_16 becomes Font816 in C#. The underscores vanish, so the boundary between
				// the two numbers is lost in the property name but kept in the Java name.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_8_16.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/field[@name='FONT_8_32']"
		[Register ("FONT_8_32")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeAscii Font832 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (_members.StaticFields.GetObjectValue ("FONT_8_32.Lcom/jalrera/dal/entity/EFontTypeAscii;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object it already references. transfer states whether
		/// that reference is adopted or duplicated.
		/// </summary>
		internal EFontTypeAscii (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeAscii']/method[@name='getFontTypeAscii' and count(parameter)=0]"
		public unsafe sbyte FontTypeAscii {
			// ()B marks a Java method with no parameters returning a byte.
			[Register ("getFontTypeAscii", "()B", "GetGetFontTypeAsciiHandler")]
			get {
				const string __id = "getFontTypeAscii.()B";
				try {
					// The byte is signed on the Java side, so values above 127 arrive negative.
					// For example, 200 comes back as -56, and (byte) restores 200.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Accepts the Java constant name. ValueOf("FONT_8_32") returns Font832, whereas "Font832"
		/// is not a Java name and valueOf throws IllegalArgumentException.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeAscii;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EFontTypeAscii ValueOf (string p0)
		{
			// Local reference to a Java copy of p0; it must be released whatever happens next.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The stack-allocated slot holds the string handle as the single JNI argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeAscii;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Executes on success and on exception alike, keeping the JNI local reference
				// table from growing.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Values follows the Java declaration order, which need not match the order the properties
		/// appear in this class.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EFontTypeAscii;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EFontTypeAscii[] Values ()
		{
			try {
				// A fresh Java array is converted into a new managed array, and its local
				// reference is released, so callers may modify the result.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EFontTypeAscii;", null);
				return (global::Com.Jalrera.Dal.Entity.EFontTypeAscii[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EFontTypeAscii));
			} finally {
			}
		}

	}
}
