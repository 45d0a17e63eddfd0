/*
 * Wraps a JNI handle to a Java object that implements the IPicc interface and forwards each IPicc
 * method to it, and also holds static n_ entry points that run the other way, from Java into a
 * managed IPicc. Construction checks the handle against the interface class held in _members, then
 * keeps the instance's own runtime class as a global reference in class_ref. Each outbound call
 * looks up its method ID on class_ref once, caches it in a per-instance id_ field, packs its
 * arguments into a stack-allocated JValue array and calls through JNIEnv. Byte arrays are copied
 * into fresh Java arrays before a call and copied back after it, so changes the callee makes reach
 * the caller's array. Dispose releases class_ref.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Managed wrapper for a Java object known only through the com/jalrera/dal/IPicc interface.
	/// DoNotGenerateAcw means no Java callable wrapper is generated, so this type only forwards
	/// calls into Java and is never instantiated from the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/IPicc", DoNotGenerateAcw=true)]
	internal class IPiccInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IPicc {
		/// <summary>
		/// Validate runs as part of the base constructor argument, so a handle of the wrong type
		/// throws before any wrapper state is set up. Handle is only usable after the base
		/// constructor has stored it, which is why the class lookup happens in the body.
		/// </summary>
		public IPiccInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
   // GetObjectClass returns the concrete runtime class of the instance, not the interface, so the
   // method IDs later resolved on it belong to the real implementing class.
   IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
   // A local reference is only valid for the current JNI frame; the global reference keeps the
   // class alive for as long as this wrapper lives, until Dispose deletes it.
   class_ref = JNIEnv.NewGlobalRef (local_ref);
   // The local reference is no longer needed once the global one exists, and deleting it keeps it
   // from piling up in the local reference table.
   JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The class reference for com/jalrera/dal/IPicc is resolved from _members. Validate uses it to
		/// test the instance type before class_ref exists.
		/// </summary>
		static IntPtr java_class_ref {
			// _members is a static readonly field, so it is set during type initialization, before
			// Validate first reads this property from the constructor.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared _members ties the Java.Interop member lookup for this wrapper to
		/// the IPicc interface type and to IPiccInvoker.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance concrete class rather than the interface class; the value is
		/// IntPtr.Zero once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed peer type comes from _members, which was built with typeof (IPiccInvoker).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the instance's runtime class, set once in the constructor and
		/// cleared in Dispose; every GetMethodID call in this class resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited GetObject so callers get a result typed as IPicc; the generic base
		/// lookup either returns an existing managed peer for the handle or wraps it, and transfer
		/// states who owns the incoming reference.
		/// </summary>
		public static new global::Com.Jalrera.Dal.IPicc GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle that is not an instance of com.jalrera.dal.IPicc.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf is checked against the interface class, so any Java class implementing
			// IPicc passes. For example, a handle to some unrelated class X fails here and the
			// message names X and com.jalrera.dal.IPicc.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IPicc"));
			// The handle is returned unchanged so the check can sit inline in the constructor's
			// base call.
			return handle;
		}

		/// <summary>
		/// Runs for both explicit disposal and finalization, so the cleanup must tolerate being
		/// reached more than once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check keeps a second Dispose from deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field marks the reference as released; ThresholdClass then reports
			// IntPtr.Zero.
			this.class_ref = IntPtr.Zero;
			// The base class releases the instance handle itself, after this class has released
			// its own class reference.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed close entry point, shared by all instances
		/// because it is static.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// The first call builds the delegate through JNINativeWrapper.CreateDelegate, which wraps
		/// n_Close; each later call returns the cached delegate.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point that Java calls: jnienv is the JNI environment and native__this the Java
		/// object whose managed peer should run the call.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller, so the lookup
			// does not free that reference.
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for close; IntPtr.Zero means it has not yet been looked up on class_ref.
		/// </summary>
		IntPtr id_close;
		public void Close ()
		{
			// The lookup is done at most once per instance, on the first call, since JNI method
			// IDs stay valid while the class is loaded.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// With no arguments, the overload without a JValue array is used.
			JNIEnv.CallVoidMethod  (Handle, id_close);
		}

		/// <summary>
		/// Cached delegate for the cmdExchange entry point; the pattern matches the close handler,
		/// with a signature that adds an array handle and an int and returns a handle.
		/// </summary>
		static Delegate cb_cmdExchange_arrayBI;
#pragma warning disable 0169
		static Delegate GetCmdExchange_arrayBIHandler ()
		{
			if (cb_cmdExchange_arrayBI == null)
				cb_cmdExchange_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CmdExchange_arrayBI);
			return cb_cmdExchange_arrayBI;
		}

		/// <summary>
		/// Java-to-managed path for cmdExchange: the incoming Java byte array is copied into a
		/// managed array, passed to the managed implementation, and its contents are written back
		/// after the call.
		/// </summary>
		static IntPtr n_CmdExchange_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed byte[]; a null handle gives a null
			// array, which the later copy-back skips.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is copied into a new Java array, and its handle is what Java
			// receives as the return value.
			IntPtr __ret = JNIEnv.NewArray (__this.CmdExchange (p0, p1));
			// Copying back after the call makes in-place edits by the managed implementation
			// visible in the Java caller's array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache for cmdExchange.
		/// </summary>
		IntPtr id_cmdExchange_arrayBI;
		/// <summary>
		/// Sends p0 and p1 to the Java cmdExchange and returns its byte array result; p0 behaves as
		/// an in-out buffer because its contents are refreshed from the Java copy after the call.
		/// </summary>
		public unsafe byte[] CmdExchange (byte[] p0, int p1)
		{
			// The signature ([BI)[B means a byte array and an int in, a byte array out.
			if (id_cmdExchange_arrayBI == IntPtr.Zero)
				id_cmdExchange_arrayBI = JNIEnv.GetMethodID (class_ref, "cmdExchange", "([BI)[B");
			// NewArray creates a Java array holding a copy of p0; JNI cannot read the managed
			// array in place.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The argument block is stack-allocated because it only has to outlive the single
			// CallObjectMethod below.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// TransferLocalRef hands the returned local reference to GetArray, which copies the
			// Java array into a managed byte[] and releases the reference.
			var __rm = JNIEnv.GetArray<byte> (JNIEnv.CallObjectMethod  (Handle, id_cmdExchange_arrayBI, __args), JniHandleOwnership.TransferLocalRef);
			// The copy-back and cleanup only run for a non-null input, since otherwise no Java
			// array was created to read back.
			if (p0 != null) {
				// Copying must come before DeleteLocalRef, because once the local reference is
				// deleted the Java array can no longer be read.
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __rm;
		}

		static Delegate cb_detect_B;
#pragma warning disable 0169
		static Delegate GetDetect_BHandler ()
		{
			if (cb_detect_B == null)
				cb_detect_B = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, IntPtr>) n_Detect_B);
			return cb_detect_B;
		}

		/// <summary>
		/// Java-to-managed entry for detect(byte); a Java byte arrives as sbyte because both are
		/// signed 8-bit values.
		/// </summary>
		static IntPtr n_Detect_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference to the Java side of the managed
			// result, which Java takes as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Detect (p0));
		}
#pragma warning restore 0169

		IntPtr id_detect_B;
		/// <summary>
		/// Overload taking an sbyte, which maps to the Java signature
		/// (B)Lcom/jalrera/dal/entity/PiccCardInfo;; the result is wrapped or matched to an
		/// existing managed peer.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect (sbyte p0)
		{
			if (id_detect_B == IntPtr.Zero)
				id_detect_B = JNIEnv.GetMethodID (class_ref, "detect", "(B)Lcom/jalrera/dal/entity/PiccCardInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef lets GetObject take over and free the local reference returned by
			// CallObjectMethod.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (JNIEnv.CallObjectMethod  (Handle, id_detect_B, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_detect_Lcom_jalrera_dal_entity_EDetectMode_;
#pragma warning disable 0169
		static Delegate GetDetect_Lcom_jalrera_dal_entity_EDetectMode_Handler ()
		{
			if (cb_detect_Lcom_jalrera_dal_entity_EDetectMode_ == null)
				cb_detect_Lcom_jalrera_dal_entity_EDetectMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Detect_Lcom_jalrera_dal_entity_EDetectMode_);
			return cb_detect_Lcom_jalrera_dal_entity_EDetectMode_;
		}

		/// <summary>
		/// Java-to-managed entry for the detect overload that takes an EDetectMode object.
		/// </summary>
		static IntPtr n_Detect_Lcom_jalrera_dal_entity_EDetectMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The EDetectMode argument is resolved to its managed peer without taking ownership of
			// the caller's reference.
			global::Com.Jalrera.Dal.Entity.EDetectMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDetectMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Detect (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_detect_Lcom_jalrera_dal_entity_EDetectMode_;
		/// <summary>
		/// The second detect overload, told apart from the sbyte one only by its JNI signature, so
		/// each needs its own cached method ID.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect (global::Com.Jalrera.Dal.Entity.EDetectMode p0)
		{
			if (id_detect_Lcom_jalrera_dal_entity_EDetectMode_ == IntPtr.Zero)
				id_detect_Lcom_jalrera_dal_entity_EDetectMode_ = JNIEnv.GetMethodID (class_ref, "detect", "(Lcom/jalrera/dal/entity/EDetectMode;)Lcom/jalrera/dal/entity/PiccCardInfo;");
			JValue* __args = stackalloc JValue [1];
			// The cast to Java.Lang.Object is needed to reach Handle from the EDetectMode type; a
			// null argument becomes IntPtr.Zero, which Java sees as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Com.Jalrera.Dal.Entity.PiccCardInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (JNIEnv.CallObjectMethod  (Handle, id_detect_Lcom_jalrera_dal_entity_EDetectMode_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_initFelica_BB;
#pragma warning disable 0169
		static Delegate GetInitFelica_BBHandler ()
		{
			if (cb_initFelica_BB == null)
				cb_initFelica_BB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte, sbyte>) n_InitFelica_BB);
			return cb_initFelica_BB;
		}

		/// <summary>
		/// Java-to-managed entry for initFelica; both byte arguments pass straight through with no
		/// conversion.
		/// </summary>
		static void n_InitFelica_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitFelica (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_initFelica_BB;
		/// <summary>
		/// Forwards two sbyte values to the Java initFelica with signature (BB)V, in the same order
		/// as they are given.
		/// </summary>
		public unsafe void InitFelica (sbyte p0, sbyte p1)
		{
			if (id_initFelica_BB == IntPtr.Zero)
				id_initFelica_BB = JNIEnv.GetMethodID (class_ref, "initFelica", "(BB)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_initFelica_BB, __args);
		}

		static Delegate cb_isoCommand_BarrayB;
#pragma warning disable 0169
		static Delegate GetIsoCommand_BarrayBHandler ()
		{
			if (cb_isoCommand_BarrayB == null)
				cb_isoCommand_BarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, IntPtr, IntPtr>) n_IsoCommand_BarrayB);
			return cb_isoCommand_BarrayB;
		}

		/// <summary>
		/// Java-to-managed entry for isoCommand; the array argument is copied in, handed to the
		/// managed implementation and written back, as in cmdExchange.
		/// </summary>
		static IntPtr n_IsoCommand_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the second parameter is an array; the first is a plain sbyte and needs no
			// conversion.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.IsoCommand (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isoCommand_BarrayB;
		/// <summary>
		/// Calls the Java isoCommand with an sbyte and a byte buffer; the buffer is copied out
		/// before the call and refreshed after it, and the returned Java array becomes a new
		/// managed byte[].
		/// </summary>
		public unsafe byte[] IsoCommand (sbyte p0, byte[] p1)
		{
			if (id_isoCommand_BarrayB == IntPtr.Zero)
				id_isoCommand_BarrayB = JNIEnv.GetMethodID (class_ref, "isoCommand", "(B[B)[B");
			// The array is created before the argument block because its handle must go into slot
			// 1.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The result reference is owned and freed by GetArray, while native_p1 is cleaned up
			// separately below.
			var __rm = JNIEnv.GetArray<byte> (JNIEnv.CallObjectMethod  (Handle, id_isoCommand_BarrayB, __args), JniHandleOwnership.TransferLocalRef);
			// Nothing is copied back or deleted when p1 is null, since no Java array was made for
			// it.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rm;
		}

		static Delegate cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
#pragma warning disable 0169
		static Delegate GetIsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_Handler ()
		{
			if (cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ == null)
				cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, IntPtr, IntPtr>) n_IsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_);
			return cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
		}

		/// <summary>
		/// Java-to-managed entry for isoCommandByApdu; the ApduSendInfo argument and the
		/// ApduRespInfo result are passed as object handles, so no array copying is needed.
		/// </summary>
		static IntPtr n_IsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ApduSendInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IsoCommandByApdu (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
		/// <summary>
		/// Sends an sbyte and an ApduSendInfo to the Java isoCommandByApdu and wraps the returned
		/// Java object as ApduRespInfo.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.ApduRespInfo IsoCommandByApdu (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1)
		{
			if (id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ == IntPtr.Zero)
				id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNIEnv.GetMethodID (class_ref, "isoCommandByApdu", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// Handle is read directly here, with no cast to Java.Lang.Object; a null p1 is passed
			// to Java as null.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			global::Com.Jalrera.Dal.Entity.ApduRespInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (JNIEnv.CallObjectMethod  (Handle, id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetM1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayBHandler ()
		{
			if (cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB == null)
				cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, sbyte, IntPtr, IntPtr>) n_M1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB);
			return cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed entry for m1Auth with an EM1KeyType, an sbyte and two byte arrays; both
		/// arrays are copied in before the managed call and copied back after it.
		/// </summary>
		static void n_M1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EM1KeyType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1KeyType> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.M1Auth (p0, p1, p2, p3);
			// Each array is copied back on its own, so a null in one slot does not stop the other
			// from being updated.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		IntPtr id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB;
		/// <summary>
		/// Forwards to the Java m1Auth with signature (Lcom/jalrera/dal/entity/EM1KeyType;B[B[B)V;
		/// p2 and p3 are both treated as in-out buffers.
		/// </summary>
		public unsafe void M1Auth (global::Com.Jalrera.Dal.Entity.EM1KeyType p0, sbyte p1, byte[] p2, byte[] p3)
		{
			if (id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB == IntPtr.Zero)
				id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB = JNIEnv.GetMethodID (class_ref, "m1Auth", "(Lcom/jalrera/dal/entity/EM1KeyType;B[B[B)V");
			// Both Java copies are made before the argument block is filled, so their handles can
			// go into slots 2 and 3.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB, __args);
			// p2 and p3 are refreshed and released independently; for example, with p2 non-null
			// and p3 null only native_p2 is copied back and deleted.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// The same copy-before-delete order is kept for p3 as for p2.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		static Delegate cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB;
#pragma warning disable 0169
		static Delegate GetM1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBBHandler ()
		{
			if (cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB == null)
				cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, sbyte, IntPtr, sbyte>) n_M1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB);
			return cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB;
		}

		/// <summary>
		/// Java-to-managed entry for m1Operate; only the third argument is an array, so only it is
		/// copied back after the managed call.
		/// </summary>
		static void n_M1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EM1OperateType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1OperateType> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.M1Operate (p0, p1, p2, p3);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB;
		/// <summary>
		/// Calls the Java m1Operate with signature (Lcom/jalrera/dal/entity/EM1OperateType;B[BB)V;
		/// the sbytes go in slots 1 and 3 around the array in slot 2.
		/// </summary>
		public unsafe void M1Operate (global::Com.Jalrera.Dal.Entity.EM1OperateType p0, sbyte p1, byte[] p2, sbyte p3)
		{
			if (id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB == IntPtr.Zero)
				id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB = JNIEnv.GetMethodID (class_ref, "m1Operate", "(Lcom/jalrera/dal/entity/EM1OperateType;B[BB)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB, __args);
			// Copying back keeps p2 in step with any change the Java side made to its copy.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_m1Read_B;
#pragma warning disable 0169
		static Delegate GetM1Read_BHandler ()
		{
			if (cb_m1Read_B == null)
				cb_m1Read_B = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte, IntPtr>) n_M1Read_B);
			return cb_m1Read_B;
		}

		/// <summary>
		/// Java-to-managed entry for m1Read; there is no array argument to copy back, only a result
		/// to turn into a Java array.
		/// </summary>
		static IntPtr n_M1Read_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray turns the managed result into a new Java array whose handle Java receives.
			return JNIEnv.NewArray (__this.M1Read (p0));
		}
#pragma warning restore 0169

		IntPtr id_m1Read_B;
		/// <summary>
		/// Reads through the Java m1Read with a single sbyte argument and returns a new managed
		/// copy of the resulting Java byte array.
		/// </summary>
		public unsafe byte[] M1Read (sbyte p0)
		{
			if (id_m1Read_B == IntPtr.Zero)
				id_m1Read_B = JNIEnv.GetMethodID (class_ref, "m1Read", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetArray copies the Java array and frees the local reference, so the caller gets an
			// ordinary managed array with no JNI lifetime attached.
			var __rm = JNIEnv.GetArray<byte> (JNIEnv.CallObjectMethod  (Handle, id_m1Read_B, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static Delegate cb_m1Write_BarrayB;
#pragma warning disable 0169
		static Delegate GetM1Write_BarrayBHandler ()
		{
			if (cb_m1Write_BarrayB == null)
				cb_m1Write_BarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte, IntPtr>) n_M1Write_BarrayB);
			return cb_m1Write_BarrayB;
		}

		/// <summary>
		/// Java-to-managed entry for m1Write; the data array is copied in and, after the managed
		/// call, written back to the Java array.
		/// </summary>
		static void n_M1Write_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.M1Write (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_m1Write_BarrayB;
		/// <summary>
		/// Passes an sbyte and a byte array to the Java m1Write; although nothing is returned, p1
		/// is refreshed from the Java copy after the call.
		/// </summary>
		public unsafe void M1Write (sbyte p0, byte[] p1)
		{
			if (id_m1Write_BarrayB == IntPtr.Zero)
				id_m1Write_BarrayB = JNIEnv.GetMethodID (class_ref, "m1Write", "(B[B)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_m1Write_BarrayB, __args);
			// Skipped when p1 is null, since JNIEnv.NewArray was not given a managed array to
			// copy.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Open);
			return cb_open;
		}

		/// <summary>
		/// Java-to-managed entry for open, with the same shape as the close entry point.
		/// </summary>
		static void n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Open ();
		}
#pragma warning restore 0169

		IntPtr id_open;
		/// <summary>
		/// Calls the Java open with no arguments; the method ID is cached on first use like all the
		/// others.
		/// </summary>
		public void Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_open);
		}

		static Delegate cb_readParam;
#pragma warning disable 0169
		static Delegate GetReadParamHandler ()
		{
			if (cb_readParam == null)
				cb_readParam = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadParam);
			return cb_readParam;
		}

		/// <summary>
		/// Java-to-managed entry for readParam; the managed PiccPara result goes back to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_ReadParam (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReadParam ());
		}
#pragma warning restore 0169

		IntPtr id_readParam;
		/// <summary>
		/// Returns the PiccPara from the Java readParam, wrapped or matched to an existing managed
		/// peer.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.PiccPara ReadParam ()
		{
			if (id_readParam == IntPtr.Zero)
				id_readParam = JNIEnv.GetMethodID (class_ref, "readParam", "()Lcom/jalrera/dal/entity/PiccPara;");
			// The no-argument CallObjectMethod overload is used, and TransferLocalRef lets
			// GetObject free the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (JNIEnv.CallObjectMethod  (Handle, id_readParam), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B;
#pragma warning disable 0169
		static Delegate GetRemove_Lcom_jalrera_dal_entity_EPiccRemoveMode_BHandler ()
		{
			if (cb_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B == null)
				cb_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, sbyte>) n_Remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B);
			return cb_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B;
		}

		/// <summary>
		/// Java-to-managed entry for remove; the EPiccRemoveMode argument is resolved to its
		/// managed peer, and the sbyte passes through as it is.
		/// </summary>
		static void n_Remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EPiccRemoveMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPiccRemoveMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Remove (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B;
		/// <summary>
		/// Forwards an EPiccRemoveMode and an sbyte to the Java remove with signature
		/// (Lcom/jalrera/dal/entity/EPiccRemoveMode;B)V.
		/// </summary>
		public unsafe void Remove (global::Com.Jalrera.Dal.Entity.EPiccRemoveMode p0, sbyte p1)
		{
			if (id_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B == IntPtr.Zero)
				id_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B = JNIEnv.GetMethodID (class_ref, "remove", "(Lcom/jalrera/dal/entity/EPiccRemoveMode;B)V");
			JValue* __args = stackalloc JValue [2];
			// A null mode is sent to Java as a null reference rather than being rejected here.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_remove_Lcom_jalrera_dal_entity_EPiccRemoveMode_B, __args);
		}

		static Delegate cb_setFelicaTimeOut_J;
#pragma warning disable 0169
		static Delegate GetSetFelicaTimeOut_JHandler ()
		{
			if (cb_setFelicaTimeOut_J == null)
				cb_setFelicaTimeOut_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFelicaTimeOut_J);
			return cb_setFelicaTimeOut_J;
		}

		/// <summary>
		/// Java-to-managed entry for setFelicaTimeOut; the Java long arrives as a 64-bit C# long
		/// with no conversion.
		/// </summary>
		static void n_SetFelicaTimeOut_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFelicaTimeOut (p0);
		}
#pragma warning restore 0169

		IntPtr id_setFelicaTimeOut_J;
		/// <summary>
		/// Calls the Java setFelicaTimeOut with signature (J)V, where J is the JNI code for a
		/// 64-bit long.
		/// </summary>
		public unsafe void SetFelicaTimeOut (long p0)
		{
			if (id_setFelicaTimeOut_J == IntPtr.Zero)
				id_setFelicaTimeOut_J = JNIEnv.GetMethodID (class_ref, "setFelicaTimeOut", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// The JValue constructor for long stores the full 64-bit value, so no range is
			// narrowed on the way to Java.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setFelicaTimeOut_J, __args);
		}

		static Delegate cb_setLed_B;
#pragma warning disable 0169
		static Delegate GetSetLed_BHandler ()
		{
			if (cb_setLed_B == null)
				cb_setLed_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetLed_B);
			return cb_setLed_B;
		}

		/// <summary>
		/// Java-to-managed entry for setLed, passing its single byte argument straight to the
		/// managed implementation.
		/// </summary>
		static void n_SetLed_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLed (p0);
		}
#pragma warning restore 0169

		IntPtr id_setLed_B;
		/// <summary>
		/// Forwards one sbyte to the Java setLed with signature (B)V.
		/// </summary>
		public unsafe void SetLed (sbyte p0)
		{
			if (id_setLed_B == IntPtr.Zero)
				id_setLed_B = JNIEnv.GetMethodID (class_ref, "setLed", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setLed_B, __args);
		}

		static Delegate cb_setParam_Lcom_jalrera_dal_entity_PiccPara_;
#pragma warning disable 0169
		static Delegate GetSetParam_Lcom_jalrera_dal_entity_PiccPara_Handler ()
		{
			if (cb_setParam_Lcom_jalrera_dal_entity_PiccPara_ == null)
				cb_setParam_Lcom_jalrera_dal_entity_PiccPara_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParam_Lcom_jalrera_dal_entity_PiccPara_);
			return cb_setParam_Lcom_jalrera_dal_entity_PiccPara_;
		}

		/// <summary>
		/// Java-to-managed entry for setParam; the incoming PiccPara handle is resolved to its
		/// managed peer without taking ownership.
		/// </summary>
		static void n_SetParam_Lcom_jalrera_dal_entity_PiccPara_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPicc __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPicc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.PiccPara p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetParam (p0);
		}
#pragma warning restore 0169

		IntPtr id_setParam_Lcom_jalrera_dal_entity_PiccPara_;
		/// <summary>
		/// Passes a PiccPara to the Java setParam; this is the counterpart of ReadParam, which
		/// returns the same type.
		/// </summary>
		public unsafe void SetParam (global::Com.Jalrera.Dal.Entity.PiccPara p0)
		{
			if (id_setParam_Lcom_jalrera_dal_entity_PiccPara_ == IntPtr.Zero)
				id_setParam_Lcom_jalrera_dal_entity_PiccPara_ = JNIEnv.GetMethodID (class_ref, "setParam", "(Lcom/jalrera/dal/entity/PiccPara;)V");
			JValue* __args = stackalloc JValue [1];
			// The object is sent by handle, so Java receives a reference to the existing PiccPara
			// rather than a copy; null becomes a Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setParam_Lcom_jalrera_dal_entity_PiccPara_, __args);
		}

		/// <summary>
		/// Static peer-member table for the IPicc interface, typed to this wrapper; java_class_ref,
		/// JniPeerMembers and ThresholdType all read from it, and it is built once per process
		/// during type initialization.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/IPicc", typeof (IPiccInvoker));
	}
}
