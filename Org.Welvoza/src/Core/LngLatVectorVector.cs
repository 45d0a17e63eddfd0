/*
 * Wraps the Java class org/welvoza/core/LngLatVectorVector for managed code, a list whose elements
 * are LngLatVector objects, so a two-level lookup such as outer.Get(i).Get(j) yields a LngLat.
 * Each public member packs its arguments into JNI values and invokes, through _members, the Java
 * method whose signature string it names; the managed side stores nothing but the Java handle.
 * When Java calls back into a managed subclass, the static n_ methods resolve the wrapper from the
 * raw reference and call the matching virtual member, using delegates that the Get...Handler
 * methods build once and cache. It has the same shape as LngLatVector and differs only in element
 * type and signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core
{
    /// <summary>
    /// DoNotGenerateAcw = true binds the existing Java class and stops a Java wrapper class being
    /// produced for this type.
    /// </summary>
    [Register ("org/welvoza/core/LngLatVectorVector", DoNotGenerateAcw = true)]
    public class LngLatVectorVector : Java.Lang.Object
    {
        /// <summary>
        /// All lookups use the class path "org/welvoza/core/LngLatVectorVector"; the element type
        /// in each signature must match the Java methods exactly, or the lookup fails at run time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/LngLatVectorVector", typeof (LngLatVectorVector));

        /// <summary>
        /// Cached callback delegates, null until the matching handler getter first runs.
        /// </summary>
        static Delegate cb_isEmpty;
        static Delegate cb_add_Lorg_welvoza_core_LngLatVector_;
        static Delegate cb_capacity;
        static Delegate cb_clear;
        static Delegate cb_delete;
        static Delegate cb_get_I;
        static Delegate cb_reserve_J;
        static Delegate cb_set_ILorg_welvoza_core_LngLatVector_;
        static Delegate cb_size;
        static Delegate cb_swigGetRawPtr;

        /// <summary>
        /// Reads and writes the swigCMemOwn boolean field held inside the Java object; there is no
        /// managed backing store, so each access returns or changes the Java object's current
        /// value.
        /// </summary>
        [Register ("swigCMemOwn")]
        protected bool SwigCMemOwn {
            get { return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this); }
            set { _members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value); }
        }

        /// <summary>
        /// JNI handle of the Java class, the same one ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Points the base class at this type's member cache, so its field and method lookups
        /// resolve against LngLatVectorVector.
        /// </summary>
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer decides whether
        /// the reference passed in is taken over or only borrowed.
        /// </summary>
        protected LngLatVectorVector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Allocates a fresh Java object, constructs it via ()V and binds it to this wrapper.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe LngLatVectorVector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a handle was already bound, as when the Java side created this
            // peer, so no second Java object is made for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // The steps must stay in this order: allocate for the runtime type, store the handle
            // so this refers to the object, then run the Java constructor on it.
            var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// n goes to the (J)V constructor as a Java long with no range check here, so a negative
        /// value reaches Java as it is.
        /// </summary>
        [Register (".ctor", "(J)V", "")]
        public unsafe LngLatVectorVector (long n) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (n);
            var instance = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), args);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(J)V", this, args);
        }

        /// <summary>
        /// Forwards cPtr and cMemoryOwn as a long and a boolean to the Java (JZ)V constructor
        /// without checking either.
        /// </summary>
        [Register (".ctor", "(JZ)V", "")]
        public unsafe LngLatVectorVector (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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
        /// The runtime finds this method by the string in the Register attribute on IsEmpty when it
        /// registers callbacks for a managed subclass.
        /// </summary>
        static Delegate GetIsEmptyHandler ()
        {
            if (cb_isEmpty == null)
                cb_isEmpty = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsEmpty));
            return cb_isEmpty;
        }

        /// <summary>
        /// Borrows native__this (DoNotTransfer) and reads the virtual IsEmpty, so an override in a
        /// subclass is the one that runs.
        /// </summary>
        static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.IsEmpty;
        }

        public virtual unsafe bool IsEmpty {
            [Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEmpty.()Z", this, null); }
        }

        static Delegate GetAdd_Lorg_welvoza_core_LngLatVector_Handler ()
        {
            if (cb_add_Lorg_welvoza_core_LngLatVector_ == null)
                cb_add_Lorg_welvoza_core_LngLatVector_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_Add_Lorg_welvoza_core_LngLatVector_));
            return cb_add_Lorg_welvoza_core_LngLatVector_;
        }

        /// <summary>
        /// The element reference is only borrowed; the LngLatVector wrapper found or made for it
        /// does not free it, since the Java caller still owns it.
        /// </summary>
        static void n_Add_Lorg_welvoza_core_LngLatVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_x)
        {
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var item = GetObject<LngLatVector> (native_x, JniHandleOwnership.DoNotTransfer);
            self.Add (item);
        }

        /// <summary>
        /// Only the element's Java handle is passed, so whether the inner vector is copied or
        /// shared is decided by the Java add method; a null x is sent as a Java null.
        /// </summary>
        [Register ("add", "(Lorg/welvoza/core/LngLatVector;)V", "GetAdd_Lorg_welvoza_core_LngLatVector_Handler")]
        public virtual unsafe void Add (LngLatVector x)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (x == null ? IntPtr.Zero : x.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lorg/welvoza/core/LngLatVector;)V", this, args);
        }

        static Delegate GetCapacityHandler ()
        {
            if (cb_capacity == null)
                cb_capacity = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_Capacity));
            return cb_capacity;
        }

        /// <summary>
        /// Dispatches to the virtual Capacity, so a subclass override answers Java callers as well.
        /// </summary>
        static long n_Capacity (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Capacity ();
        }

        /// <summary>
        /// Capacity and Size both return Java longs, while Get and Set take int indices.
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
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Clear ();
        }

        /// <summary>
        /// Forwards to clear()V; inner-vector wrappers handed out earlier by Get are not changed by
        /// this call on the managed side.
        /// </summary>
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
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Delete ();
        }

        /// <summary>
        /// Calls Java delete()V only; this wrapper keeps its Java handle and is not disposed here.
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
        /// ToLocalJniHandle gives the Java caller a new local reference to the returned inner
        /// vector, or zero when it is null.
        /// </summary>
        static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int i)
        {
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (self.Get (i));
        }

        [Register ("get", "(I)Lorg/welvoza/core/LngLatVector;", "GetGet_IHandler")]
        public virtual unsafe LngLatVector Get (int i)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (i);
            // The Java call returns a local reference to the element; TransferLocalRef makes the
            // LngLatVector wrapper its owner, and a Java null element comes back as null.
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Lorg/welvoza/core/LngLatVector;", this, args);
            return GetObject<LngLatVector> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("getCPtr", "(Lorg/welvoza/core/LngLatVectorVector;)J", "")]
        public static unsafe long GetCPtr (LngLatVectorVector obj)
        {
            // Static call of getCPtr on this class, needing no instance; a null obj is sent as a
            // Java null argument.
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : obj.Handle);
            return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lorg/welvoza/core/LngLatVectorVector;)J", args);
        }

        static Delegate GetReserve_JHandler ()
        {
            if (cb_reserve_J == null)
                cb_reserve_J = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, long> (n_Reserve_J));
            return cb_reserve_J;
        }

        static void n_Reserve_J (IntPtr jnienv, IntPtr native__this, long n)
        {
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

        static Delegate GetSet_ILorg_welvoza_core_LngLatVector_Handler ()
        {
            if (cb_set_ILorg_welvoza_core_LngLatVector_ == null)
                cb_set_ILorg_welvoza_core_LngLatVector_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr> (n_Set_ILorg_welvoza_core_LngLatVector_));
            return cb_set_ILorg_welvoza_core_LngLatVector_;
        }

        static void n_Set_ILorg_welvoza_core_LngLatVector_ (IntPtr jnienv, IntPtr native__this, int i, IntPtr native_val)
        {
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The inner vector reference is borrowed from the Java caller like the one in the add
            // callback, and a Java null arrives as a null val.
            var item = GetObject<LngLatVector> (native_val, JniHandleOwnership.DoNotTransfer);
            self.Set (i, item);
        }

        [Register ("set", "(ILorg/welvoza/core/LngLatVector;)V", "GetSet_ILorg_welvoza_core_LngLatVector_Handler")]
        public virtual unsafe void Set (int i, LngLatVector val)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [2];
            // i is sent as a 32-bit int and val as its Java handle, or as a Java null when val is
            // null.
            args [0] = new JniArgumentValue (i);
            args [1] = new JniArgumentValue (val == null ? IntPtr.Zero : val.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("set.(ILorg/welvoza/core/LngLatVector;)V", this, args);
        }

        static Delegate GetSizeHandler ()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long> (n_Size));
            return cb_size;
        }

        static long n_Size (IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the virtual Size, so a subclass override answers Java callers as well.
            return self.Size ();
        }

        [Register ("size", "()J", "GetSizeHandler")]
        public virtual unsafe long Size ()
        {
            // Returns the element count from size()J as a 64-bit value.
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
            var self = GetObject<LngLatVectorVector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.SwigGetRawPtr ();
        }

        [Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
        public virtual unsafe long SwigGetRawPtr ()
        {
            // Returns the long from swigGetRawPtr()J as is; managed code never reads through it.
            return _members.InstanceMethods.InvokeVirtualInt64Method ("swigGetRawPtr.()J", this, null);
        }
    }
}
