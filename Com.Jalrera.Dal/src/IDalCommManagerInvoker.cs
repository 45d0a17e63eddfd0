/*
 * Lets C# code call a Java object that implements com.jalrera.dal.IDalCommManager, and lets Java
 * call a managed implementation of that interface. Outgoing calls go through the instance members:
 * each one looks up its JNI method ID once against class_ref, packs its arguments as JValues and
 * calls the Java method on Handle. Incoming calls arrive through the static n_ methods, whose
 * delegates the Get...Handler methods create once and keep in static cb_ fields. Validate and the
 * constructor must have set up class_ref before any outgoing call, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']"
	[global::Android.Runtime.Register ("com/jalrera/dal/IDalCommManager", DoNotGenerateAcw=true)]
	internal class IDalCommManagerInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IDalCommManager {

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not to the interface
		/// class, so method IDs resolve against the real implementation. It is held for the life of
		/// this wrapper and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a Java handle, typed as IDalCommManager, and hides the
		/// base GetObject; transfer says whether the handle's reference is taken over.
		/// </summary>
		public static new IDalCommManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDalCommManager> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose Java object does not implement
		/// com.jalrera.dal.IDalCommManager is rejected before any reference is taken over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// java_class_ref is the interface class taken from _members, so any Java class that
			// implements IDalCommManager passes, whatever its concrete type.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IDalCommManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is checked and then zeroed, so a second Dispose does not delete the same
			// global reference twice; base.Dispose then releases the object's own handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDalCommManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only during the current
			// native frame. It is promoted to a global reference so class_ref outlives this call,
			// and the local one is then deleted so it does not hold a slot in the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each member pairs a static cb_ delegate cache, used for calls coming from Java, with a
		/// per-instance id_ field that holds the JNI method ID for calls going to Java. The ID is
		/// per instance because it is looked up against this instance's class_ref.
		/// </summary>
		static Delegate cb_getModemStatus;
		IntPtr id_getModemStatus;
		public sbyte ModemStatus {
			get {
				// Zero means the ID has not been looked up yet. The first read does the lookup and
				// later reads reuse it. The JNI signature ()B is a Java byte, which arrives as a
				// signed sbyte in the range -128 to 127.
				if (id_getModemStatus == IntPtr.Zero)
					id_getModemStatus = JNIEnv.GetMethodID (class_ref, "getModemStatus", "()B");

				return JNIEnv.CallByteMethod (Handle, id_getModemStatus);
			}
		}

		static Delegate cb_getUartPortList;
		IntPtr id_getUartPortList;
		public System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.EUartPort> UartPortList {
			get {
				if (id_getUartPortList == IntPtr.Zero)
					id_getUartPortList = JNIEnv.GetMethodID (class_ref, "getUartPortList", "()Ljava/util/List;");

				// The Java method returns a local reference to a java.util.List. TransferLocalRef
				// hands that reference to the JavaList wrapper, which then owns it, so it is not
				// deleted here.
				return global::Android.Runtime.JavaList<global::Com.Jalrera.Dal.Entity.EUartPort>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getUartPortList), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_disableMultiPath;
		IntPtr id_disableMultiPath;
		/// <summary>
		/// Takes no arguments, so no JValue array is built; the cached method ID is the only setup.
		/// </summary>
		public bool DisableMultiPath ()
		{
			if (id_disableMultiPath == IntPtr.Zero)
				id_disableMultiPath = JNIEnv.GetMethodID (class_ref, "disableMultiPath", "()Z");

			return JNIEnv.CallBooleanMethod (Handle, id_disableMultiPath);
		}

		static Delegate cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I;
		IntPtr id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I;
		public unsafe int EnableChannelExclusive (global::Com.Jalrera.Dal.Entity.EChannelType p0, int p1)
		{
			if (id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I == IntPtr.Zero)
				id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I = JNIEnv.GetMethodID (class_ref, "enableChannelExclusive", "(Lcom/jalrera/dal/entity/EChannelType;I)I");
			// Arguments go into a stack array in the order of the JNI signature, EChannelType
			// first and then the int. A null p0 becomes IntPtr.Zero, which Java receives as null;
			// otherwise the wrapper's existing handle is passed without creating a new reference.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			var __rm = JNIEnv.CallIntMethod  (Handle, id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I, __args);
			return __rm;
		}

		static Delegate cb_enableMultiPath;
		IntPtr id_enableMultiPath;
		public bool EnableMultiPath ()
		{
			if (id_enableMultiPath == IntPtr.Zero)
				id_enableMultiPath = JNIEnv.GetMethodID (class_ref, "enableMultiPath", "()Z");

			return JNIEnv.CallBooleanMethod (Handle, id_enableMultiPath);
		}

		static Delegate cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_;
		IntPtr id_getChannel_Lcom_jalrera_dal_entity_EChannelType_;
		/// <summary>
		/// A null p0 reaches Java as null, and what getChannel does with it is left to the Java
		/// implementation.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.IChannel GetChannel (global::Com.Jalrera.Dal.Entity.EChannelType p0)
		{
			if (id_getChannel_Lcom_jalrera_dal_entity_EChannelType_ == IntPtr.Zero)
				id_getChannel_Lcom_jalrera_dal_entity_EChannelType_ = JNIEnv.GetMethodID (class_ref, "getChannel", "(Lcom/jalrera/dal/entity/EChannelType;)Lcom/jalrera/dal/IChannel;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned local reference is given to the managed wrapper through
			// TransferLocalRef, so the wrapper owns it and releases it.
			global::Com.Jalrera.Dal.IChannel __rm = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IChannel> (JNIEnv.CallObjectMethod  (Handle, id_getChannel_Lcom_jalrera_dal_entity_EChannelType_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static Delegate cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_;
		IntPtr id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_;
		public unsafe global::Com.Jalrera.Dal.IComm GetModemComm (global::Com.Jalrera.Dal.Entity.ModemParam p0)
		{
			if (id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ == IntPtr.Zero)
				id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ = JNIEnv.GetMethodID (class_ref, "getModemComm", "(Lcom/jalrera/dal/entity/ModemParam;)Lcom/jalrera/dal/IComm;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Same marshalling as GetChannel: the ModemParam handle is borrowed, and the returned
			// IComm wrapper takes over the local reference.
			global::Com.Jalrera.Dal.IComm __rm = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IComm> (JNIEnv.CallObjectMethod  (Handle, id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static Delegate cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_;
		IntPtr id_getUartComm_Lcom_jalrera_dal_entity_UartParam_;
		public unsafe global::Com.Jalrera.Dal.IComm GetUartComm (global::Com.Jalrera.Dal.Entity.UartParam p0)
		{
			if (id_getUartComm_Lcom_jalrera_dal_entity_UartParam_ == IntPtr.Zero)
				id_getUartComm_Lcom_jalrera_dal_entity_UartParam_ = JNIEnv.GetMethodID (class_ref, "getUartComm", "(Lcom/jalrera/dal/entity/UartParam;)Lcom/jalrera/dal/IComm;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Com.Jalrera.Dal.IComm __rm = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IComm> (JNIEnv.CallObjectMethod  (Handle, id_getUartComm_Lcom_jalrera_dal_entity_UartParam_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static Delegate cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_;
		IntPtr id_setLanParam_Lcom_jalrera_dal_entity_LanParam_;
		public unsafe void SetLanParam (global::Com.Jalrera.Dal.Entity.LanParam p0)
		{
			if (id_setLanParam_Lcom_jalrera_dal_entity_LanParam_ == IntPtr.Zero)
				id_setLanParam_Lcom_jalrera_dal_entity_LanParam_ = JNIEnv.GetMethodID (class_ref, "setLanParam", "(Lcom/jalrera/dal/entity/LanParam;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Java method returns void, so no result reference is created and nothing needs to
			// be freed after the call.
			JNIEnv.CallVoidMethod  (Handle, id_setLanParam_Lcom_jalrera_dal_entity_LanParam_, __args);
		}

		static Delegate cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_;
		IntPtr id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_;
		public unsafe void SetMobileParam (global::Com.Jalrera.Dal.Entity.MobileParam p0)
		{
			if (id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ == IntPtr.Zero)
				id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ = JNIEnv.GetMethodID (class_ref, "setMobileParam", "(Lcom/jalrera/dal/entity/MobileParam;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_, __args);
		}

		static Delegate cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
		IntPtr id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
		public unsafe bool SetRoute (string p0, global::Com.Jalrera.Dal.Entity.ERoute p1)
		{
			if (id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ == IntPtr.Zero)
				id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ = JNIEnv.GetMethodID (class_ref, "setRoute", "(Ljava/lang/String;Lcom/jalrera/dal/entity/ERoute;)Z");
			// p0 is copied into a new Java string. Unlike the other arguments, this creates a
			// local reference owned here, and it is deleted only after the Java method has
			// returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// p1 is passed like the other object arguments, by its existing handle or as Java
			// null; only the string needs a reference of its own.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static Delegate cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_;
		IntPtr id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_;
		public unsafe void SetWifiSleepPolicy (global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy p0)
		{
			if (id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ == IntPtr.Zero)
				id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ = JNIEnv.GetMethodID (class_ref, "setWifiSleepPolicy", "(Lcom/jalrera/dal/entity/EWifiSleepPolicy;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_, __args);
		}

		/// <summary>
		/// Creates the delegate used when Java calls getModemStatus on a managed implementation, on
		/// first request only, and caches it in the static field. Every request then gets the same
		/// delegate, and it stays reachable while native code may call it.
		/// </summary>
		static Delegate GetGetModemStatusHandler ()
		{
			if (cb_getModemStatus == null)
				cb_getModemStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetModemStatus);
			return cb_getModemStatus;
		}

		static sbyte n_GetModemStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI caller owns native__this. The lookup finds the
			// managed IDalCommManager behind the Java object, and the call is forwarded to it.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If the object found is itself an IDalCommManagerInvoker, reading ModemStatus calls
			// back into Java through the outgoing path above.
			return __this.ModemStatus;
		}

		static Delegate GetGetUartPortListHandler ()
		{
			if (cb_getUartPortList == null)
				cb_getUartPortList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUartPortList);
			return cb_getUartPortList;
		}

		static IntPtr n_GetUartPortList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed list into a Java list reference, which becomes
			// the value returned to Java.
			return global::Android.Runtime.JavaList<global::Com.Jalrera.Dal.Entity.EUartPort>.ToLocalJniHandle (__this.UartPortList);
		}

		static Delegate GetDisableMultiPathHandler ()
		{
			if (cb_disableMultiPath == null)
				cb_disableMultiPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DisableMultiPath);
			return cb_disableMultiPath;
		}

		static bool n_DisableMultiPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool result from the managed implementation goes back to the Java caller
			// unchanged.
			return __this.DisableMultiPath ();
		}

		static Delegate GetEnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_IHandler ()
		{
			if (cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I == null)
				cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_EnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I);
			return cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I;
		}

		static int n_EnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Argument handles belong to the Java caller, so they are wrapped with DoNotTransfer
			// and are not freed here.
			global::Com.Jalrera.Dal.Entity.EChannelType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.EnableChannelExclusive (p0, p1);
			return __ret;
		}

		static Delegate GetEnableMultiPathHandler ()
		{
			if (cb_enableMultiPath == null)
				cb_enableMultiPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_EnableMultiPath);
			return cb_enableMultiPath;
		}

		static bool n_EnableMultiPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnableMultiPath ();
		}

		/// <summary>
		/// Cached like the other handlers; its Func type takes the EChannelType handle and returns
		/// the IChannel result as an IntPtr handle.
		/// </summary>
		static Delegate GetGetChannel_Lcom_jalrera_dal_entity_EChannelType_Handler ()
		{
			if (cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_ == null)
				cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetChannel_Lcom_jalrera_dal_entity_EChannelType_);
			return cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_;
		}

		static IntPtr n_GetChannel_Lcom_jalrera_dal_entity_EChannelType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EChannelType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted to a new local reference, which Java receives as the
			// return value; JNI frees it when the native call returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetChannel (p0));
			return __ret;
		}

		static Delegate GetGetModemComm_Lcom_jalrera_dal_entity_ModemParam_Handler ()
		{
			if (cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ == null)
				cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetModemComm_Lcom_jalrera_dal_entity_ModemParam_);
			return cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_;
		}

		static IntPtr n_GetModemComm_Lcom_jalrera_dal_entity_ModemParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ModemParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetModemComm (p0));
			return __ret;
		}

		static Delegate GetGetUartComm_Lcom_jalrera_dal_entity_UartParam_Handler ()
		{
			if (cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_ == null)
				cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetUartComm_Lcom_jalrera_dal_entity_UartParam_);
			return cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_;
		}

		static IntPtr n_GetUartComm_Lcom_jalrera_dal_entity_UartParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.UartParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetUartComm (p0));
			return __ret;
		}

		static Delegate GetSetLanParam_Lcom_jalrera_dal_entity_LanParam_Handler ()
		{
			if (cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_ == null)
				cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanParam_Lcom_jalrera_dal_entity_LanParam_);
			return cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_;
		}

		static void n_SetLanParam_Lcom_jalrera_dal_entity_LanParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.LanParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLanParam (p0);
		}

		static Delegate GetSetMobileParam_Lcom_jalrera_dal_entity_MobileParam_Handler ()
		{
			if (cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ == null)
				cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMobileParam_Lcom_jalrera_dal_entity_MobileParam_);
			return cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_;
		}

		static void n_SetMobileParam_Lcom_jalrera_dal_entity_MobileParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.MobileParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMobileParam (p0);
		}

		static Delegate GetSetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_Handler ()
		{
			if (cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ == null)
				cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_);
			return cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
		}

		static bool n_SetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; DoNotTransfer leaves the caller's
			// reference alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ERoute p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ERoute> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetRoute (p0, p1);
			return __ret;
		}

		static Delegate GetSetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_Handler ()
		{
			if (cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ == null)
				cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_);
			return cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_;
		}

		static void n_SetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWifiSleepPolicy (p0);
		}

		/// <summary>
		/// Describes the Java interface type to the peer runtime. The new modifier hides the base
		/// class's _members, and java_class_ref and ThresholdType both read from this field.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/IDalCommManager", typeof (IDalCommManagerInvoker));

			/// <summary>
			/// Reports this interface's members to the base class instead of those of
			/// java.lang.Object.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

		/// <summary>
		/// Handle of the interface class itself, used by Validate. It differs from class_ref, which
		/// is the object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// These two overrides tell the base class which Java class and which managed type this
		/// wrapper stands for: the concrete class held in class_ref, and the type registered in
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
