/*
 * Lets managed code call a Java object that implements com/jalrera/dal/ISignPad through JNI, and
 * lets calls from Java reach a managed ISignPad. The constructor checks the handle against that
 * interface and keeps a global reference to the object's concrete class. Each of the four instance
 * methods looks up its method ID on that class on first use, caches it, and invokes it on Handle.
 * The static n_ methods go the other way: they resolve the managed peer and forward to it, and
 * each Get...Handler builds its delegate once. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Invoker that wraps a Java object implementing com.jalrera.dal.ISignPad so managed code can call
	/// it; no Java callable wrapper is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/ISignPad", DoNotGenerateAcw=true)]
	internal class ISignPadInvoker : global::Java.Lang.Object, ISignPad {
		/// <summary>
		/// Lookup table keyed on the interface name; java_class_ref resolves to the interface class
		/// itself and is used only by Validate, while method IDs are looked up on class_ref.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/ISignPad", typeof (ISignPadInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// zeroed by Dispose; every method ID lookup below depends on it being set.
		/// </summary>
		private nint class_ref;

		public static ISignPad GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISignPad> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose Java object is not an ISignPad
		/// throws InvalidCastException naming its actual class before this wrapper takes ownership
		/// of the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ISignPad"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion means a second Dispose skips DeleteGlobalRef instead of
			// deleting the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISignPadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only in the current JNI frame,
			// so it is promoted to a global one for the wrapper's lifetime and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each method ID starts at zero, is filled in on that method's first call, and is then
		/// reused by later calls on this instance.
		/// </summary>
		IntPtr id_cancel;
		IntPtr id_displayWord_IIBBBI;
		IntPtr id_showIdleScreen;
		IntPtr id_signStart_Ljava_lang_String_;
		public unsafe int DisplayWord (int p0, int p1, sbyte p2, sbyte p3, sbyte p4, int p5)
		{
			if (id_displayWord_IIBBBI == IntPtr.Zero)
				id_displayWord_IIBBBI = JNIEnv.GetMethodID (class_ref, "displayWord", "(IIBBBI)I");
			// The six values go in the order of the Java signature (IIBBBI)I, with each sbyte
			// passed as a Java byte.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			var __rm = JNIEnv.CallIntMethod (Handle, id_displayWord_IIBBBI, __args);
			return __rm;
		}
		/// <summary>
		/// Held in a static field so one delegate per method is created and stays reachable for as
		/// long as Java may call back through it.
		/// </summary>
		static Delegate cb_displayWord_IIBBBI;
		static Delegate GetDisplayWord_IIBBBIHandler ()
		{
			if (cb_displayWord_IIBBBI == null)
				cb_displayWord_IIBBBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, sbyte, sbyte, sbyte, int, int>) n_DisplayWord_IIBBBI);
			return cb_displayWord_IIBBBI;
		}
		static int n_DisplayWord_IIBBBI (IntPtr jnienv, IntPtr native__this, int p0, int p1, sbyte p2, sbyte p3, sbyte p4, int p5)
		{
			// The Java this reference is borrowed, so DoNotTransfer leaves it owned by the caller.
			global::Com.Jalrera.Dal.ISignPad __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISignPad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DisplayWord (p0, p1, p2, p3, p4, p5);
		}
		public unsafe Com.Jalrera.Dal.Entity.SignPadResp SignStart (string p0)
		{
			if (id_signStart_Ljava_lang_String_ == IntPtr.Zero)
				id_signStart_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "signStart", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/SignPadResp;");
			// The managed string is copied into a new Java string, and that local reference is
			// deleted only after the call returns, because Java needs it during the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// TransferLocalRef hands the returned reference to the SignPadResp wrapper, so it is
			// not freed separately here.
			global::Com.Jalrera.Dal.Entity.SignPadResp __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (JNIEnv.CallObjectMethod  (Handle, id_signStart_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
		static Delegate cb_signStart_Ljava_lang_String_;
		static Delegate GetSignStart_Ljava_lang_String_Handler ()
		{
			if (cb_signStart_Ljava_lang_String_ == null)
				cb_signStart_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SignStart_Ljava_lang_String_);
			return cb_signStart_Ljava_lang_String_;
		}
		static IntPtr n_SignStart_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ISignPad __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISignPad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed SignPadResp into a local reference that the Java
			// caller receives.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SignStart (p0));
			return __ret;
		}
		public int Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()I");
			var __rm = JNIEnv.CallIntMethod (Handle, id_cancel);
			return __rm;
		}
		static Delegate cb_cancel;
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Cancel);
			return cb_cancel;
		}
		static int n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISignPad __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISignPad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Cancel ();
		}
		public int ShowIdleScreen ()
		{
			if (id_showIdleScreen == IntPtr.Zero)
				id_showIdleScreen = JNIEnv.GetMethodID (class_ref, "showIdleScreen", "()I");
			var __rm = JNIEnv.CallIntMethod (Handle, id_showIdleScreen);
			return __rm;
		}
		static Delegate cb_showIdleScreen;
		static Delegate GetShowIdleScreenHandler ()
		{
			if (cb_showIdleScreen == null)
				cb_showIdleScreen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ShowIdleScreen);
			return cb_showIdleScreen;
		}
		static int n_ShowIdleScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ISignPad __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ISignPad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShowIdleScreen ();
		}
	}
}
