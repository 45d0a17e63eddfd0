/*
 * Wraps a Java enum class whose constants each carry a signed byte read through PiccRemoveMode.
 * Constants are obtained only from Java, through the named static properties, ValueOf by name or
 * Values for all of them, each resolved through the shared _members table and wrapped via
 * GetObject or GetArray with TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccRemoveMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPiccRemoveMode", DoNotGenerateAcw=true)]
	public sealed class EPiccRemoveMode : global::Java.Lang.Enum {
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
		/// The class path here must match the Java class exactly; every method and field id below
		/// is resolved against it when first used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPiccRemoveMode", typeof (EPiccRemoveMode));

		/// <summary>
		/// Internal wrapper constructor for an existing Java reference; transfer decides ownership,
		/// and outside code can't create new constants with it.
		/// </summary>
		internal EPiccRemoveMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java bytes are signed, so 0x80 and up read here as negative: 0x90 arrives as -112, and
		/// casting to byte gives back 144.
		/// </summary>
		public unsafe sbyte PiccRemoveMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccRemoveMode']/method[@name='getPiccRemoveMode' and count(parameter)=0]"
			[Register ("getPiccRemoveMode", "()B", "GetGetPiccRemoveModeHandler")]
			get {
				const string __id = "getPiccRemoveMode.()B";
				try {
					// Calls getPiccRemoveMode on the wrapped Java object, using the "()B"
					// signature for a no-argument byte result.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccRemoveMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPiccRemoveMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPiccRemoveMode? ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPiccRemoveMode;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the exact name such as "HALT"; an unknown name throws
				// IllegalArgumentException and a null one NullPointerException, surfacing as Java
				// exceptions.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccRemoveMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string built from the name on every path, including when
				// valueOf throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccRemoveMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPiccRemoveMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPiccRemoveMode[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EPiccRemoveMode;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The managed array is a copy in Java declaration order, and the Java array
				// reference is released after conversion.
				return (global::Com.Jalrera.Dal.Entity.EPiccRemoveMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPiccRemoveMode));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccRemoveMode']/field[@name='EMV']"
		[Register ("EMV")]
		public static global::Com.Jalrera.Dal.Entity.EPiccRemoveMode Emv {
			get {
				const string __id = "EMV.Lcom/jalrera/dal/entity/EPiccRemoveMode;";
				// Each read fetches the static field over JNI with nothing cached, and the wrapper
				// takes over the returned local reference.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccRemoveMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccRemoveMode']/field[@name='HALT']"
		[Register ("HALT")]
		public static global::Com.Jalrera.Dal.Entity.EPiccRemoveMode Halt {
			get {
				const string __id = "HALT.Lcom/jalrera/dal/entity/EPiccRemoveMode;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccRemoveMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccRemoveMode']/field[@name='REMOVE']"
		[Register ("REMOVE")]
		public static global::Com.Jalrera.Dal.Entity.EPiccRemoveMode Remove {
			get {
				const string __id = "REMOVE.Lcom/jalrera/dal/entity/EPiccRemoveMode;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Remove reads the Java field "REMOVE"; the id must pair that exact name with the
				// enum's type descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccRemoveMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
