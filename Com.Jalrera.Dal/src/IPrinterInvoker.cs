/*
 * Wraps a Java object that implements the IPrinter interface so .NET code can call it through JNI,
 * and also carries calls that arrive from Java into a managed IPrinter. For calls going out to
 * Java, the constructor checks the handle's type and keeps a global reference to the object's
 * runtime class. Each member then looks up its JNI method ID against that class on first use,
 * packs its arguments into a stack-allocated JValue array and invokes the Java method on Handle.
 * For calls coming in from Java, each Get…Handler builds and caches a static delegate around an n_
 * method. That n_ method resolves the Java this reference to its managed IPrinter and calls the
 * member of the same name with unwrapped arguments. Dispose releases the class reference that
 * every outgoing method-ID lookup depends on.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Jalrera.Dal {

	/// <summary>
	/// Binds this wrapper to the Java interface com/jalrera/dal/IPrinter. A Java object that implements
	/// it is reached from .NET through this class, and Java calls to the .NET side go through the
	/// n_ handlers below.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/IPrinter", DoNotGenerateAcw=true)]
	internal class IPrinterInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IPrinter {

		/// <summary>
		/// The Java class of the interface itself, resolved by _members from its JNI name. It is
		/// static and shared by all instances, unlike class_ref, and it is what Validate tests each
		/// incoming handle against.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Interop runtime this type's JNI name and managed type through the single
		/// shared _members instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reported to the Java.Lang.Object base as this peer's class. It is the wrapped object's
		/// runtime class set in the constructor, not the interface class, and it reads IntPtr.Zero
		/// once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type registered in _members, which is IPrinterInvoker itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object. Every per-instance
		/// method-ID lookup below goes through it, so the implementing class is searched rather
		/// than only the interface. This instance owns it and releases it only in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a raw handle to a managed IPrinter through the base lookup. transfer states whether
		/// the caller's reference is handed over or left with the caller. The new modifier hides an
		/// inherited member of the same name.
		/// </summary>
		public static new global::Com.Jalrera.Dal.IPrinter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base constructor call, before any wrapper state exists. A
		/// handle to an object that does not implement com.jalrera.dal.IPrinter therefore throws
		/// InvalidCastException, and no half-built peer is left behind.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any class that implements the interface, so a concrete printer
			// object passes even though its class differs from java_class_ref.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IPrinter"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before the base tears down the object handle. The zero check,
		/// together with the reset to IntPtr.Zero, makes a repeated Dispose skip the delete instead
		/// of freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, and the base constructor then takes the handle with the given
		/// ownership. Handle becomes usable only in the constructor body, which is why the class
		/// lookup happens there and not in the initializer.
		/// </summary>
		public IPrinterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that stays valid only until the current
			// native frame returns. It is promoted to a global reference so that later calls can
			// use it. The local reference is then freed at once, so the JNI local-reference table
			// does not grow with each wrapper created.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each member below comes with two fields. The cb_ field is a static delegate cache for
		/// calls coming from Java. The id_ field is a per-instance method-ID cache for calls going
		/// to Java. Null or IntPtr.Zero means the value has not been built yet. The signature "()I"
		/// means no parameters and an int return.
		/// </summary>
		static Delegate cb_getCutMode;
		IntPtr id_getCutMode;
		public int CutMode {
			get {
				// The method ID is looked up on the first read for this wrapper and reused
				// afterward. Because the cache is an instance field, a new wrapper for the same
				// Java object repeats the lookup.
				if (id_getCutMode == IntPtr.Zero)
					id_getCutMode = JNIEnv.GetMethodID (class_ref, "getCutMode", "()I");
				// CallIntMethod makes a virtual call on the wrapped object and returns the Java
				// int directly as a C# int, with no conversion.
				return JNIEnv.CallIntMethod  (Handle, id_getCutMode);
			}
		}

		static Delegate cb_getDotLine;
		IntPtr id_getDotLine;
		public int DotLine {
			get {
				if (id_getDotLine == IntPtr.Zero)
					id_getDotLine = JNIEnv.GetMethodID (class_ref, "getDotLine", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getDotLine);
			}
		}

		static Delegate cb_getStatus;
		IntPtr id_getStatus;
		/// <summary>
		/// Each read makes a fresh call into Java. Only the method ID is cached, never the returned
		/// value, so consecutive reads can differ if the Java object's state changes.
		/// </summary>
		public int Status {
			get {
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getStatus);
			}
		}

		static Delegate cb_cutPaper_I;
		IntPtr id_cutPaper_I;
		public unsafe void CutPaper (int p0)
		{
			if (id_cutPaper_I == IntPtr.Zero)
				id_cutPaper_I = JNIEnv.GetMethodID (class_ref, "cutPaper", "(I)V");
			// Arguments travel in a JValue array sized to the Java parameter count and placed on
			// the stack. It lives only until this method returns, which is enough because
			// CallVoidMethod finishes the Java call before returning.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_cutPaper_I, __args);
		}

		static Delegate cb_doubleHeight_ZZ;
		IntPtr id_doubleHeight_ZZ;
		/// <summary>
		/// "(ZZ)V" stands for two Java booleans and a void return. JValue(bool) stores each value
		/// as a jboolean, in the order p0 then p1, and that order must match the Java parameters.
		/// </summary>
		public unsafe void DoubleHeight (bool p0, bool p1)
		{
			if (id_doubleHeight_ZZ == IntPtr.Zero)
				id_doubleHeight_ZZ = JNIEnv.GetMethodID (class_ref, "doubleHeight", "(ZZ)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_doubleHeight_ZZ, __args);
		}

		static Delegate cb_doubleWidth_ZZ;
		IntPtr id_doubleWidth_ZZ;
		public unsafe void DoubleWidth (bool p0, bool p1)
		{
			if (id_doubleWidth_ZZ == IntPtr.Zero)
				id_doubleWidth_ZZ = JNIEnv.GetMethodID (class_ref, "doubleWidth", "(ZZ)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_doubleWidth_ZZ, __args);
		}

		static Delegate cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_;
		IntPtr id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_;
		/// <summary>
		/// The signature names both parameter classes in full. The lookup fails if the object's
		/// runtime class has no fontSet method with exactly these two parameter types.
		/// </summary>
		public unsafe void FontSet (global::Com.Jalrera.Dal.Entity.EFontTypeAscii p0, global::Com.Jalrera.Dal.Entity.EFontTypeExtCode p1)
		{
			if (id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ == IntPtr.Zero)
				id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ = JNIEnv.GetMethodID (class_ref, "fontSet", "(Lcom/jalrera/dal/entity/EFontTypeAscii;Lcom/jalrera/dal/entity/EFontTypeExtCode;)V");
			JValue* __args = stackalloc JValue [2];
			// A null argument is sent as IntPtr.Zero, which Java receives as null. A non-null
			// argument is cast to Java.Lang.Object to reach its handle. If the argument does not
			// derive from Java.Lang.Object, the cast throws InvalidCastException before any Java
			// call is made.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_, __args);
		}

		static Delegate cb_init;
		IntPtr id_init;
		/// <summary>
		/// With no arguments, the overload of CallVoidMethod that takes no JValue array is used, so
		/// this method needs no unsafe block.
		/// </summary>
		public void Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_init);
		}

		static Delegate cb_invert_Z;
		IntPtr id_invert_Z;
		public unsafe void Invert (bool p0)
		{
			if (id_invert_Z == IntPtr.Zero)
				id_invert_Z = JNIEnv.GetMethodID (class_ref, "invert", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_invert_Z, __args);
		}

		static Delegate cb_leftIndent_I;
		IntPtr id_leftIndent_I;
		public unsafe void LeftIndent (int p0)
		{
			if (id_leftIndent_I == IntPtr.Zero)
				id_leftIndent_I = JNIEnv.GetMethodID (class_ref, "leftIndent", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_leftIndent_I, __args);
		}

		static Delegate cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_;
		IntPtr id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_;
		/// <summary>
		/// Java has two overloads named print. Each has its own method-ID field and its own full
		/// signature, and the signature is the only thing that tells them apart at lookup. The
		/// listener parameter type is the nested IPinterListener, written with $ in its JNI name.
		/// </summary>
		public unsafe void Print (global::Android.Graphics.Bitmap p0, global::Com.Jalrera.Dal.IPrinterPinterListener p1)
		{
			if (id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ == IntPtr.Zero)
				id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ = JNIEnv.GetMethodID (class_ref, "print", "(Landroid/graphics/Bitmap;Lcom/jalrera/dal/IPrinter$IPinterListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_, __args);
		}

		static Delegate cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_;
		IntPtr id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_;
		/// <summary>
		/// As a worked example, "(Landroid/graphics/Bitmap;I…/IPrinter$IPinterListener;)V" reads as
		/// a Bitmap, an int and a listener, with a void return. These match the JValue slots 0, 1
		/// and 2 filled below. Reordering the slots would pass values to the wrong Java parameters.
		/// </summary>
		public unsafe void Print (global::Android.Graphics.Bitmap p0, int p1, global::Com.Jalrera.Dal.IPrinterPinterListener p2)
		{
			if (id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ == IntPtr.Zero)
				id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ = JNIEnv.GetMethodID (class_ref, "print", "(Landroid/graphics/Bitmap;ILcom/jalrera/dal/IPrinter$IPinterListener;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_, __args);
		}

		static Delegate cb_printBitmap_Landroid_graphics_Bitmap_;
		IntPtr id_printBitmap_Landroid_graphics_Bitmap_;
		public unsafe void PrintBitmap (global::Android.Graphics.Bitmap p0)
		{
			if (id_printBitmap_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_printBitmap_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "printBitmap", "(Landroid/graphics/Bitmap;)V");
			JValue* __args = stackalloc JValue [1];
			// The Bitmap's existing handle is passed as it is. No new JNI reference is created, so
			// there is nothing to free after the call, unlike in PrintStr.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_printBitmap_Landroid_graphics_Bitmap_, __args);
		}

		static Delegate cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I;
		IntPtr id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I;
		/// <summary>
		/// The int in "(Landroid/graphics/Bitmap;I)V" goes into slot 1 unchanged. This wrapper
		/// applies no range check to it.
		/// </summary>
		public unsafe void PrintBitmapWithMonoThreshold (global::Android.Graphics.Bitmap p0, int p1)
		{
			if (id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I == IntPtr.Zero)
				id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "printBitmapWithMonoThreshold", "(Landroid/graphics/Bitmap;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I, __args);
		}

		static Delegate cb_printStr_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_printStr_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void PrintStr (string p0, string p1)
		{
			if (id_printStr_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_printStr_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "printStr", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Strings have no existing Java handle, unlike the object arguments, so each one is
			// first copied into a new Java string held by a local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_printStr_Ljava_lang_String_Ljava_lang_String_, __args);
			// The two local references made above are freed once the call returns. Without this,
			// each call would leave two more entries in the current JNI local-reference frame.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_setGray_I;
		IntPtr id_setGray_I;
		public unsafe void SetGray (int p0)
		{
			if (id_setGray_I == IntPtr.Zero)
				id_setGray_I = JNIEnv.GetMethodID (class_ref, "setGray", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setGray_I, __args);
		}

		static Delegate cb_spaceSet_BB;
		IntPtr id_spaceSet_BB;
		/// <summary>
		/// sbyte maps to Java's signed 8-bit byte ("B"), so each value is limited to -128..127 by
		/// its C# type. A caller holding a byte value such as 200 must convert it, and an unchecked
		/// (sbyte) cast turns 200 into -56.
		/// </summary>
		public unsafe void SpaceSet (sbyte p0, sbyte p1)
		{
			if (id_spaceSet_BB == IntPtr.Zero)
				id_spaceSet_BB = JNIEnv.GetMethodID (class_ref, "spaceSet", "(BB)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_spaceSet_BB, __args);
		}

		static Delegate cb_start;
		IntPtr id_start;
		/// <summary>
		/// Returns whatever int the Java start method returns. The wrapper does not interpret or
		/// check it.
		/// </summary>
		public int Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_start);
		}

		static Delegate cb_step_I;
		IntPtr id_step_I;
		public unsafe void Step (int p0)
		{
			if (id_step_I == IntPtr.Zero)
				id_step_I = JNIEnv.GetMethodID (class_ref, "step", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_step_I, __args);
		}

		/// <summary>
		/// Builds the delegate on the first request and stores it in the static field, so every
		/// later request returns that same delegate object. Func&lt;IntPtr, IntPtr, int&gt; mirrors
		/// the native shape: the JNI environment pointer, the Java this reference and an int
		/// result.
		/// </summary>
		static Delegate GetGetCutModeHandler ()
		{
			if (cb_getCutMode == null)
				cb_getCutMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCutMode);
			return cb_getCutMode;
		}

		static int n_GetCutMode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because the reference belongs to the calling Java frame, so
			// this lookup must neither take ownership of it nor delete it. The resolved object is
			// then used through the IPrinter interface, so the call dispatches to whatever managed
			// type is registered for that Java instance.
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CutMode;
		}

		static Delegate GetGetDotLineHandler ()
		{
			if (cb_getDotLine == null)
				cb_getDotLine = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDotLine);
			return cb_getDotLine;
		}

		static int n_GetDotLine (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DotLine;
		}

		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatus);
			return cb_getStatus;
		}

		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Status;
		}

		static Delegate GetCutPaper_IHandler ()
		{
			if (cb_cutPaper_I == null)
				cb_cutPaper_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CutPaper_I);
			return cb_cutPaper_I;
		}

		/// <summary>
		/// Primitive arguments such as p0 arrive as plain C# values and pass straight through with
		/// no conversion.
		/// </summary>
		static void n_CutPaper_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CutPaper (p0);
		}

		static Delegate GetDoubleHeight_ZZHandler ()
		{
			if (cb_doubleHeight_ZZ == null)
				cb_doubleHeight_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_DoubleHeight_ZZ);
			return cb_doubleHeight_ZZ;
		}

		/// <summary>
		/// Java booleans arrive already converted to C# bool, matching the Action&lt;IntPtr,
		/// IntPtr, bool, bool&gt; shape that GetDoubleHeight_ZZHandler uses.
		/// </summary>
		static void n_DoubleHeight_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoubleHeight (p0, p1);
		}

		static Delegate GetDoubleWidth_ZZHandler ()
		{
			if (cb_doubleWidth_ZZ == null)
				cb_doubleWidth_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_DoubleWidth_ZZ);
			return cb_doubleWidth_ZZ;
		}

		static void n_DoubleWidth_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoubleWidth (p0, p1);
		}

		static Delegate GetFontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_Handler ()
		{
			if (cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ == null)
				cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_);
			return cb_fontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_;
		}

		/// <summary>
		/// Object parameters arrive as raw IntPtr handles, so this handler takes four IntPtr
		/// values. The delegate type in the matching Get…Handler has to list exactly that shape.
		/// </summary>
		static void n_FontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each object argument is wrapped the same way as this and likewise without taking
			// ownership. A Java null arrives as IntPtr.Zero.
			global::Com.Jalrera.Dal.Entity.EFontTypeAscii p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeAscii> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EFontTypeExtCode p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFontTypeExtCode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FontSet (p0, p1);
		}

		static Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
			return cb_init;
		}

		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Init has no parameters, so beyond resolving this, the handler only forwards the
			// call.
			__this.Init ();
		}

		static Delegate GetInvert_ZHandler ()
		{
			if (cb_invert_Z == null)
				cb_invert_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Invert_Z);
			return cb_invert_Z;
		}

		static void n_Invert_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Invert (p0);
		}

		static Delegate GetLeftIndent_IHandler ()
		{
			if (cb_leftIndent_I == null)
				cb_leftIndent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_LeftIndent_I);
			return cb_leftIndent_I;
		}

		static void n_LeftIndent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LeftIndent (p0);
		}

		static Delegate GetPrint_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_Handler ()
		{
			if (cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ == null)
				cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_);
			return cb_print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_;
		}

		static void n_Print_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.IPrinterPinterListener p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinterPinterListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Print (p0, p1);
		}

		/// <summary>
		/// Here the int sits between the two object handles, so the Action type parameters run
		/// IntPtr, IntPtr, IntPtr, int, IntPtr. That order must match n_Print_…'s parameter list
		/// and the Java signature.
		/// </summary>
		static Delegate GetPrint_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_Handler ()
		{
			if (cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ == null)
				cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_);
			return cb_print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_;
		}

		static void n_Print_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener is looked up as the managed IPrinterPinterListener type. This lets a
			// .NET implementation passed to Java earlier come back as the same managed object.
			global::Com.Jalrera.Dal.IPrinterPinterListener p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinterPinterListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Print (p0, p1, p2);
		}

		static Delegate GetPrintBitmap_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_printBitmap_Landroid_graphics_Bitmap_ == null)
				cb_printBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PrintBitmap_Landroid_graphics_Bitmap_);
			return cb_printBitmap_Landroid_graphics_Bitmap_;
		}

		static void n_PrintBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PrintBitmap (p0);
		}

		static Delegate GetPrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I == null)
				cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_PrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I);
			return cb_printBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I;
		}

		static void n_PrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// The threshold int arrives as a plain value and reaches PrintBitmapWithMonoThreshold
			// unchanged, together with the wrapped Bitmap.
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PrintBitmapWithMonoThreshold (p0, p1);
		}

		static Delegate GetPrintStr_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_printStr_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_printStr_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PrintStr_Ljava_lang_String_Ljava_lang_String_);
			return cb_printStr_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_PrintStr_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string's contents into a new .NET string. DoNotTransfer
			// leaves the argument's local reference alone, because JNI frees argument references
			// when the native call returns.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PrintStr (p0, p1);
		}

		static Delegate GetSetGray_IHandler ()
		{
			if (cb_setGray_I == null)
				cb_setGray_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGray_I);
			return cb_setGray_I;
		}

		static void n_SetGray_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetGray (p0);
		}

		static Delegate GetSpaceSet_BBHandler ()
		{
			if (cb_spaceSet_BB == null)
				cb_spaceSet_BB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte, sbyte>) n_SpaceSet_BB);
			return cb_spaceSet_BB;
		}

		/// <summary>
		/// Java bytes arrive as sbyte with their sign kept, so a Java byte of -1 reaches SpaceSet
		/// as -1, not as 255.
		/// </summary>
		static void n_SpaceSet_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SpaceSet (p0, p1);
		}

		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// The int that the managed Start returns goes back to the Java caller as its return value.
		/// </summary>
		static int n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Start ();
		}

		static Delegate GetStep_IHandler ()
		{
			if (cb_step_I == null)
				cb_step_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Step_I);
			return cb_step_I;
		}

		static void n_Step_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Like every n_ handler, this one resolves the Java this reference before the call.
			// The IPrinter it finds is whichever managed object is registered for that Java
			// instance.
			global::Com.Jalrera.Dal.IPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Step (p0);
		}

		/// <summary>
		/// Holds the JNI class name together with this managed type, and backs java_class_ref,
		/// JniPeerMembers and ThresholdType. As a static readonly field, it is initialized before
		/// its first use, including the use in Validate during the very first construction.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/IPrinter", typeof (IPrinterInvoker));
	}
}
