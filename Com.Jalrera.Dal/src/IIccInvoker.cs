/*
 * Lets managed code call a Java object that implements com/jalrera/dal/IIcc through JNI, and also
 * forwards calls to a managed implementation. The constructor checks the handle's type and keeps a
 * global reference to the object's runtime class. Every outgoing member resolves its Java method
 * ID against that class on first use and caches the ID per instance. The property getters wrap the
 * Java objects that come back as memory-card interface peers. Byte-array parameters are copied
 * between managed and Java memory in both directions, and each n_ function does the reverse
 * conversion for a managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']"
	[Register ("com/jalrera/dal/IIcc", DoNotGenerateAcw=true)]
	internal class IIccInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IIcc {

		/// <summary>
		/// Shared JNI peer metadata for com/jalrera/dal/IIcc; the path must match the Java interface
		/// exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/jalrera/dal/IIcc", typeof (IIccInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class. It is created in the
		/// constructor and released in Dispose, and every GetMethodID call below depends on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The IIcc interface class, used only by Validate before any instance exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The concrete class held in class_ref, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IIcc GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IIcc> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. An object that does not implement
		/// com.jalrera.dal.IIcc is rejected with InvalidCastException, and the message names its
		/// real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IIcc"));
			return handle;
		}

		/// <summary>
		/// The global reference is deleted only when it is non-zero, then zeroed, so a repeated
		/// Dispose does not delete it twice. Base disposal comes last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IIccInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass would expire with the current JNI
			// frame, so it is turned into a global reference and the local one is deleted straight
			// away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate created on the first handler request and reused afterwards. Each card getter
		/// below follows the same lazy pattern.
		/// </summary>
		static Delegate cb_getCardAT24Cxx;
		static Delegate GetGetCardAT24CxxHandler ()
		{
			if (cb_getCardAT24Cxx == null)
				cb_getCardAT24Cxx = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardAT24Cxx);
			return cb_getCardAT24Cxx;
		}

		static IntPtr n_GetCardAT24Cxx (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the Java caller's handle with the caller.
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java side a new local reference to the returned card
			// object.
			return JNIEnv.ToLocalJniHandle (__this.CardAT24Cxx);
		}

		/// <summary>
		/// Method ID cache for this instance. It is zero until the first get.
		/// </summary>
		IntPtr id_getCardAT24Cxx;
		public global::Com.Jalrera.Dal.Memorycard.ICardAT24Cxx CardAT24Cxx {
			get {
				if (id_getCardAT24Cxx == IntPtr.Zero)
					id_getCardAT24Cxx = JNIEnv.GetMethodID (class_ref, "getCardAT24Cxx", "()Lcom/jalrera/dal/memorycard/ICardAT24Cxx;");
				// TransferLocalRef makes the returned wrapper responsible for the local reference
				// produced by the call.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT24Cxx> (JNIEnv.CallObjectMethod (Handle, id_getCardAT24Cxx), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCardAT88SC102;
		static Delegate GetGetCardAT88SC102Handler ()
		{
			if (cb_getCardAT88SC102 == null)
				cb_getCardAT88SC102 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardAT88SC102);
			return cb_getCardAT88SC102;
		}

		static IntPtr n_GetCardAT88SC102 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardAT88SC102);
		}

		IntPtr id_getCardAT88SC102;
		public global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102 CardAT88SC102 {
			get {
				// The signature string must match the Java return type exactly, here
				// ICardAT88SC102, or the method-ID lookup fails.
				if (id_getCardAT88SC102 == IntPtr.Zero)
					id_getCardAT88SC102 = JNIEnv.GetMethodID (class_ref, "getCardAT88SC102", "()Lcom/jalrera/dal/memorycard/ICardAT88SC102;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (JNIEnv.CallObjectMethod (Handle, id_getCardAT88SC102), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCardAT88SC153;
		static Delegate GetGetCardAT88SC153Handler ()
		{
			if (cb_getCardAT88SC153 == null)
				cb_getCardAT88SC153 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardAT88SC153);
			return cb_getCardAT88SC153;
		}

		static IntPtr n_GetCardAT88SC153 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardAT88SC153);
		}

		IntPtr id_getCardAT88SC153;
		public global::Com.Jalrera.Dal.Memorycard.ICardAT88SC153 CardAT88SC153 {
			get {
				// Same lookup-then-wrap pattern, for the ICardAT88SC153 return type.
				if (id_getCardAT88SC153 == IntPtr.Zero)
					id_getCardAT88SC153 = JNIEnv.GetMethodID (class_ref, "getCardAT88SC153", "()Lcom/jalrera/dal/memorycard/ICardAT88SC153;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC153> (JNIEnv.CallObjectMethod (Handle, id_getCardAT88SC153), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCardAT88SC1608;
		static Delegate GetGetCardAT88SC1608Handler ()
		{
			if (cb_getCardAT88SC1608 == null)
				cb_getCardAT88SC1608 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardAT88SC1608);
			return cb_getCardAT88SC1608;
		}

		static IntPtr n_GetCardAT88SC1608 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardAT88SC1608);
		}

		IntPtr id_getCardAT88SC1608;
		public global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608 CardAT88SC1608 {
			get {
				// Same pattern, for the ICardAT88SC1608 return type.
				if (id_getCardAT88SC1608 == IntPtr.Zero)
					id_getCardAT88SC1608 = JNIEnv.GetMethodID (class_ref, "getCardAT88SC1608", "()Lcom/jalrera/dal/memorycard/ICardAT88SC1608;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (JNIEnv.CallObjectMethod (Handle, id_getCardAT88SC1608), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCardSle4428;
		static Delegate GetGetCardSle4428Handler ()
		{
			if (cb_getCardSle4428 == null)
				cb_getCardSle4428 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardSle4428);
			return cb_getCardSle4428;
		}

		static IntPtr n_GetCardSle4428 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardSle4428);
		}

		IntPtr id_getCardSle4428;
		public global::Com.Jalrera.Dal.Memorycard.ICardSle4428 CardSle4428 {
			get {
				// Same pattern, for the ICardSle4428 return type.
				if (id_getCardSle4428 == IntPtr.Zero)
					id_getCardSle4428 = JNIEnv.GetMethodID (class_ref, "getCardSle4428", "()Lcom/jalrera/dal/memorycard/ICardSle4428;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardSle4428> (JNIEnv.CallObjectMethod (Handle, id_getCardSle4428), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCardSle4442;
		static Delegate GetGetCardSle4442Handler ()
		{
			if (cb_getCardSle4442 == null)
				cb_getCardSle4442 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardSle4442);
			return cb_getCardSle4442;
		}

		static IntPtr n_GetCardSle4442 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardSle4442);
		}

		IntPtr id_getCardSle4442;
		public global::Com.Jalrera.Dal.Memorycard.ICardSle4442 CardSle4442 {
			get {
				// Same pattern, for the ICardSle4442 return type.
				if (id_getCardSle4442 == IntPtr.Zero)
					id_getCardSle4442 = JNIEnv.GetMethodID (class_ref, "getCardSle4442", "()Lcom/jalrera/dal/memorycard/ICardSle4442;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardSle4442> (JNIEnv.CallObjectMethod (Handle, id_getCardSle4442), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_autoResp_BZ;
		static Delegate GetAutoResp_BZHandler ()
		{
			if (cb_autoResp_BZ == null)
				cb_autoResp_BZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte, bool>) n_AutoResp_BZ);
			return cb_autoResp_BZ;
		}

		/// <summary>
		/// The sbyte and bool arrive as JNI primitives and are passed through with no conversion.
		/// </summary>
		static void n_AutoResp_BZ (IntPtr jnienv, IntPtr native__this, sbyte p0, bool p1)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoResp (p0, p1);
		}

		IntPtr id_autoResp_BZ;
		/// <summary>
		/// Java byte is signed, so "B" maps to sbyte. The two JValue slots are filled in the order
		/// of the "(BZ)V" signature, and swapping them would misread both arguments.
		/// </summary>
		public unsafe void AutoResp (sbyte p0, bool p1)
		{
			if (id_autoResp_BZ == IntPtr.Zero)
				id_autoResp_BZ = JNIEnv.GetMethodID (class_ref, "autoResp", "(BZ)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_autoResp_BZ, __args);
		}

		static Delegate cb_close_B;
		static Delegate GetClose_BHandler ()
		{
			if (cb_close_B == null)
				cb_close_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_Close_B);
			return cb_close_B;
		}

		static void n_Close_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close (p0);
		}

		IntPtr id_close_B;
		/// <summary>
		/// One byte argument, no result, matching "(B)V".
		/// </summary>
		public unsafe void Close (sbyte p0)
		{
			if (id_close_B == IntPtr.Zero)
				id_close_B = JNIEnv.GetMethodID (class_ref, "close", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_close_B, __args);
		}

		static Delegate cb_detect_B;
		static Delegate GetDetect_BHandler ()
		{
			if (cb_detect_B == null)
				cb_detect_B = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, bool>) n_Detect_B);
			return cb_detect_B;
		}

		static bool n_Detect_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Detect (p0);
		}

		IntPtr id_detect_B;
		/// <summary>
		/// Returns the Java boolean ("Z") from detect as a C# bool.
		/// </summary>
		public unsafe bool Detect (sbyte p0)
		{
			if (id_detect_B == IntPtr.Zero)
				id_detect_B = JNIEnv.GetMethodID (class_ref, "detect", "(B)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod  (Handle, id_detect_B, __args);
		}

		static Delegate cb_init_B;
		static Delegate GetInit_BHandler ()
		{
			if (cb_init_B == null)
				cb_init_B = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, IntPtr>) n_Init_B);
			return cb_init_B;
		}

		static IntPtr n_Init_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed result into a new Java byte array and returns its local
			// reference to the Java caller.
			return JNIEnv.NewArray (__this.Init (p0));
		}

		IntPtr id_init_B;
		/// <summary>
		/// Passes one byte and reads back a Java byte[].
		/// </summary>
		public unsafe byte[] Init (sbyte p0)
		{
			if (id_init_B == IntPtr.Zero)
				id_init_B = JNIEnv.GetMethodID (class_ref, "init", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetArray copies the Java array into a new managed byte[] and, with TransferLocalRef,
			// releases the local reference. The bits are copied unchanged, so a Java byte of -1
			// arrives as 255.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_init_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_isoCommand_BarrayB;
		static Delegate GetIsoCommand_BarrayBHandler ()
		{
			if (cb_isoCommand_BarrayB == null)
				cb_isoCommand_BarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, IntPtr, IntPtr>) n_IsoCommand_BarrayB);
			return cb_isoCommand_BarrayB;
		}

		/// <summary>
		/// The incoming Java array is copied into a managed p1 before the call. Afterwards the
		/// managed contents are written back into the same Java array, so changes the
		/// implementation makes to p1 reach the Java caller. A null array yields a null p1, and the
		/// write-back is skipped.
		/// </summary>
		static IntPtr n_IsoCommand_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.IsoCommand (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		IntPtr id_isoCommand_BarrayB;
		public unsafe byte[] IsoCommand (sbyte p0, byte[] p1)
		{
			if (id_isoCommand_BarrayB == IntPtr.Zero)
				id_isoCommand_BarrayB = JNIEnv.GetMethodID (class_ref, "isoCommand", "(B[B)[B");
			// Creates a Java copy of p1 for the duration of the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The returned Java array becomes a new managed byte[], and its local reference is
			// released.
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_isoCommand_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// After the call, the Java array's contents are copied back into p1, so edits Java
			// made in place are visible to the caller. For example, a 5-byte p1 gets all 5
			// elements refreshed. The temporary Java array is then deleted. With a null p1 both
			// steps are skipped.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
		static Delegate GetIsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_Handler ()
		{
			if (cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ == null)
				cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, IntPtr, IntPtr>) n_IsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_);
			return cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
		}

		static IntPtr n_IsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The send-info object is wrapped without taking ownership of the caller's handle.
			global::Com.Jalrera.Dal.Entity.ApduSendInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed back to Java as a new local reference.
			var __ret = JNIEnv.ToLocalJniHandle (__this.IsoCommandByApdu (p0, p1));
			return __ret;
		}

		IntPtr id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
		public unsafe global::Com.Jalrera.Dal.Entity.ApduRespInfo IsoCommandByApdu (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1)
		{
			if (id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ == IntPtr.Zero)
				id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNIEnv.GetMethodID (class_ref, "isoCommandByApdu", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// A null p1 is passed to Java as a null reference (IntPtr.Zero), not as an empty
			// object.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			// The returned ApduRespInfo wrapper takes over the call's local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (JNIEnv.CallObjectMethod  (Handle, id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_light_Z;
		static Delegate GetLight_ZHandler ()
		{
			if (cb_light_Z == null)
				cb_light_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Light_Z);
			return cb_light_Z;
		}

		static void n_Light_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IIcc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Light (p0);
		}

		IntPtr id_light_Z;
		/// <summary>
		/// A single boolean argument, matching "(Z)V". There is no result.
		/// </summary>
		public unsafe void Light (bool p0)
		{
			if (id_light_Z == IntPtr.Zero)
				id_light_Z = JNIEnv.GetMethodID (class_ref, "light", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_light_Z, __args);
		}

	}
}
