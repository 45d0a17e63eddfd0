/*
 * Binds a Java settings class with a string Attr and a Port of type EUartPort, exposing both as
 * managed properties backed by Java getter and setter calls. Attr is converted to and from Java
 * strings on each access, while Port is passed as an object reference and wrapped in a managed
 * EUartPort when read. Static n_ callbacks, reached through delegates cached on first request, let
 * Java call managed overrides. All calls share the static _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='UartParam']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/UartParam", DoNotGenerateAcw=true)]
	public class UartParam : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for "com/jalrera/dal/entity/UartParam", taken from the static member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the shared table through which calls on this instance are made.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class and managed type this binding was generated for, compared by the runtime with
		/// the object's real type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java UartParam; transfer decides whether the wrapper owns the
		/// reference.
		/// </summary>
		protected UartParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='UartParam']/constructor[@name='UartParam' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UartParam () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A managed subclass may already have a Java peer here, so construction stops early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass get a Java instance of its own type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getAttr;
#pragma warning disable 0169
		static Delegate GetGetAttrHandler ()
		{
			if (cb_getAttr == null)
				cb_getAttr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttr);
			return cb_getAttr;
		}

		/// <summary>
		/// Converts the managed Attr into a new Java string for the Java caller.
		/// </summary>
		static IntPtr n_GetAttr (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.UartParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Attr);
		}
#pragma warning restore 0169

		static Delegate cb_setAttr_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAttr_Ljava_lang_String_Handler ()
		{
			if (cb_setAttr_Ljava_lang_String_ == null)
				cb_setAttr_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAttr_Ljava_lang_String_);
			return cb_setAttr_Ljava_lang_String_;
		}

		static void n_SetAttr_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attr)
		{
			global::Com.Jalrera.Dal.Entity.UartParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string without taking over the caller's reference, then assigns it.
			string attr = JNIEnv.GetString (native_attr, JniHandleOwnership.DoNotTransfer);
			__this.Attr = attr;
		}
#pragma warning restore 0169

		public virtual unsafe string Attr {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='UartParam']/method[@name='getAttr' and count(parameter)=0]"
			[Register ("getAttr", "()Ljava/lang/String;", "GetGetAttrHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAttr.()Ljava/lang/String;", this, null);
					// TransferLocalRef frees the returned local reference after the managed copy
					// is made.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='UartParam']/method[@name='setAttr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAttr", "(Ljava/lang/String;)V", "GetSetAttr_Ljava_lang_String_Handler")]
			set {
				// Temporary Java string for setAttr; deleted in the finally block even if the call
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAttr.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getPort;
#pragma warning disable 0169
		static Delegate GetGetPortHandler ()
		{
			if (cb_getPort == null)
				cb_getPort = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPort);
			return cb_getPort;
		}

		/// <summary>
		/// ToLocalJniHandle returns a new local reference to the Java object behind Port, for the
		/// Java caller to receive.
		/// </summary>
		static IntPtr n_GetPort (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.UartParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Port);
		}
#pragma warning restore 0169

		static Delegate cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
#pragma warning disable 0169
		static Delegate GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler ()
		{
			if (cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ == null)
				cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPort_Lcom_jalrera_dal_entity_EUartPort_);
			return cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
		}

		static void n_SetPort_Lcom_jalrera_dal_entity_EUartPort_ (IntPtr jnienv, IntPtr native__this, IntPtr native_port)
		{
			global::Com.Jalrera.Dal.Entity.UartParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java EUartPort in its managed peer without owning the caller's reference,
			// then assigns it.
			global::Com.Jalrera.Dal.Entity.EUartPort port = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (native_port, JniHandleOwnership.DoNotTransfer);
			__this.Port = port;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Jalrera.Dal.Entity.EUartPort Port {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='UartParam']/method[@name='getPort' and count(parameter)=0]"
			[Register ("getPort", "()Lcom/jalrera/dal/entity/EUartPort;", "GetGetPortHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPort.()Lcom/jalrera/dal/entity/EUartPort;", this, null);
					// Wraps the returned reference in a managed EUartPort, which takes over the
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='UartParam']/method[@name='setPort' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EUartPort']]"
			[Register ("setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V", "GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Port is sent as a zero handle, which Java receives as null; otherwise
					// the object's own handle is passed, so no reference is created or freed here.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPort.(Lcom/jalrera/dal/entity/EUartPort;)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shared member table, tied to the JNI class name of UartParam.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/UartParam", typeof (UartParam));
	}
}
