/*
 * Wraps a Java enum class that has only its constants and no accessor of its own. Constants come
 * from Java through the two named static properties, through ValueOf by exact name or through
 * Values, each resolved via the shared _members table and wrapped with GetObject or GetArray.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPiccType", DoNotGenerateAcw=true)]
	public sealed class EPiccType : global::Java.Lang.Enum {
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
		/// The Java class path must match exactly, since each method and field id below is looked
		/// up against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPiccType", typeof (EPiccType));

		/// <summary>
		/// Wraps a fetched Java reference with ownership set by transfer; being internal, it keeps
		/// outside code from making new instances.
		/// </summary>
		internal EPiccType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPiccType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPiccType? ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPiccType;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf needs the exact constant name such as "EXTERNAL"; an unknown name
				// throws IllegalArgumentException and a null one NullPointerException.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string built from the name on every path, including a thrown
				// exception.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPiccType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPiccType[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EPiccType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into managed wrappers in declaration order, then
				// releases the Java array reference.
				return (global::Com.Jalrera.Dal.Entity.EPiccType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPiccType));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccType']/field[@name='EXTERNAL']"
		[Register ("EXTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EPiccType External {
			get {
				const string __id = "EXTERNAL.Lcom/jalrera/dal/entity/EPiccType;";
				// Each read is a fresh JNI static-field fetch with nothing cached here, so a loop
				// can keep the value in a local.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPiccType']/field[@name='INTERNAL']"
		[Register ("INTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EPiccType Internal {
			get {
				const string __id = "INTERNAL.Lcom/jalrera/dal/entity/EPiccType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
