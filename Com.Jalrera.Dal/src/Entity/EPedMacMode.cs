/*
 * Wraps a Java enum class whose constants each carry a signed byte read through PedMacMode.
 * Constants come only from Java, through the named static properties, ValueOf by name or Values
 * for the full set, each resolved through the shared _members table and wrapped by GetObject or
 * GetArray with TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedMacMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedMacMode", DoNotGenerateAcw=true)]
	public sealed class EPedMacMode : global::Java.Lang.Enum {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The Java class path string must match exactly; every method and field id in this class
		/// is resolved against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedMacMode", typeof (EPedMacMode));

		/// <summary>
		/// Internal, so only this assembly and the runtime wrap Java references as instances;
		/// transfer sets who owns the reference.
		/// </summary>
		internal EPedMacMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java bytes are signed, so a value of 0x80 or above shows here as negative: 0xFF reads as
		/// -1 and casting to byte gives back 255.
		/// </summary>
		public unsafe sbyte PedMacMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedMacMode']/method[@name='getPedMacMode' and count(parameter)=0]"
			[Register ("getPedMacMode", "()B", "GetGetPedMacModeHandler")]
			get {
				const string __id = "getPedMacMode.()B";
				try {
					// Calls getPedMacMode on the wrapped Java object, with the "()B" signature
					// naming a no-argument byte result.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedMacMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedMacMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedMacMode? ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedMacMode;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// An unknown or wrongly cased name makes Java's valueOf throw
				// IllegalArgumentException, and a null name NullPointerException, surfacing as
				// Java exceptions.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string created from the name on every path, including when
				// valueOf throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedMacMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPedMacMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedMacMode[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EPedMacMode;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The result is a managed copy in Java declaration order; the Java array reference
				// is released after copying.
				return (global::Com.Jalrera.Dal.Entity.EPedMacMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedMacMode));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedMacMode']/field[@name='MODE_00']"
		[Register ("MODE_00")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode00 {
			get {
				const string __id = "MODE_00.Lcom/jalrera/dal/entity/EPedMacMode;";
				// Each read crosses JNI for the static field, with no caching in this class.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedMacMode']/field[@name='MODE_01']"
		[Register ("MODE_01")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode01 {
			get {
				const string __id = "MODE_01.Lcom/jalrera/dal/entity/EPedMacMode;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedMacMode']/field[@name='MODE_02']"
		[Register ("MODE_02")]
		public static global::Com.Jalrera.Dal.Entity.EPedMacMode Mode02 {
			get {
				const string __id = "MODE_02.Lcom/jalrera/dal/entity/EPedMacMode;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Mode02 reads the Java field "MODE_02"; the id must carry the exact Java name and
				// the enum's type descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
