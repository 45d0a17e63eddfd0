/*
 * Wraps a Java object of class com/jalrera/dal/entity/IDReadResult so managed code can read and
 * write its twelve properties: nine strings and three Bitmaps. Every access crosses JNI into the
 * Java getter or setter, so the values live in the Java object and none are kept in managed
 * fields. The static _members table holds the JNI class and is the route for every call. Calls run
 * both ways: the property accessors call into Java, while each cb_ delegate and n_ callback lets
 * Java reach an override in a managed subclass, turning JNI handles into managed objects and back.
 * Strings are copied across as new local references that each setter deletes, while Bitmaps are
 * passed by their existing handle.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
        // Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']"
        [global::Android.Runtime.RegisterAttribute("com/jalrera/dal/entity/IDReadResult", DoNotGenerateAcw=true)]
        public class IDReadResult : global::Java.Lang.Object {
    /// <summary>
    /// Returns the JNI class handle held by _members; the reference belongs to _members, so callers
    /// use it without deleting it.
    /// </summary>
    internal static IntPtr class_ref {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    /// <summary>
    /// Returning this type's member table makes the base Java.Lang.Object resolve fields and
    /// methods against com/jalrera/dal/entity/IDReadResult rather than java/lang/Object.
    /// </summary>
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
    }

    /// <summary>
    /// The threshold class marks where this binding's Java class sits in the hierarchy, which lets
    /// the base class tell a plain IDReadResult apart from a managed subclass of it.
    /// </summary>
    protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Managed counterpart of ThresholdClass, read from _members so both always describe the same
    /// pair of types.
    /// </summary>
    protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used when a Java instance already exists and only needs a managed wrapper; transfer decides
    /// whether this wrapper takes over javaReference or leaves it with the caller.
    /// </summary>
    protected IDReadResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Created once for the whole type, keyed by the JNI class name; every getter and setter below
    /// hands it a "name.signature" key, and it resolves the matching Java method for that key.
    /// </summary>
    internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/IDReadResult", typeof (IDReadResult));

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/constructor[@name='IDReadResult' and count(parameter)=0]"
    [Register (".ctor", "()V", "")]
    public unsafe IDReadResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero Handle means the Java side built the object first and the runtime is now
        // attaching this managed peer to it; creating a second Java instance here would leave the
        // two halves unrelated.
        if (Handle != IntPtr.Zero)
            return;

        try {

            // GetType() is passed instead of typeof(IDReadResult) so that a managed subclass
            // creates an instance of its own Java class; the object is allocated here, but its
            // Java constructor has not run yet.
            JniObjectReference temp = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Binding the handle before FinishCreateInstance matters: if the Java constructor
            // calls an overridden method, the callback must already find this managed instance.
            // TransferLocalRef lets the wrapper take over the temporary local reference.
            SetHandle (temp.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the no-argument Java constructor, signature ()V, on the object allocated above.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
        finally {
        }
    }
    /// <summary>
    /// Holds the delegate for Java-to-managed calls of getAddress; it stays null until first
    /// requested and is then reused.
    /// </summary>
    static Delegate cb_getAddress;
#pragma warning disable 0169
    /// <summary>
    /// The Register attribute on the Address getter names this method, so the runtime finds it by
    /// name when a managed subclass is registered. That is also why warning 0169 is silenced around
    /// these members: nothing calls them directly.
    /// </summary>
    static Delegate GetGetAddressHandler ()
    {
        if (cb_getAddress == null)
            cb_getAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAddress);
        return cb_getAddress;
    }

    /// <summary>
    /// Entry point when Java calls getAddress on an instance whose class is a managed subclass.
    /// native__this is borrowed from the calling Java frame, so DoNotTransfer leaves it alone while
    /// the matching managed instance is looked up.
    /// </summary>
    static IntPtr n_GetAddress (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Address is virtual, so a subclass override produces the value. NewString hands Java a
        // fresh local reference as the return value, and a null string becomes Java null.
        return JNIEnv.NewString (__this.Address);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for the reverse path of setAddress, filled lazily by the handler below.
    /// </summary>
    static Delegate cb_setAddress_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Address setter; it creates the delegate once, and
    /// later requests get the same instance.
    /// </summary>
    static Delegate GetSetAddress_Ljava_lang_String_Handler ()
    {
        if (cb_setAddress_Ljava_lang_String_ == null)
            cb_setAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAddress_Ljava_lang_String_);
        return cb_setAddress_Ljava_lang_String_;
    }

    /// <summary>
    /// native_address belongs to the Java caller, so GetString copies its characters into a managed
    /// string without deleting the reference; a null Java argument arrives as a null string.
    /// </summary>
    static void n_SetAddress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_address)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string address = JNIEnv.GetString (native_address, JniHandleOwnership.DoNotTransfer);
        // Assigning through the virtual property sends the value to the subclass override, if
        // there is one.
        __this.Address = address;
    }
#pragma warning restore 0169

    /// <summary>
    /// Nothing is cached on the managed side. Reading Address twice makes two JNI calls and yields
    /// two separate managed strings, even when the Java value has not changed.
    /// </summary>
    public virtual unsafe string Address {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getAddress' and count(parameter)=0]"
        [Register ("getAddress", "()Ljava/lang/String;", "GetGetAddressHandler")]
        get {
            try {
                // The call goes through Java's virtual dispatch, so an override of getAddress in a
                // Java subclass is honoured. The key joins the method name and its JNI signature:
                // no arguments, returning java.lang.String.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAddress.()Ljava/lang/String;", this, null);
                // TransferLocalRef makes GetString copy the characters and then release the local
                // reference the call produced; a null Java result comes back as null.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setAddress", "(Ljava/lang/String;)V", "GetSetAddress_Ljava_lang_String_Handler")]
        set {
            // The Java string is created before the try, so the finally runs only once there is a
            // reference to free. Example: Address = "a" creates one local reference; setting null
            // creates a zero handle, and Java receives null.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                // A single stack slot is enough for the one argument; it lives only for this call,
                // which reads it before returning.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Signature (Ljava/lang/String;)V: one String argument, no return value.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAddress.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Deleting in finally also covers the case where the Java setter throws. Without
                // it, each assignment made from a thread that never returns to Java would leave
                // one more entry in the limited JNI local reference table.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getAuthority; it follows the same create-once rule as
    /// cb_getAddress.
    /// </summary>
    static Delegate cb_getAuthority;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Authority getter and found by the runtime through
    /// that name.
    /// </summary>
    static Delegate GetGetAuthorityHandler ()
    {
        if (cb_getAuthority == null)
            cb_getAuthority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthority);
        return cb_getAuthority;
    }

    /// <summary>
    /// Java-to-managed path for getAuthority; the this reference is borrowed, hence DoNotTransfer.
    /// </summary>
    static IntPtr n_GetAuthority (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Returns a new local reference to a copy of the managed value, which may come from a
        // subclass override.
        return JNIEnv.NewString (__this.Authority);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setAuthority.
    /// </summary>
    static Delegate cb_setAuthority_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Builds the setAuthority delegate on first request and returns the cached one afterwards.
    /// </summary>
    static Delegate GetSetAuthority_Ljava_lang_String_Handler ()
    {
        if (cb_setAuthority_Ljava_lang_String_ == null)
            cb_setAuthority_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAuthority_Ljava_lang_String_);
        return cb_setAuthority_Ljava_lang_String_;
    }

    /// <summary>
    /// Converts the borrowed Java string to a managed string and passes it to the virtual setter,
    /// which may be overridden.
    /// </summary>
    static void n_SetAuthority_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_authority)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The reference stays owned by Java, so only the characters are copied here.
        string authority = JNIEnv.GetString (native_authority, JniHandleOwnership.DoNotTransfer);
        __this.Authority = authority;
    }
#pragma warning restore 0169

    /// <summary>
    /// The Authority value lives in the Java object; each get or set is one JNI call.
    /// </summary>
    public virtual unsafe string Authority {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getAuthority' and count(parameter)=0]"
        [Register ("getAuthority", "()Ljava/lang/String;", "GetGetAuthorityHandler")]
        get {
            try {
                // Virtual Java dispatch reaches getAuthority, with signature ()Ljava/lang/String;.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAuthority.()Ljava/lang/String;", this, null);
                // The local reference is consumed by GetString, so nothing is left for this getter
                // to free.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setAuthority' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setAuthority", "(Ljava/lang/String;)V", "GetSetAuthority_Ljava_lang_String_Handler")]
        set {
            // Made before the try for the same reason as in Address: the finally frees only a
            // reference that was actually created.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Passes the single String argument to setAuthority through virtual dispatch.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAuthority.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees this setter's own local reference; whatever the Java side stored keeps its
                // own reference.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getAvatar, one of the three Bitmap properties.
    /// </summary>
    static Delegate cb_getAvatar;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Avatar getter; it creates the delegate once.
    /// </summary>
    static Delegate GetGetAvatarHandler ()
    {
        if (cb_getAvatar == null)
            cb_getAvatar = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAvatar);
        return cb_getAvatar;
    }

    /// <summary>
    /// Java-to-managed path for getAvatar; the result is a Bitmap object rather than a string.
    /// </summary>
    static IntPtr n_GetAvatar (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // ToLocalJniHandle gives Java a new local reference to the Bitmap's underlying Java object
        // for the return value; a null Avatar returns a zero handle, which Java sees as null.
        return JNIEnv.ToLocalJniHandle (__this.Avatar);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setAvatar.
    /// </summary>
    static Delegate cb_setAvatar_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Avatar setter.
    /// </summary>
    static Delegate GetSetAvatar_Landroid_graphics_Bitmap_Handler ()
    {
        if (cb_setAvatar_Landroid_graphics_Bitmap_ == null)
            cb_setAvatar_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAvatar_Landroid_graphics_Bitmap_);
        return cb_setAvatar_Landroid_graphics_Bitmap_;
    }

    /// <summary>
    /// Java-to-managed path for setAvatar; both incoming references are borrowed from the Java
    /// caller.
    /// </summary>
    static void n_SetAvatar_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_avatar)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Returns the Bitmap's existing managed wrapper when it has one, and otherwise creates
        // one. DoNotTransfer keeps the caller's reference untouched.
        global::Android.Graphics.Bitmap avatar = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_avatar, JniHandleOwnership.DoNotTransfer);
        // The virtual setter runs, so a subclass override receives the wrapped Bitmap.
        __this.Avatar = avatar;
    }
#pragma warning restore 0169

    /// <summary>
    /// Unlike the string properties, a read does not copy any data: the value is a managed wrapper
    /// around the Java Bitmap the object holds.
    /// </summary>
    public virtual unsafe global::Android.Graphics.Bitmap Avatar {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getAvatar' and count(parameter)=0]"
        [Register ("getAvatar", "()Landroid/graphics/Bitmap;", "GetGetAvatarHandler")]
        get {
            try {
                // Virtual call to getAvatar, signature ()Landroid/graphics/Bitmap;.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAvatar.()Landroid/graphics/Bitmap;", this, null);
                // TransferLocalRef lets GetObject take over the local reference. When the Bitmap
                // already has a managed wrapper, that wrapper is returned, so repeated reads can
                // yield the same instance.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setAvatar' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
        [Register ("setAvatar", "(Landroid/graphics/Bitmap;)V", "GetSetAvatar_Landroid_graphics_Bitmap_Handler")]
        set {
            // No new reference is created for a Bitmap argument, so the finally block has nothing
            // to release.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the Bitmap's own handle. The managed caller keeps its wrapper, and a null
                // value becomes a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                // Signature (Landroid/graphics/Bitmap;)V: one Bitmap argument, no return value.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAvatar.(Landroid/graphics/Bitmap;)V", this, __args);
            } finally {
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getBirth.
    /// </summary>
    static Delegate cb_getBirth;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Birth getter and created on first request.
    /// </summary>
    static Delegate GetGetBirthHandler ()
    {
        if (cb_getBirth == null)
            cb_getBirth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBirth);
        return cb_getBirth;
    }

    /// <summary>
    /// Java-to-managed path for getBirth, using the borrowed this reference.
    /// </summary>
    static IntPtr n_GetBirth (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Copies the string from a possible override into a new local reference that becomes the
        // Java return value.
        return JNIEnv.NewString (__this.Birth);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setBirth.
    /// </summary>
    static Delegate cb_setBirth_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Builds the setBirth delegate once.
    /// </summary>
    static Delegate GetSetBirth_Ljava_lang_String_Handler ()
    {
        if (cb_setBirth_Ljava_lang_String_ == null)
            cb_setBirth_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBirth_Ljava_lang_String_);
        return cb_setBirth_Ljava_lang_String_;
    }

    /// <summary>
    /// Copies the caller's Java string, then hands it to the virtual setter.
    /// </summary>
    static void n_SetBirth_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_birth)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string birth = JNIEnv.GetString (native_birth, JniHandleOwnership.DoNotTransfer);
        __this.Birth = birth;
    }
#pragma warning restore 0169

    /// <summary>
    /// Birth is passed as a plain string; this class does not parse or check its format, so any
    /// string, including null, goes through unchanged.
    /// </summary>
    public virtual unsafe string Birth {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getBirth' and count(parameter)=0]"
        [Register ("getBirth", "()Ljava/lang/String;", "GetGetBirthHandler")]
        get {
            try {
                // Calls getBirth through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBirth.()Ljava/lang/String;", this, null);
                // The copy is returned and the local reference released in the same step.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setBirth' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setBirth", "(Ljava/lang/String;)V", "GetSetBirth_Ljava_lang_String_Handler")]
        set {
            // An empty string still produces a real Java string; only null becomes a zero handle.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Sends the one-element argument array to setBirth.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setBirth.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Released whether or not setBirth throws.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getCardNo.
    /// </summary>
    static Delegate cb_getCardNo;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the CardNo getter.
    /// </summary>
    static Delegate GetGetCardNoHandler ()
    {
        if (cb_getCardNo == null)
            cb_getCardNo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardNo);
        return cb_getCardNo;
    }

    /// <summary>
    /// Java-to-managed path for getCardNo.
    /// </summary>
    static IntPtr n_GetCardNo (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The managed value is copied into a fresh Java string for the caller.
        return JNIEnv.NewString (__this.CardNo);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setCardNo.
    /// </summary>
    static Delegate cb_setCardNo_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Creates the setCardNo delegate once.
    /// </summary>
    static Delegate GetSetCardNo_Ljava_lang_String_Handler ()
    {
        if (cb_setCardNo_Ljava_lang_String_ == null)
            cb_setCardNo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardNo_Ljava_lang_String_);
        return cb_setCardNo_Ljava_lang_String_;
    }

    /// <summary>
    /// native_cardNo stays owned by Java; only its characters are copied.
    /// </summary>
    static void n_SetCardNo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNo)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string cardNo = JNIEnv.GetString (native_cardNo, JniHandleOwnership.DoNotTransfer);
        __this.CardNo = cardNo;
    }
#pragma warning restore 0169

    /// <summary>
    /// CardNo is kept as a string rather than a number, so leading zeros and any other characters
    /// survive the round trip unchanged.
    /// </summary>
    public virtual unsafe string CardNo {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getCardNo' and count(parameter)=0]"
        [Register ("getCardNo", "()Ljava/lang/String;", "GetGetCardNoHandler")]
        get {
            try {
                // Calls getCardNo through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCardNo.()Ljava/lang/String;", this, null);
                // A null Java value gives null, not an empty string.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setCardNo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setCardNo", "(Ljava/lang/String;)V", "GetSetCardNo_Ljava_lang_String_Handler")]
        set {
            // Example: CardNo = "007" creates one local reference holding exactly those three
            // characters.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Calls setCardNo with that single argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setCardNo.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the local reference made above.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getDn.
    /// </summary>
    static Delegate cb_getDn;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Dn getter.
    /// </summary>
    static Delegate GetGetDnHandler ()
    {
        if (cb_getDn == null)
            cb_getDn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDn);
        return cb_getDn;
    }

    /// <summary>
    /// Java-to-managed path for getDn.
    /// </summary>
    static IntPtr n_GetDn (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Returns a new local reference to a copy of the managed value.
        return JNIEnv.NewString (__this.Dn);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setDn.
    /// </summary>
    static Delegate cb_setDn_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Creates the setDn delegate once and reuses it.
    /// </summary>
    static Delegate GetSetDn_Ljava_lang_String_Handler ()
    {
        if (cb_setDn_Ljava_lang_String_ == null)
            cb_setDn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDn_Ljava_lang_String_);
        return cb_setDn_Ljava_lang_String_;
    }

    /// <summary>
    /// Copies the borrowed Java string and assigns it through the virtual setter.
    /// </summary>
    static void n_SetDn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dn)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string dn = JNIEnv.GetString (native_dn, JniHandleOwnership.DoNotTransfer);
        __this.Dn = dn;
    }
#pragma warning restore 0169

    /// <summary>
    /// Same pattern as Address: one JNI call per access, with no managed copy kept.
    /// </summary>
    public virtual unsafe string Dn {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getDn' and count(parameter)=0]"
        [Register ("getDn", "()Ljava/lang/String;", "GetGetDnHandler")]
        get {
            try {
                // Key "getDn.()Ljava/lang/String;" selects the no-argument getter that returns a
                // String.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDn.()Ljava/lang/String;", this, null);
                // The local reference is consumed while the string is read.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setDn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setDn", "(Ljava/lang/String;)V", "GetSetDn_Ljava_lang_String_Handler")]
        set {
            // Created before the try, so a failure here leaves nothing to clean up.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Calls setDn through virtual dispatch.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDn.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Releases the argument reference.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getEthnicity.
    /// </summary>
    static Delegate cb_getEthnicity;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Ethnicity getter.
    /// </summary>
    static Delegate GetGetEthnicityHandler ()
    {
        if (cb_getEthnicity == null)
            cb_getEthnicity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEthnicity);
        return cb_getEthnicity;
    }

    /// <summary>
    /// Java-to-managed path for getEthnicity.
    /// </summary>
    static IntPtr n_GetEthnicity (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Copies the managed result into a new Java string as the return value.
        return JNIEnv.NewString (__this.Ethnicity);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setEthnicity.
    /// </summary>
    static Delegate cb_setEthnicity_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Builds the setEthnicity delegate on first use.
    /// </summary>
    static Delegate GetSetEthnicity_Ljava_lang_String_Handler ()
    {
        if (cb_setEthnicity_Ljava_lang_String_ == null)
            cb_setEthnicity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEthnicity_Ljava_lang_String_);
        return cb_setEthnicity_Ljava_lang_String_;
    }

    /// <summary>
    /// The argument reference belongs to Java and is not deleted here.
    /// </summary>
    static void n_SetEthnicity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ethnicity)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string ethnicity = JNIEnv.GetString (native_ethnicity, JniHandleOwnership.DoNotTransfer);
        __this.Ethnicity = ethnicity;
    }
#pragma warning restore 0169

    /// <summary>
    /// Stored and returned as an uninterpreted string by this wrapper.
    /// </summary>
    public virtual unsafe string Ethnicity {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getEthnicity' and count(parameter)=0]"
        [Register ("getEthnicity", "()Ljava/lang/String;", "GetGetEthnicityHandler")]
        get {
            try {
                // Calls getEthnicity through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEthnicity.()Ljava/lang/String;", this, null);
                // Converts the result to a managed string and releases the reference.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setEthnicity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setEthnicity", "(Ljava/lang/String;)V", "GetSetEthnicity_Ljava_lang_String_Handler")]
        set {
            // Null maps to a zero handle, so Java receives null.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Calls setEthnicity with the one argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setEthnicity.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the reference even if the call throws.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getName.
    /// </summary>
    static Delegate cb_getName;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Name getter.
    /// </summary>
    static Delegate GetGetNameHandler ()
    {
        if (cb_getName == null)
            cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
        return cb_getName;
    }

    /// <summary>
    /// Java-to-managed path for getName.
    /// </summary>
    static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The return reference is new; JNI frees it when the native call returns to Java.
        return JNIEnv.NewString (__this.Name);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setName.
    /// </summary>
    static Delegate cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Creates the setName delegate once.
    /// </summary>
    static Delegate GetSetName_Ljava_lang_String_Handler ()
    {
        if (cb_setName_Ljava_lang_String_ == null)
            cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetName_Ljava_lang_String_);
        return cb_setName_Ljava_lang_String_;
    }

    /// <summary>
    /// Copies the Java string and forwards it to the virtual Name setter.
    /// </summary>
    static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
        __this.Name = name;
    }
#pragma warning restore 0169

    /// <summary>
    /// Reads and writes go straight to the Java object's getName and setName.
    /// </summary>
    public virtual unsafe string Name {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getName' and count(parameter)=0]"
        [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
        get {
            try {
                // Calls getName through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
                // Copies the result and releases the reference.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
        set {
            // Example: Name = "" creates a zero-length Java string, whereas null sends Java null.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Calls setName with one String argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setName.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the reference that NewString created.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getOffImage, a Bitmap property.
    /// </summary>
    static Delegate cb_getOffImage;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the OffImage getter.
    /// </summary>
    static Delegate GetGetOffImageHandler ()
    {
        if (cb_getOffImage == null)
            cb_getOffImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOffImage);
        return cb_getOffImage;
    }

    /// <summary>
    /// Java-to-managed path for getOffImage.
    /// </summary>
    static IntPtr n_GetOffImage (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Makes a new local reference to the Bitmap's Java object; null gives a zero handle.
        return JNIEnv.ToLocalJniHandle (__this.OffImage);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setOffImage.
    /// </summary>
    static Delegate cb_setOffImage_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
    /// <summary>
    /// Creates the setOffImage delegate once.
    /// </summary>
    static Delegate GetSetOffImage_Landroid_graphics_Bitmap_Handler ()
    {
        if (cb_setOffImage_Landroid_graphics_Bitmap_ == null)
            cb_setOffImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOffImage_Landroid_graphics_Bitmap_);
        return cb_setOffImage_Landroid_graphics_Bitmap_;
    }

    /// <summary>
    /// Both references are borrowed from the Java caller.
    /// </summary>
    static void n_SetOffImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_offImage)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Reuses or creates the managed wrapper for the incoming Bitmap.
        global::Android.Graphics.Bitmap offImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_offImage, JniHandleOwnership.DoNotTransfer);
        __this.OffImage = offImage;
    }
#pragma warning restore 0169

    /// <summary>
    /// Works like Avatar: values are Bitmap wrappers around Java objects, not copies of the pixel
    /// data.
    /// </summary>
    public virtual unsafe global::Android.Graphics.Bitmap OffImage {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getOffImage' and count(parameter)=0]"
        [Register ("getOffImage", "()Landroid/graphics/Bitmap;", "GetGetOffImageHandler")]
        get {
            try {
                // Calls getOffImage through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOffImage.()Landroid/graphics/Bitmap;", this, null);
                // The wrapper takes over the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setOffImage' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
        [Register ("setOffImage", "(Landroid/graphics/Bitmap;)V", "GetSetOffImage_Landroid_graphics_Bitmap_Handler")]
        set {
            // There is no allocation to undo, because the Bitmap's own handle is passed.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null becomes a zero handle, and Java receives null.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                // Calls setOffImage with the Bitmap argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOffImage.(Landroid/graphics/Bitmap;)V", this, __args);
            } finally {
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getOnImage.
    /// </summary>
    static Delegate cb_getOnImage;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the OnImage getter.
    /// </summary>
    static Delegate GetGetOnImageHandler ()
    {
        if (cb_getOnImage == null)
            cb_getOnImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnImage);
        return cb_getOnImage;
    }

    /// <summary>
    /// Java-to-managed path for getOnImage.
    /// </summary>
    static IntPtr n_GetOnImage (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Returns a fresh local reference for the Bitmap, or a zero handle when it is null.
        return JNIEnv.ToLocalJniHandle (__this.OnImage);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setOnImage.
    /// </summary>
    static Delegate cb_setOnImage_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
    /// <summary>
    /// Creates the setOnImage delegate once.
    /// </summary>
    static Delegate GetSetOnImage_Landroid_graphics_Bitmap_Handler ()
    {
        if (cb_setOnImage_Landroid_graphics_Bitmap_ == null)
            cb_setOnImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnImage_Landroid_graphics_Bitmap_);
        return cb_setOnImage_Landroid_graphics_Bitmap_;
    }

    /// <summary>
    /// Wraps the caller's Bitmap reference without taking ownership of it.
    /// </summary>
    static void n_SetOnImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onImage)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        global::Android.Graphics.Bitmap onImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_onImage, JniHandleOwnership.DoNotTransfer);
        // Passes the Bitmap to the virtual setter.
        __this.OnImage = onImage;
    }
#pragma warning restore 0169

    /// <summary>
    /// Same access pattern as Avatar and OffImage.
    /// </summary>
    public virtual unsafe global::Android.Graphics.Bitmap OnImage {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getOnImage' and count(parameter)=0]"
        [Register ("getOnImage", "()Landroid/graphics/Bitmap;", "GetGetOnImageHandler")]
        get {
            try {
                // Calls getOnImage through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOnImage.()Landroid/graphics/Bitmap;", this, null);
                // Returns the existing or a new managed wrapper for the Bitmap.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setOnImage' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
        [Register ("setOnImage", "(Landroid/graphics/Bitmap;)V", "GetSetOnImage_Landroid_graphics_Bitmap_Handler")]
        set {
            // No reference is created here, so nothing is deleted in the finally.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The caller keeps its own managed wrapper; Java receives the same underlying
                // object.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                // Calls setOnImage with the Bitmap argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnImage.(Landroid/graphics/Bitmap;)V", this, __args);
            } finally {
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getPeriod.
    /// </summary>
    static Delegate cb_getPeriod;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Period getter.
    /// </summary>
    static Delegate GetGetPeriodHandler ()
    {
        if (cb_getPeriod == null)
            cb_getPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPeriod);
        return cb_getPeriod;
    }

    /// <summary>
    /// Java-to-managed path for getPeriod.
    /// </summary>
    static IntPtr n_GetPeriod (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Copies the managed value into a new Java string.
        return JNIEnv.NewString (__this.Period);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setPeriod.
    /// </summary>
    static Delegate cb_setPeriod_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Builds the setPeriod delegate once.
    /// </summary>
    static Delegate GetSetPeriod_Ljava_lang_String_Handler ()
    {
        if (cb_setPeriod_Ljava_lang_String_ == null)
            cb_setPeriod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPeriod_Ljava_lang_String_);
        return cb_setPeriod_Ljava_lang_String_;
    }

    /// <summary>
    /// Copies the borrowed Java string and assigns it through the virtual setter.
    /// </summary>
    static void n_SetPeriod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_period)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string period = JNIEnv.GetString (native_period, JniHandleOwnership.DoNotTransfer);
        __this.Period = period;
    }
#pragma warning restore 0169

    /// <summary>
    /// Passed through as a plain string; this wrapper neither splits nor validates it.
    /// </summary>
    public virtual unsafe string Period {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getPeriod' and count(parameter)=0]"
        [Register ("getPeriod", "()Ljava/lang/String;", "GetGetPeriodHandler")]
        get {
            try {
                // Calls getPeriod through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPeriod.()Ljava/lang/String;", this, null);
                // Releases the local reference after copying the string.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setPeriod' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setPeriod", "(Ljava/lang/String;)V", "GetSetPeriod_Ljava_lang_String_Handler")]
        set {
            // Creates the argument string before the try.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Calls setPeriod with one String argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setPeriod.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the argument reference.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    /// <summary>
    /// Delegate cache for Java calls of getSex.
    /// </summary>
    static Delegate cb_getSex;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Sex getter.
    /// </summary>
    static Delegate GetGetSexHandler ()
    {
        if (cb_getSex == null)
            cb_getSex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSex);
        return cb_getSex;
    }

    /// <summary>
    /// Java-to-managed path for getSex.
    /// </summary>
    static IntPtr n_GetSex (IntPtr jnienv, IntPtr native__this)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // Returns a new Java string built from the managed value.
        return JNIEnv.NewString (__this.Sex);
    }
#pragma warning restore 0169

    /// <summary>
    /// Delegate cache for Java calls of setSex.
    /// </summary>
    static Delegate cb_setSex_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Creates the setSex delegate once.
    /// </summary>
    static Delegate GetSetSex_Ljava_lang_String_Handler ()
    {
        if (cb_setSex_Ljava_lang_String_ == null)
            cb_setSex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSex_Ljava_lang_String_);
        return cb_setSex_Ljava_lang_String_;
    }

    /// <summary>
    /// Copies the borrowed string and forwards it to the virtual Sex setter.
    /// </summary>
    static void n_SetSex_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sex)
    {
        global::Com.Jalrera.Dal.Entity.IDReadResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IDReadResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string sex = JNIEnv.GetString (native_sex, JniHandleOwnership.DoNotTransfer);
        __this.Sex = sex;
    }
#pragma warning restore 0169

    /// <summary>
    /// Last of the nine string properties; it follows the same get and set pattern as Address.
    /// </summary>
    public virtual unsafe string Sex {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='getSex' and count(parameter)=0]"
        [Register ("getSex", "()Ljava/lang/String;", "GetGetSexHandler")]
        get {
            try {
                // Calls getSex through virtual dispatch.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSex.()Ljava/lang/String;", this, null);
                // Copies the result and releases the reference.
                return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IDReadResult']/method[@name='setSex' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setSex", "(Ljava/lang/String;)V", "GetSetSex_Ljava_lang_String_Handler")]
        set {
            // Null produces a zero handle and reaches Java as null.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Calls setSex with the one argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setSex.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the argument reference whether or not setSex throws.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

}
}
