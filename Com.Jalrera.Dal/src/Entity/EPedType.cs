/*
 * Wraps a Java enum class that exposes no extra accessor of its own, only its constants. Managed
 * code gets a constant through a named static property, through ValueOf by its exact Java name, or
 * through Values for the whole set; every path resolves through the shared _members table and
 * wraps the returned reference with GetObject or GetArray.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedType']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EPedType", DoNotGenerateAcw=true)]
	public sealed class EPedType : global::Java.Lang.Enum {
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
		/// Type-initialization member table tied to the Java class path; that string must match
		/// exactly, because each id below is looked up against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EPedType", typeof (EPedType));

		/// <summary>
		/// Used when a fetched Java reference is wrapped; internal access keeps outside code from
		/// creating instances, so every instance comes from Java.
		/// </summary>
		internal EPedType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedType? ValueOf (string? p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/EPedType;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf needs the exact constant name such as "INTERNAL"; an unknown name
				// throws IllegalArgumentException and a null name NullPointerException, both
				// reaching managed code as Java exceptions.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java copy of the name on every path, including a thrown exception.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/entity/EPedType;", "")]
		public static unsafe global::Com.Jalrera.Dal.Entity.EPedType[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/entity/EPedType;";
			try {
				// With no accessor of its own, the set from values() together with the inherited
				// enum name or ordinal is how constants are told apart.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into managed wrappers in declaration order and
				// releases the Java reference afterwards.
				return (global::Com.Jalrera.Dal.Entity.EPedType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.EPedType));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedType']/field[@name='EXTERNAL_TYPEA']"
		[Register ("EXTERNAL_TYPEA")]
		public static global::Com.Jalrera.Dal.Entity.EPedType ExternalTypea {
			get {
				const string __id = "EXTERNAL_TYPEA.Lcom/jalrera/dal/entity/EPedType;";
				// Each read performs a JNI static-field fetch; nothing is cached here, so a loop
				// can hold the value in a local.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedType']/field[@name='EXTERNAL_TYPEB']"
		[Register ("EXTERNAL_TYPEB")]
		public static global::Com.Jalrera.Dal.Entity.EPedType ExternalTypeb {
			get {
				const string __id = "EXTERNAL_TYPEB.Lcom/jalrera/dal/entity/EPedType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedType']/field[@name='EXTERNAL_TYPEC']"
		[Register ("EXTERNAL_TYPEC")]
		public static global::Com.Jalrera.Dal.Entity.EPedType ExternalTypec {
			get {
				const string __id = "EXTERNAL_TYPEC.Lcom/jalrera/dal/entity/EPedType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// ExternalTypec reads the Java field "EXTERNAL_TYPEC"; the property name is only
				// the recased Java name.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='EPedType']/field[@name='INTERNAL']"
		[Register ("INTERNAL")]
		public static global::Com.Jalrera.Dal.Entity.EPedType Internal {
			get {
				const string __id = "INTERNAL.Lcom/jalrera/dal/entity/EPedType;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Same fetch-and-wrap path as the external constants; the ! only silences the
				// nullable warning and does not test the value.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
