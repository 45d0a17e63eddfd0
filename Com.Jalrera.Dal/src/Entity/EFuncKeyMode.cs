/*
 * Wraps a Java enum class as a sealed Java.Lang.Enum subclass for C#. Through the shared _members
 * table, the ClearAll and ClearLast properties fetch Java static fields, FuncKeyMode calls a Java
 * byte getter, and ValueOf and Values use the Java class's static enum methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFuncKeyMode']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EFuncKeyMode", DoNotGenerateAcw=true)]
	public sealed class EFuncKeyMode : global::Java.Lang.Enum {


		/// <summary>
		/// Keyed by the Java class's JNI name, which must match exactly for field and method
		/// lookups to succeed.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EFuncKeyMode", typeof (EFuncKeyMode));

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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFuncKeyMode']/field[@name='CLEAR_ALL']"
		[Register ("CLEAR_ALL")]
		public static global::Com.Jalrera.Dal.Entity.EFuncKeyMode ClearAll {
			get {
				// Re-read through JNI on each access; GetObject adopts and releases the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFuncKeyMode> (_members.StaticFields.GetObjectValue ("CLEAR_ALL.Lcom/jalrera/dal/entity/EFuncKeyMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFuncKeyMode']/field[@name='CLEAR_LAST']"
		[Register ("CLEAR_LAST")]
		public static global::Com.Jalrera.Dal.Entity.EFuncKeyMode ClearLast {
			get {
				// CLEAR_LAST becomes ClearLast, but the lookup key must keep the Java spelling
				// with the underscore.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFuncKeyMode> (_members.StaticFields.GetObjectValue ("CLEAR_LAST.Lcom/jalrera/dal/entity/EFuncKeyMode;").Handle, JniHandleOwnership.TransferLocalRef);			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether it is adopted or copied.
		/// </summary>
		internal EFuncKeyMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EFuncKeyMode']/method[@name='getFuncKeyMode' and count(parameter)=0]"
		public unsafe sbyte FuncKeyMode {
			[Register ("getFuncKeyMode", "()B", "GetGetFuncKeyModeHandler")]
			get {
				const string __id = "getFuncKeyMode.()B";
				try {
					// ()B returns a signed Java byte, so values above 127 show as negative: 255
					// reads as -1, and (byte) gives 255 back.
					var __rm = _members.InstanceMethods.InvokeAbstractSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFuncKeyMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EFuncKeyMode ValueOf (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Needs the Java name, such as "CLEAR_ALL". "ClearAll" makes valueOf throw
				// IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EFuncKeyMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFuncKeyMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string reference on success or failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/jalrera/dal/entity/EFuncKeyMode;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EFuncKeyMode[] Values ()
		{
			try {
				// The fresh Java array, in declaration order, is copied to a managed array and its
				// local reference released.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/EFuncKeyMode;", null);
				return (global::Com.Jalrera.Dal.Entity.EFuncKeyMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EFuncKeyMode));
			} finally {
			}
		}

	}
}
