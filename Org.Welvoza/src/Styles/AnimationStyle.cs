/*
 * Exposes the Java class org/welvoza/styles/AnimationStyle to .NET code as a managed peer. Its
 * getters, its Delete method, its constructor and its static methods all forward over JNI through
 * the shared _members table, passing arguments in stackalloc'd JniArgumentValue buffers and
 * wrapping the local references that come back. For each virtual member, a cached callback
 * delegate lets Java call back into managed code: the callback finds the managed peer for the Java
 * this reference and reads the virtual member, so a subclass override runs. A native pointer and
 * an ownership flag travel with the object: the constructor hands both to Java, swigCMemOwn is
 * read and written as a raw Java field, and GetCPtr, SwigGetRawPtr and NewInstanceWithPolymorphic
 * move long pointer values across the boundary.
 */
using System;
using Android.Runtime;

namespace Org.Welvoza.Styles
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
    /// produced for this type; the JNI name must match the Java class exactly, or every lookup
    /// through _members fails.
    /// </summary>
    [Register("org/welvoza/styles/AnimationStyle", DoNotGenerateAcw = true)]
    public class AnimationStyle : Java.Lang.Object
    {
        /// <summary>
        /// Holds the delegate built by GetGetClassNameHandler. It is created on the first request
        /// and reused on later calls.
        /// </summary>
        private static System.Delegate cb_getClassName;
        /// <summary>
        /// Reads and writes the Java instance field swigCMemOwn directly, with no Java getter or
        /// setter; the ".Z" suffix is the JNI signature for a boolean field.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("swigCMemOwn")]
        protected bool SwigCMemOwn
        {
            get
            {
                return _members.InstanceFields.GetBooleanValue("swigCMemOwn.Z", (Java.Interop.IJavaPeerable)this);
            }
            set
            {
                _members.InstanceFields.SetValue("swigCMemOwn.Z", (Java.Interop.IJavaPeerable)this, value);
            }
        }

        /// <summary>
        /// JNI class reference for the bound Java class, taken from _members rather than looked up
        /// again.
        /// </summary>
        internal static new global::System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the runtime the Java class and managed type this
        /// binding declares, so it can tell this type apart from managed subclasses.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Activation constructor used when an existing Java object needs a managed wrapper, for
        /// example when GetObject in the callbacks below meets a Java instance with no peer yet;
        /// transfer says whether the wrapper takes over javaReference.
        /// </summary>
        protected AnimationStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its (long, boolean) constructor, forwarding cPtr and
        /// cMemoryOwn unchanged.
        /// </summary>
        [Android.Runtime.RegisterAttribute(".ctor", "(JZ)V", "")]
        public unsafe AnimationStyle(long cPtr, bool cMemoryOwn) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle here means a Java object is already attached to this peer, so
            // creating a second one is skipped.
            if (base.Handle != global::System.IntPtr.Zero)
                return;

            const string __id = "(JZ)V";
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[2];
                __args[0] = new Java.Interop.JniArgumentValue(cPtr);
                __args[1] = new Java.Interop.JniArgumentValue(cMemoryOwn);
                // StartCreateInstance returns a local reference that SetHandle takes over with
                // TransferLocalRef. FinishCreateInstance works on this object's handle, so
                // SetHandle must run between the two calls.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the delegate named in the ClassName registration, wrapping n_GetClassName with
        /// JNINativeWrapper; it is built once and then served from cb_getClassName.
        /// </summary>
        static global::System.Delegate GetGetClassNameHandler()
        {
            if (cb_getClassName == null)
                cb_getClassName = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>)n_GetClassName);

            return cb_getClassName;
        }

        static System.IntPtr n_GetClassName(System.IntPtr jnienv, System.IntPtr native__this)
        {
            // Resolves the managed peer without taking ownership of native__this (DoNotTransfer),
            // reads the virtual ClassName so an override is honoured, and turns the .NET string
            // into a new Java string reference for the caller.
            return global::Android.Runtime.JNIEnv.NewString(global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClassName);
        }


        public unsafe virtual string ClassName
        {
            [global::Android.Runtime.RegisterAttribute("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
            get
            {
                // Calls Java getClassName() and converts the returned local reference into a .NET
                // string; TransferLocalRef releases that reference once the string has been read.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getClassName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        private static global::System.Delegate cb_getFadeAnimationType;

        static global::System.Delegate GetGetFadeAnimationTypeHandler()
        {
            if (cb_getFadeAnimationType == null)
                cb_getFadeAnimationType = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>)n_GetFadeAnimationType);

            return cb_getFadeAnimationType;
        }

        static System.IntPtr n_GetFadeAnimationType(System.IntPtr jnienv, System.IntPtr native__this)
        {
            // Object results go back to Java as local JNI handles made with ToLocalJniHandle,
            // rather than as the wrapper's own handle.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FadeAnimationType);
        }


        public unsafe virtual global::Org.Welvoza.Styles.AnimationType FadeAnimationType
        {
            [global::Android.Runtime.RegisterAttribute("getFadeAnimationType", "()Lorg/welvoza/styles/AnimationType;", "GetGetFadeAnimationTypeHandler")]
            get
            {
                // Wraps the returned AnimationType reference as a managed peer and takes ownership
                // of the local reference.
                return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationType>(_members.InstanceMethods.InvokeVirtualObjectMethod("getFadeAnimationType.()Lorg/welvoza/styles/AnimationType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        private static global::System.Delegate cb_getManagerObject;

        static global::System.Delegate GetGetManagerObjectHandler()
        {
            if (cb_getManagerObject == null)
                cb_getManagerObject = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>)n_GetManagerObject);

            return cb_getManagerObject;
        }

        static System.IntPtr n_GetManagerObject(System.IntPtr jnienv, System.IntPtr native__this)
        {
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ManagerObject);
        }


        public unsafe virtual global::Java.Lang.Object ManagerObject
        {
            [global::Android.Runtime.RegisterAttribute("getManagerObject", "()Ljava/lang/Object;", "GetGetManagerObjectHandler")]
            get
            {
                // The result is typed only as java.lang.Object, so callers have to cast it to
                // whatever type they expect.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceMethods.InvokeVirtualObjectMethod("getManagerObject.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        private static global::System.Delegate cb_getPhaseInDuration;

        static global::System.Delegate GetGetPhaseInDurationHandler()
        {
            if (cb_getPhaseInDuration == null)
                cb_getPhaseInDuration = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, float>)n_GetPhaseInDuration);

            return cb_getPhaseInDuration;
        }

        /// <summary>
        /// Float callbacks need no handle conversion; the value from the virtual property is
        /// returned to Java as it is.
        /// </summary>
        static float n_GetPhaseInDuration(System.IntPtr jnienv, System.IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhaseInDuration;
        }


        public unsafe virtual float PhaseInDuration
        {
            [global::Android.Runtime.RegisterAttribute("getPhaseInDuration", "()F", "GetGetPhaseInDurationHandler")]
            get
            {
                // "F" in the signature is JNI for float, so the call goes through
                // InvokeVirtualSingleMethod and yields a System.Single.
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getPhaseInDuration.()F", this, null);
            }
        }
        private static global::System.Delegate cb_getPhaseOutDuration;

        static global::System.Delegate GetGetPhaseOutDurationHandler()
        {
            if (cb_getPhaseOutDuration == null)
                cb_getPhaseOutDuration = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, float>)n_GetPhaseOutDuration);

            return cb_getPhaseOutDuration;
        }

        static float n_GetPhaseOutDuration(System.IntPtr jnienv, System.IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PhaseOutDuration;
        }


        public unsafe virtual float PhaseOutDuration
        {
            [global::Android.Runtime.RegisterAttribute("getPhaseOutDuration", "()F", "GetGetPhaseOutDurationHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getPhaseOutDuration.()F", this, null);
            }
        }
        private static global::System.Delegate cb_getRelativeSpeed;

        static global::System.Delegate GetGetRelativeSpeedHandler()
        {
            if (cb_getRelativeSpeed == null)
                cb_getRelativeSpeed = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, float>)n_GetRelativeSpeed);

            return cb_getRelativeSpeed;
        }

        static float n_GetRelativeSpeed(System.IntPtr jnienv, System.IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RelativeSpeed;
        }


        public unsafe virtual float RelativeSpeed
        {
            [global::Android.Runtime.RegisterAttribute("getRelativeSpeed", "()F", "GetGetRelativeSpeedHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getRelativeSpeed.()F", this, null);
            }
        }
        private static global::System.Delegate cb_getSizeAnimationType;

        static global::System.Delegate GetGetSizeAnimationTypeHandler()
        {
            if (cb_getSizeAnimationType == null)
                cb_getSizeAnimationType = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr>)n_GetSizeAnimationType);

            return cb_getSizeAnimationType;
        }

        static System.IntPtr n_GetSizeAnimationType(System.IntPtr jnienv, System.IntPtr native__this)
        {
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SizeAnimationType);
        }


        public unsafe virtual global::Org.Welvoza.Styles.AnimationType SizeAnimationType
        {
            [global::Android.Runtime.RegisterAttribute("getSizeAnimationType", "()Lorg/welvoza/styles/AnimationType;", "GetGetSizeAnimationTypeHandler")]
            get
            {
                return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationType>(_members.InstanceMethods.InvokeVirtualObjectMethod("getSizeAnimationType.()Lorg/welvoza/styles/AnimationType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Same lazy callback pattern as the getters, but delete returns void, so the delegate is
        /// an Action instead of a Func.
        /// </summary>
        private static global::System.Delegate cb_delete;

        static global::System.Delegate GetDeleteHandler()
        {
            if (cb_delete == null)
                cb_delete = JNINativeWrapper.CreateDelegate((System.Action<System.IntPtr, System.IntPtr>)n_Delete);

            return cb_delete;
        }

        static void n_Delete(System.IntPtr jnienv, System.IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Delete();
        }

        /// <summary>
        /// Forwards to Java delete() with no arguments and no result; this wrapper itself does
        /// nothing to the handle or to SwigCMemOwn.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("delete", "()V", "GetDeleteHandler")]
        public unsafe virtual void Delete()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("delete.()V", this, null);
        }

        /// <summary>
        /// Static JNI call that returns a long from Java getCPtr for the given instance.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getCPtr", "(Lorg/welvoza/styles/AnimationStyle;)J", "")]
        public unsafe static long GetCPtr(global::Org.Welvoza.Styles.AnimationStyle obj)
        {
            const string __id = "getCPtr.(Lorg/welvoza/styles/AnimationStyle;)J";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null obj is sent as IntPtr.Zero, that is, as a Java null reference; any other
                // value sends its JNI handle.
                __args[0] = new global::Java.Interop.JniArgumentValue((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object)obj).Handle);
                var __rm = _members.StaticMethods.InvokeInt64Method(__id, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Static Java factory taking the same (long, boolean) pair as the constructor, but
        /// returning an AnimationStyle built on the Java side.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/styles/AnimationStyle;", "")]
        public unsafe static global::Org.Welvoza.Styles.AnimationStyle NewInstanceWithPolymorphic(long cPtr, bool cMemoryOwn)
        {
            const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/styles/AnimationStyle;";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(cPtr);
                __args[1] = new global::Java.Interop.JniArgumentValue(cMemoryOwn);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // GetObject reuses an existing managed peer for the returned Java object or
                // creates one, and TransferLocalRef releases the local reference from the static
                // call.
                return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.AnimationStyle>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
        private static global::System.Delegate cb_swigGetRawPtr;

        static global::System.Delegate GetSwigGetRawPtrHandler()
        {
            if (cb_swigGetRawPtr == null)
                cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, long>)n_SwigGetRawPtr);

            return cb_swigGetRawPtr;
        }

        /// <summary>
        /// Resolves the peer and calls the virtual SwigGetRawPtr, so a managed override supplies
        /// the long returned to Java.
        /// </summary>
        static long n_SwigGetRawPtr(System.IntPtr jnienv, System.IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<AnimationStyle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigGetRawPtr();
        }

        /// <summary>
        /// "J" is JNI for long, so the raw pointer value arrives as a 64-bit integer through
        /// InvokeVirtualInt64Method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
        public unsafe virtual long SwigGetRawPtr()
        {
            return _members.InstanceMethods.InvokeVirtualInt64Method("swigGetRawPtr.()J", this, null);
        }

        /// <summary>
        /// Shared lookup table for this class, linking the JNI name to the managed type. Every
        /// member above resolves its Java methods and fields through it by "name.signature"
        /// strings, so those strings must match the Java declarations exactly.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("org/welvoza/styles/AnimationStyle", typeof(AnimationStyle));
    }
}
