/*
 * Wraps a Java polling-result object so managed code can read and write its operation type, reader
 * type, three track strings and a serial-info byte array, and nests a wrapper for the Java enum of
 * operation types. Each property and method forwards to the Java object through the shared
 * _members table, looking members up by a name-plus-signature string and converting strings, enum
 * references and byte arrays at the boundary. The n_ callbacks and their cached delegates carry
 * calls the other way: when a managed subclass overrides a member, Java calls arrive there and are
 * routed to the managed override. Instances come either from an existing Java handle or from the
 * parameterless constructor, which builds the Java object first.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/PollingResult", DoNotGenerateAcw=true)]
	public partial class PollingResult : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']"
		[global::Android.Runtime.Register ("com/jalrera/dal/entity/PollingResult$EOperationType", DoNotGenerateAcw=true)]
		public sealed partial class EOperationType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='CANCEL']"
			[Register ("CANCEL")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Cancel {
				get {
					// Reads the Java static field by name and type signature on every access
					// rather than caching it, and hands the returned local reference to GetObject
					// with TransferLocalRef so the wrapper takes it over and nothing here has to
					// release it.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("CANCEL.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Default {
				get {
					// Same lookup as Cancel for the DEFAULT constant; the text before the dot must
					// match the Java constant exactly, since a wrong name only fails at run time,
					// not at build time.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='OK']"
			[Register ("OK")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Ok {
				get {
					// Same lookup for the OK constant.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("OK.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='PAUSE']"
			[Register ("PAUSE")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Pause {
				get {
					// Same lookup for the PAUSE constant.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("PAUSE.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='TIMEOUT']"
			[Register ("TIMEOUT")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Timeout {
				get {
					// Same lookup for the TIMEOUT constant.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// JNI handle of the Java enum class that _members resolved from its binary name, the
			/// one ending in $EOperationType; ThresholdClass returns it.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the nested type's own member table, so lookups made through an instance
			/// resolve against the enum class rather than the outer class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType let the invocation machinery compare a wrapper's
			/// real type with the bound type when it chooses how to dispatch a call.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java constant is wrapped; transfer says whether the new
			/// wrapper takes ownership of that reference or leaves it with the caller.
			/// </summary>
			internal EOperationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/PollingResult$EOperationType;", "")]
			public static unsafe global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType ValueOf (string p0)
			{
				// Makes a Java string local reference from the managed name; the finally block
				// deletes it whether valueOf returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java's valueOf matches the name exactly and case-sensitively, so "OK"
					// returns the OK constant while "Ok" matches nothing and the Java side throws.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/PollingResult$EOperationType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/jalrera/dal/entity/PollingResult$EOperationType;", "")]
			public static unsafe global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType[] Values ()
			{
				// Each call goes to Java and copies the result into a new managed array of
				// wrappers, so changing the returned array does not affect a later call.
				const string __id = "values.()[Lcom/jalrera/dal/entity/PollingResult$EOperationType;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType));
				} finally {
				}
			}

			/// <summary>
			/// Static member table for the nested enum, keyed by its binary class name; every field
			/// and method string in this type is resolved against it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PollingResult$EOperationType", typeof (EOperationType));

		}

		/// <summary>
		/// Handle of the Java class com/jalrera/dal/entity/PollingResult as resolved by the outer
		/// _members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the invocation machinery whether the instance is
		/// exactly this type or a managed subclass, which decides how the virtual calls below are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned to managed code;
		/// transfer says whether the wrapper owns the reference it receives.
		/// </summary>
		protected PollingResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance and by the static callbacks; each __id string below must match
		/// a method on this Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PollingResult", typeof (PollingResult));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/constructor[@name='PollingResult' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PollingResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero for ordinary managed construction; it is already
			// set when Java built the object first and is now creating its managed peer, and
			// building a second Java object would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than a fixed type lets a managed subclass be backed by
				// its own Java class instead of a bare PollingResult.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached between the start and finish steps, and both steps must
				// use the same "()V" signature in this order for construction to complete on one
				// object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0649, 0169
		/// <summary>
		/// Cached delegate for the Java-to-managed getter; it stays null until the connector method
		/// named in the Register attribute asks for it.
		/// </summary>
		static Delegate cb_getOperationType;
#pragma warning restore 0649, 0169

		/// <summary>
		/// Entry point for Java calls to getOperationType on a managed subclass; it finds the
		/// existing managed peer without taking ownership of the caller's reference, then reads the
		/// possibly overridden property.
		/// </summary>
		static IntPtr n_GetOperationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference because the Java caller owns whatever this native
			// method returns.
			return JNIEnv.ToLocalJniHandle (__this.OperationType);
		}

		static Delegate GetGetOperationTypeHandler ()
		{
			// Created on first request and reused afterwards, so the delegate is built once per
			// process rather than once per call.
			if (cb_getOperationType == null)
				cb_getOperationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOperationType);
			return cb_getOperationType;
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_;
#pragma warning restore 0649, 0169

		static void n_SetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operationType)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum argument is wrapped with DoNotTransfer because the reference belongs to the
			// Java caller's frame and must not be released here.
			global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType operationType = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (native_operationType, JniHandleOwnership.DoNotTransfer);
			__this.OperationType = operationType;
		}

		static Delegate GetSetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_Handler ()
		{
			if (cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_ == null)
				cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_);
			return cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_;
		}

		/// <summary>
		/// Virtual so a subclass can override it; the Register attributes on the accessors name the
		/// connector methods that route Java calls into such an override.
		/// </summary>
		public unsafe virtual global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType OperationType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getOperationType' and count(parameter)=0]"
			[Register ("getOperationType", "()Lcom/jalrera/dal/entity/PollingResult$EOperationType;", "GetGetOperationTypeHandler")]
			get {
				const string __id = "getOperationType.()Lcom/jalrera/dal/entity/PollingResult$EOperationType;";
				try {
					// Calls the Java getter on this instance and converts the local reference it
					// returns into the managed enum wrapper, which takes ownership of it.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setOperationType' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.PollingResult.EOperationType']]"
			[Register ("setOperationType", "(Lcom/jalrera/dal/entity/PollingResult$EOperationType;)V", "GetSetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_Handler")]
			set {
				const string __id = "setOperationType.(Lcom/jalrera/dal/entity/PollingResult$EOperationType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed to Java as a null reference; otherwise the wrapper's
					// existing handle is passed directly, so no new reference is made and none has
					// to be deleted.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_getReaderType;
#pragma warning restore 0649, 0169

		/// <summary>
		/// Java-to-managed path for getReaderType, built the same way as n_GetOperationType.
		/// </summary>
		static IntPtr n_GetReaderType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReaderType);
		}

		static Delegate GetGetReaderTypeHandler ()
		{
			if (cb_getReaderType == null)
				cb_getReaderType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReaderType);
			return cb_getReaderType;
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_;
#pragma warning restore 0649, 0169

		static void n_SetReaderType_Lcom_jalrera_dal_entity_EReaderType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_readerType)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrows the caller's reference with DoNotTransfer, as the operation-type setter
			// does.
			global::Com.Jalrera.Dal.Entity.EReaderType readerType = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (native_readerType, JniHandleOwnership.DoNotTransfer);
			__this.ReaderType = readerType;
		}

		static Delegate GetSetReaderType_Lcom_jalrera_dal_entity_EReaderType_Handler ()
		{
			if (cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_ == null)
				cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReaderType_Lcom_jalrera_dal_entity_EReaderType_);
			return cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_;
		}

		/// <summary>
		/// Same forwarding pattern as OperationType, with the getReaderType and setReaderType
		/// signatures.
		/// </summary>
		public unsafe virtual global::Com.Jalrera.Dal.Entity.EReaderType ReaderType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getReaderType' and count(parameter)=0]"
			[Register ("getReaderType", "()Lcom/jalrera/dal/entity/EReaderType;", "GetGetReaderTypeHandler")]
			get {
				const string __id = "getReaderType.()Lcom/jalrera/dal/entity/EReaderType;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setReaderType' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EReaderType']]"
			[Register ("setReaderType", "(Lcom/jalrera/dal/entity/EReaderType;)V", "GetSetReaderType_Lcom_jalrera_dal_entity_EReaderType_Handler")]
			set {
				const string __id = "setReaderType.(Lcom/jalrera/dal/entity/EReaderType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a Java null; a non-null value passes its existing handle
					// without making a new reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_getTrack1;
#pragma warning restore 0649, 0169

		/// <summary>
		/// Reads the managed Track1, which may be overridden, and returns a new Java string
		/// reference owned by the Java caller.
		/// </summary>
		static IntPtr n_GetTrack1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Track1);
		}

		static Delegate GetGetTrack1Handler ()
		{
			if (cb_getTrack1 == null)
				cb_getTrack1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack1);
			return cb_getTrack1;
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setTrack1_Ljava_lang_String_;
#pragma warning restore 0649, 0169

		static void n_SetTrack1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track1)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string and leaves the caller's reference in
			// place.
			string track1 = JNIEnv.GetString (native_track1, JniHandleOwnership.DoNotTransfer);
			__this.Track1 = track1;
		}

		static Delegate GetSetTrack1_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack1_Ljava_lang_String_ == null)
				cb_setTrack1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack1_Ljava_lang_String_);
			return cb_setTrack1_Ljava_lang_String_;
		}

		public unsafe virtual string Track1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getTrack1' and count(parameter)=0]"
			[Register ("getTrack1", "()Ljava/lang/String;", "GetGetTrack1Handler")]
			get {
				const string __id = "getTrack1.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString both convert the returned string and
					// release its local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setTrack1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack1", "(Ljava/lang/String;)V", "GetSetTrack1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTrack1.(Ljava/lang/String;)V";
				// Makes a Java string from the managed value; the finally block deletes it after
				// the call returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_getTrack2;
#pragma warning restore 0649, 0169

		static IntPtr n_GetTrack2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_GetTrack1, applied to Track2.
			return JNIEnv.NewString (__this.Track2);
		}

		static Delegate GetGetTrack2Handler ()
		{
			if (cb_getTrack2 == null)
				cb_getTrack2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack2);
			return cb_getTrack2;
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setTrack2_Ljava_lang_String_;
#pragma warning restore 0649, 0169

		static void n_SetTrack2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track2)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrows the caller's string reference, as the Track1 callback does.
			string track2 = JNIEnv.GetString (native_track2, JniHandleOwnership.DoNotTransfer);
			__this.Track2 = track2;
		}

		static Delegate GetSetTrack2_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack2_Ljava_lang_String_ == null)
				cb_setTrack2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack2_Ljava_lang_String_);
			return cb_setTrack2_Ljava_lang_String_;
		}

		public unsafe virtual string Track2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getTrack2' and count(parameter)=0]"
			[Register ("getTrack2", "()Ljava/lang/String;", "GetGetTrack2Handler")]
			get {
				const string __id = "getTrack2.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts and releases the returned local reference in one step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setTrack2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack2", "(Ljava/lang/String;)V", "GetSetTrack2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTrack2.(Ljava/lang/String;)V";
				// The temporary Java string lives only for this call and is deleted in the finally
				// block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_getTrack3;
#pragma warning restore 0649, 0169

		static IntPtr n_GetTrack3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_GetTrack1, applied to Track3.
			return JNIEnv.NewString (__this.Track3);
		}

		static Delegate GetGetTrack3Handler ()
		{
			if (cb_getTrack3 == null)
				cb_getTrack3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack3);
			return cb_getTrack3;
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setTrack3_Ljava_lang_String_;
#pragma warning restore 0649, 0169

		static void n_SetTrack3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track3)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java string into a managed one without taking ownership of it.
			string track3 = JNIEnv.GetString (native_track3, JniHandleOwnership.DoNotTransfer);
			__this.Track3 = track3;
		}

		static Delegate GetSetTrack3_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack3_Ljava_lang_String_ == null)
				cb_setTrack3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack3_Ljava_lang_String_);
			return cb_setTrack3_Ljava_lang_String_;
		}

		public unsafe virtual string Track3 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getTrack3' and count(parameter)=0]"
			[Register ("getTrack3", "()Ljava/lang/String;", "GetGetTrack3Handler")]
			get {
				const string __id = "getTrack3.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setTrack3' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack3", "(Ljava/lang/String;)V", "GetSetTrack3_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTrack3.(Ljava/lang/String;)V";
				// Same create, call and delete sequence as the Track1 setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_getSerialInfo;
#pragma warning restore 0649, 0169

		static IntPtr n_GetSerialInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed array returned by GetSerialInfo, possibly an override, into a new
			// Java byte array handed back to the caller.
			return JNIEnv.NewArray (__this.GetSerialInfo ());
		}

		static Delegate GetGetSerialInfoHandler ()
		{
			if (cb_getSerialInfo == null)
				cb_getSerialInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialInfo);
			return cb_getSerialInfo;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getSerialInfo' and count(parameter)=0]"
		[Register ("getSerialInfo", "()[B", "GetGetSerialInfoHandler")]
		public unsafe virtual byte[] GetSerialInfo ()
		{
			const string __id = "getSerialInfo.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result arrives as a new managed byte array, so changing it does not change
				// the Java object's field unless SetSerialInfo is called with it.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

#pragma warning disable 0649, 0169
		static Delegate cb_setSerialInfo_arrayB;
#pragma warning restore 0649, 0169

		static void n_SetSerialInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_serialInfo)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the caller's Java array into a managed array so the managed SetSerialInfo
			// receives ordinary bytes.
			byte[] serialInfo = (byte[]) JNIEnv.GetArray (native_serialInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSerialInfo (serialInfo);
			// After the override runs, its changes to the managed array are copied back into the
			// caller's Java array, so Java sees the same bytes it would see if the Java method had
			// changed the array in place.
			if (serialInfo != null)
				JNIEnv.CopyArray (serialInfo, native_serialInfo);
		}

		static Delegate GetSetSerialInfo_arrayBHandler ()
		{
			if (cb_setSerialInfo_arrayB == null)
				cb_setSerialInfo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSerialInfo_arrayB);
			return cb_setSerialInfo_arrayB;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setSerialInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setSerialInfo", "([B)V", "GetSetSerialInfo_arrayBHandler")]
		public unsafe virtual void SetSerialInfo (byte[] serialInfo)
		{
			const string __id = "setSerialInfo.([B)V";
			// Copies the managed bytes into a new Java array for the call.
			IntPtr native_serialInfo = JNIEnv.NewArray (serialInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Afterwards the Java array is copied back into the managed one so any change the
				// Java method made in place shows up in the caller's array, then the local
				// reference is released; both steps are skipped when the argument is null.
				if (serialInfo != null) {
					JNIEnv.CopyArray (native_serialInfo, serialInfo);
					JNIEnv.DeleteLocalRef (native_serialInfo);
				}
			}
		}

	}
}
