/*
 * Exposes the Java class org/welvoza/core/LngLatVector to managed code as a list-like wrapper of
 * LngLat items, where each member forwards over JNI to the Java method with the matching
 * signature. Managed calls go through the shared _members cache, which looks up Java members by
 * "name.signature" keys such as "get.(I)Lorg/welvoza/core/LngLat;". Calls in the other direction,
 * when Java invokes an overridden method on a managed subclass, arrive at the static n_ methods,
 * which find the managed wrapper and call the virtual member. The Get...Handler methods named in
 * each Register attribute build those entry points once and cache them. A Java object must be
 * bound through one of the constructors before any instance member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core
{
    /// <summary>
    /// DoNotGenerateAcw = true stops a Java wrapper class being produced for this type, because the
    /// Java class named here already exists and is bound as it stands.
    /// </summary>
    [Register ("org/welvoza/core/LngLatVector", DoNotGenerateAcw = true)]
    public class LngLatVector : Java.Lang.Object
    {
        /// <summary>
        /// Caches the JNI class reference and the method and field IDs for this Java class; a
        /// signature key below that matches no Java member fails when it is first looked up at run
        /// time, not at build time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/LngLatVector", typeof (LngLatVector));

        /// <summary>
        /// Delegates for Java-to-managed callbacks, each null until its Get...Handler method first
        /// runs and reused after that.
        /// </summary>
        static Delegate cb_isEmpty;
        static Delegate cb_add_Lorg_welvoza_core_LngLat_;
        static Delegate cb_capacity;
        static Delegate cb_clear;
        static Delegate cb_delete;
        static Delegate cb_get_I;
        static Delegate cb_reserve_J;
        static Delegate cb_set_ILorg_welvoza_core_LngLat_;
        static Delegate cb_size;
        static Delegate cb_swigGetRawPtr;

        /// <summary>
        /// Backed by the Java boolean field swigCMemOwn inside the Java object, not by managed
        /// storage, so each get or set is a JNI field access on the current handle.
        /// </summary>
        [Register ("swigCMemOwn")]
        protected bool SwigCMemOwn {
            get { return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this); }
            set { _members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value); }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, the same one ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type these bindings belong to, so its member handling resolves against this
        /// class rather than java.lang.Object.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the passed reference or only borrows it. The runtime uses this path when a Java
        /// reference becomes a managed object, for example inside GetObject.
        /// </summary>
        protected LngLatVector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its ()V constructor and binds it to this wrapper.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe LngLatVector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the Java side created this managed peer itself;
            // returning here keeps a second Java object from being created for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() makes a managed subclass allocate its own Java class. The handle must be
            // stored before FinishCreateInstance, which runs the Java constructor on this.
            var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef: the wrapper takes over the local reference from the call and keeps
            // its own reference instead, so nothing else may delete it.
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// n is passed unchanged as a Java long to the (J)V constructor, with no range check on the
        /// managed side.
        /// </summary>
        [Register (".ctor", "(J)V", "")]
        public unsafe LngLatVector (long n) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The arguments live on the stack only across the two JNI calls; their order and types
            // must follow the signature string.
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (n);
            var instance = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), args);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(J)V", this, args);
        }

        /// <summary>
        /// Hands cPtr and cMemoryOwn unchanged to the Java (JZ)V constructor as a long and a
        /// boolean; this wrapper keeps only the resulting Java handle.
        /// </summary>
        [Register (".ctor", "(JZ)V", "")]
        public unsafe LngLatVector (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue [2];
            args [0] = new JniArgumentValue (cPtr);
            args [1] = new JniArgumentValue (cMemoryOwn);
            var instance = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), args);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, args);
        }

        /// <summary>
        /// The runtime finds this method by the name given in the Register attribute on IsEmpty, so
        /// renaming it without updating that string breaks callback registration.
        /// </summary>
        static Delegate GetIsEmptyHandler ()
        {
            if (cb_isEmpty == null)
                cb_isEmpty = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsEmpty));
            return cb_isEmpty;
        }

        /// <summary>
        /// Borrows native__this (DoNotTransfer) and reads the virtual IsEmpty, so an override in a
        /// managed subclass is the one that runs.
        /// </summary>
        static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsEmpty;
        }

        /// <summary>
        /// Calls Java isEmpty()Z on every read; nothing is cached on the managed side, so the
        /// result follows changes made from Java.
        /// </summary>
        public virtual unsafe bool IsEmpty {
            [Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEmpty.()Z", this, null); }
        }

        static Delegate GetAdd_Lorg_welvoza_core_LngLat_Handler ()
        {
            if (cb_add_Lorg_welvoza_core_LngLat_ == null)
                cb_add_Lorg_welvoza_core_LngLat_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_Add_Lorg_welvoza_core_LngLat_));
            return cb_add_Lorg_welvoza_core_LngLat_;
        }

        /// <summary>
        /// Both references are only borrowed from the Java caller, which still owns them; a Java
        /// null for x arrives here as a null item.
        /// </summary>
        static void n_Add_Lorg_welvoza_core_LngLat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_x)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var item = GetObject<LngLat> (native_x, JniHandleOwnership.DoNotTransfer);
            self.Add (item);
        }

        [Register ("add", "(Lorg/welvoza/core/LngLat;)V", "GetAdd_Lorg_welvoza_core_LngLat_Handler")]
        public virtual unsafe void Add (LngLat x)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            // A null x is sent as a Java null reference, and the Java add method decides what
            // happens with it.
            args [0] = new JniArgumentValue (x == null ? IntPtr.Zero : x.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lorg/welvoza/core/LngLat;)V", this, args);
        }

        static Delegate GetCapacityHandler ()
        {
            if (cb_capacity == null)
                cb_capacity = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_Capacity));
            return cb_capacity;
        }

        static long n_Capacity (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Capacity ();
        }

        /// <summary>
        /// Returns the Java long from capacity()J, a 64-bit count, unlike the int index that Get
        /// and Set take.
        /// </summary>
        [Register ("capacity", "()J", "GetCapacityHandler")]
        public virtual unsafe long Capacity ()
        {
            return _members.InstanceMethods.InvokeVirtualInt64Method ("capacity.()J", this, null);
        }

        static Delegate GetClearHandler ()
        {
            if (cb_clear == null)
                cb_clear = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Clear));
            return cb_clear;
        }

        static void n_Clear (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Clear ();
        }

        [Register ("clear", "()V", "GetClearHandler")]
        public virtual unsafe void Clear ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
        }

        static Delegate GetDeleteHandler ()
        {
            if (cb_delete == null)
                cb_delete = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Delete));
            return cb_delete;
        }

        static void n_Delete (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Delete ();
        }

        /// <summary>
        /// Calls Java delete()V only; this managed wrapper is not disposed here and its Handle
        /// stays set afterwards.
        /// </summary>
        [Register ("delete", "()V", "GetDeleteHandler")]
        public virtual unsafe void Delete ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("delete.()V", this, null);
        }

        static Delegate GetGet_IHandler ()
        {
            if (cb_get_I == null)
                cb_get_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr> (n_Get_I));
            return cb_get_I;
        }

        /// <summary>
        /// ToLocalJniHandle gives the Java caller a new local reference to the returned item, or
        /// IntPtr.Zero when the managed result is null.
        /// </summary>
        static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int i)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (self.Get (i));
        }

        [Register ("get", "(I)Lorg/welvoza/core/LngLat;", "GetGet_IHandler")]
        public virtual unsafe LngLat Get (int i)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (i);
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Lorg/welvoza/core/LngLat;", this, args);
            // TransferLocalRef makes the returned LngLat wrapper own the local reference from the
            // call; a Java null result comes back as null.
            return GetObject<LngLat> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("getCPtr", "(Lorg/welvoza/core/LngLatVector;)J", "")]
        public static unsafe long GetCPtr (LngLatVector obj)
        {
            // Static Java call, so no instance is needed; a null obj is sent as a Java null and
            // the result is whatever getCPtr returns for it.
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : obj.Handle);
            return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lorg/welvoza/core/LngLatVector;)J", args);
        }

        static Delegate GetReserve_JHandler ()
        {
            if (cb_reserve_J == null)
                cb_reserve_J = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, long> (n_Reserve_J));
            return cb_reserve_J;
        }

        static void n_Reserve_J (IntPtr jnienv, IntPtr native__this, long n)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Reserve (n);
        }

        [Register ("reserve", "(J)V", "GetReserve_JHandler")]
        public virtual unsafe void Reserve (long n)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (n);
            // n reaches Java unchanged as a long.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("reserve.(J)V", this, args);
        }

        static Delegate GetSet_ILorg_welvoza_core_LngLat_Handler ()
        {
            if (cb_set_ILorg_welvoza_core_LngLat_ == null)
                cb_set_ILorg_welvoza_core_LngLat_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr> (n_Set_ILorg_welvoza_core_LngLat_));
            return cb_set_ILorg_welvoza_core_LngLat_;
        }

        static void n_Set_ILorg_welvoza_core_LngLat_ (IntPtr jnienv, IntPtr native__this, int i, IntPtr native_val)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The value reference is borrowed the same way as in n_Add_Lorg_welvoza_core_LngLat_,
            // and a Java null arrives as a null item.
            var item = GetObject<LngLat> (native_val, JniHandleOwnership.DoNotTransfer);
            self.Set (i, item);
        }

        [Register ("set", "(ILorg/welvoza/core/LngLat;)V", "GetSet_ILorg_welvoza_core_LngLat_Handler")]
        public virtual unsafe void Set (int i, LngLat val)
        {
            // i travels as a 32-bit Java int and val as its handle, or as a Java null when val is
            // null.
            JniArgumentValue* args = stackalloc JniArgumentValue [2];
            args [0] = new JniArgumentValue (i);
            args [1] = new JniArgumentValue (val == null ? IntPtr.Zero : val.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("set.(ILorg/welvoza/core/LngLat;)V", this, args);
        }

        static Delegate GetSizeHandler ()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_Size));
            return cb_size;
        }

        static long n_Size (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Size ();
        }

        [Register ("size", "()J", "GetSizeHandler")]
        public virtual unsafe long Size ()
        {
            // 64-bit like Capacity; a loop that feeds these counts into Get must narrow its index
            // to int.
            return _members.InstanceMethods.InvokeVirtualInt64Method ("size.()J", this, null);
        }

        static Delegate GetSwigGetRawPtrHandler ()
        {
            if (cb_swigGetRawPtr == null)
                cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_SwigGetRawPtr));
            return cb_swigGetRawPtr;
        }

        static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.SwigGetRawPtr ();
        }

        [Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
        public virtual unsafe long SwigGetRawPtr ()
        {
            // Returns the long from swigGetRawPtr()J as is; the managed side never reads through
            // it.
            return _members.InstanceMethods.InvokeVirtualInt64Method ("swigGetRawPtr.()J", this, null);
        }
    }
}
