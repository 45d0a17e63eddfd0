/*
 * Makes a Java enum class usable from C# as a sealed Java.Lang.Enum subclass. The static _members
 * table binds the type to the Java class and resolves Java fields and methods by
 * name-and-signature strings for the Font properties, the FontTypeExtCode getter, ValueOf and
 * Values. Each constant property performs a JNI field read and wraps the result. The byte getter
 * calls into the Java object, and the two static methods use the Java class's own enum lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EFontTypeExtCode", DoNotGenerateAcw=true)]
	public sealed class EFontTypeExtCode : global::Java.Lang.Enum {


		/// <summary>
		/// Created once and used by the members below. The slash-separated class name must match
		/// the Java class exactly, or field and method resolution through the table fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EFontTypeExtCode", typeof (EFontTypeExtCode));

		/// <summary>
		/// Class handle held by the peer type in _members; callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base object this class's table, so calls routed through the base type reach
		/// this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides read _members, so they stay consistent with class_ref and with
		/// this C# type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_16_16']"
		[Register ("FONT_16_16")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font1616 {
			get {
				// Every access re-reads the Java static field FONT_16_16 through JNI. The text
				// after the dot is the field's JNI type descriptor, and it must match the field's
				// declared type.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_16_16.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_16_32']"
		[Register ("FONT_16_32")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font1632 {
			get {
				// GetObject takes ownership of the local reference because of TransferLocalRef and
				// releases it after wrapping.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_16_32.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_24_24']"
		[Register ("FONT_24_24")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font2424 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_24_24.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_24_48']"
		[Register ("FONT_24_48")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font2448 {
			get {
				// FONT_24_48 maps to Font2448. The C# name loses the underscores, so only the Java
				// spelling in the key tells the two numbers apart.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_24_48.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_32_16']"
		[Register ("FONT_32_16")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font3216 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_32_16.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_32_32']"
		[Register ("FONT_32_32")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font3232 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_32_32.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_48_24']"
		[Register ("FONT_48_24")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font4824 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_48_24.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/field[@name='FONT_48_48']"
		[Register ("FONT_48_48")]
		public static global::Com.Jalrera.Dal.Entity.EFontTypeExtCode Font4848 {
			get {
				// Same lookup pattern as the other constants. Only the field name before the dot
				// changes.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (_members.StaticFields.GetObjectValue ("FONT_48_48.Lcom/jalrera/dal/entity/EFontTypeExtCode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		/// <summary>
		/// Called by the runtime to wrap an existing Java reference. transfer tells it whether to
		/// take the reference over or make its own copy.
		/// </summary>
		internal EFontTypeExtCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFontTypeExtCode']/method[@name='getFontTypeExtCode' and count(parameter)=0]"
		public unsafe sbyte FontTypeExtCode {
			// ()B: no parameters, and a signed byte is returned.
			[Register ("getFontTypeExtCode", "()B", "GetGetFontTypeExtCodeHandler")]
			get {
				const string __id = "getFontTypeExtCode.()B";
				try {
					// Dispatches on the wrapped Java object. Java bytes are signed, so a value of
					// 0xF0 comes back as -16, and casting to byte turns it into 240.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Takes the constant's Java name. ValueOf("FONT_48_24") returns Font4824, while the C#
		/// spelling "Font4824" makes Java throw IllegalArgumentException.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeExtCode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EFontTypeExtCode ValueOf (string p0)
		{
			// p0 is copied into a Java String held by a local reference, which the finally block
			// releases.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The string handle is placed in the one stack slot that valueOf receives as its
				// argument.
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFontTypeExtCode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the string reference even if valueOf throws, so repeated failures do
				// not exhaust local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns the constants in Java declaration order, not in the order the properties are
		/// listed here.
		/// </summary>
		[Register ("values", "()[Lcom/jalrera/dal/entity/EFontTypeExtCode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EFontTypeExtCode[] Values ()
		{
			try {
				// values() yields a new Java array. GetArray copies it into managed wrappers and
				// frees the local reference, so the returned array is the caller's to change.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EFontTypeExtCode;", null);
				return (global::Com.Jalrera.Dal.Entity.EFontTypeExtCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EFontTypeExtCode));
			} finally {
			}
		}

	}
}
