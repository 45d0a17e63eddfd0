/*
 * Exposes the static methods of the Java class org/welvoza/styles/BaseMarkerStyleCreatorModuleJNI
 * to C#, one wrapper per Java method, reading, setting or releasing the properties of a marker
 * style creator. Each wrapper packs its arguments into a stack-allocated JniArgumentValue array
 * and calls the Java method through the shared _members table by its name-plus-signature key. It
 * then turns the returned JNI value into a C# type. All wrappers except the upcast and delete
 * calls pass a long value and a BaseMarkerStyleCreator object to Java unchanged as their first two
 * arguments. Beyond the static _members table the class keeps no state, so the calls need no
 * particular order among themselves.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles
{
    /// <summary>
    /// Binds this type to the Java class at this path. With DoNotGenerateAcw set, no Java wrapper
    /// class is produced for this C# type, so the named Java class must already exist at run time.
    /// </summary>
    [Register("org/welvoza/styles/BaseMarkerStyleCreatorModuleJNI", DoNotGenerateAcw=true)]
    public class BaseMarkerStyleCreatorModuleJNI : global::Java.Lang.Object
    {
        /// <summary>
        /// Hides the base class_ref and reads the JNI class handle from _members, so it always
        /// refers to the same Java class that _members resolved.
        /// </summary>
        internal static new nint class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        /// <summary>
        /// Gives the Java.Lang.Object base the member table for this class, so base-class calls
        /// resolve against this Java class and not a parent's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class and managed type this
        /// binding level stands for; the runtime uses this when a managed subclass calls through to
        /// Java.
        /// </summary>
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Single static table shared by every wrapper below; it resolves and caches the Java class
        /// and method IDs. Its class path must match the Register attribute, or lookups go to the
        /// wrong class or fail.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/BaseMarkerStyleCreatorModuleJNI", typeof (BaseMarkerStyleCreatorModuleJNI));

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether this wrapper takes
        /// over the reference it is given or leaves it with the caller.
        /// </summary>
        protected BaseMarkerStyleCreatorModuleJNI (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Registers the Java no-argument constructor so Java-side construction can map onto this
        /// C# constructor.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe BaseMarkerStyleCreatorModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of a constructor taking no arguments and returning void.
            const string __id = "()V";
            // A handle is already set when the managed object is being created for an existing
            // Java instance, so creating a second Java object here would give this wrapper two
            // peers.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() lets a managed subclass get an instance of its own Java type
            // rather than this base class; the call returns a local reference.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // Takes over the local reference as this object's handle. This has to happen before
            // FinishCreateInstance so that the Java constructor runs against a bound peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the new object and completes the link between the Java
            // object and this wrapper.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Takes and returns only a long, with no wrapper object, so the caller must keep whatever
        /// owns that value alive itself.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_SWIGSmartPtrUpcast", "(J)J", "")]
        public static unsafe long BaseMarkerStyleCreator_SWIGSmartPtrUpcast (long p0)
        {
            // Stack allocation avoids a heap array per call; the slot count must match the number
            // of parameters in the JNI signature.
            var __a = stackalloc JniArgumentValue [1];
            __a [0] = new JniArgumentValue (p0);
            // The key is the Java method name, a dot, then its JNI signature; any mismatch with
            // the Java declaration makes the lookup fail at run time, not at build time.
            var __rm = _members.StaticMethods.InvokeInt64Method ("BaseMarkerStyleCreator_SWIGSmartPtrUpcast.(J)J", __a);
            return __rm;
        }

        /// <summary>
        /// Returns a long instead of an AnimationStyle wrapper, so callers build any wrapper object
        /// from that value themselves.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_getAnimationStyle", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)J", "")]
        public static unsafe long BaseMarkerStyleCreator_getAnimationStyle (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            // The wrapper object travels as a JNI object reference next to the long, so a null C#
            // argument reaches Java as null.
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeInt64Method ("BaseMarkerStyleCreator_getAnimationStyle.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)J", __a);
            return __rm;
        }

        [Register ("BaseMarkerStyleCreator_getAttachAnchorPointX", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", "")]
        public static unsafe float BaseMarkerStyleCreator_getAttachAnchorPointX (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            // A JNI "F" return comes back as a C# float unchanged.
            var __rm = _members.StaticMethods.InvokeSingleMethod ("BaseMarkerStyleCreator_getAttachAnchorPointX.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", __a);
            return __rm;
        }

        [Register ("BaseMarkerStyleCreator_getAttachAnchorPointY", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", "")]
        public static unsafe float BaseMarkerStyleCreator_getAttachAnchorPointY (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeSingleMethod ("BaseMarkerStyleCreator_getAttachAnchorPointY.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", __a);
            return __rm;
        }

        /// <summary>
        /// The Java String result has to be converted, unlike the primitive results of the other
        /// getters.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_getClassName", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Ljava/lang/String;", "")]
        public static unsafe string BaseMarkerStyleCreator_getClassName (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("BaseMarkerStyleCreator_getClassName.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Ljava/lang/String;", __a);
            // Copies the Java string into a C# string and releases the local reference; a null
            // Java result gives null.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("BaseMarkerStyleCreator_getHorizontalOffset", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", "")]
        public static unsafe float BaseMarkerStyleCreator_getHorizontalOffset (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeSingleMethod ("BaseMarkerStyleCreator_getHorizontalOffset.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", __a);
            return __rm;
        }

        /// <summary>
        /// The declared Java return type is plain Object, so the result is wrapped as
        /// Java.Lang.Object and callers must cast it to any more specific type.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_getManagerObject", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Ljava/lang/Object;", "")]
        public static unsafe global::Java.Lang.Object BaseMarkerStyleCreator_getManagerObject (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("BaseMarkerStyleCreator_getManagerObject.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Ljava/lang/Object;", __a);
            // Wraps the returned handle and takes over its local reference; a null handle yields
            // null.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("BaseMarkerStyleCreator_getPlacementPriority", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)I", "")]
        public static unsafe int BaseMarkerStyleCreator_getPlacementPriority (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            // A JNI "I" return maps to a 32-bit C# int.
            var __rm = _members.StaticMethods.InvokeInt32Method ("BaseMarkerStyleCreator_getPlacementPriority.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)I", __a);
            return __rm;
        }

        [Register ("BaseMarkerStyleCreator_getVerticalOffset", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", "")]
        public static unsafe float BaseMarkerStyleCreator_getVerticalOffset (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeSingleMethod ("BaseMarkerStyleCreator_getVerticalOffset.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)F", __a);
            return __rm;
        }

        /// <summary>
        /// Reads a JNI "Z" result as a C# bool; the isHideIfOverlapped and isScaleWithDPI wrappers
        /// follow the same pattern.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_isCausesOverlap", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Z", "")]
        public static unsafe bool BaseMarkerStyleCreator_isCausesOverlap (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeBooleanMethod ("BaseMarkerStyleCreator_isCausesOverlap.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Z", __a);
            return __rm;
        }

        [Register ("BaseMarkerStyleCreator_isHideIfOverlapped", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Z", "")]
        public static unsafe bool BaseMarkerStyleCreator_isHideIfOverlapped (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeBooleanMethod ("BaseMarkerStyleCreator_isHideIfOverlapped.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Z", __a);
            return __rm;
        }

        [Register ("BaseMarkerStyleCreator_isScaleWithDPI", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Z", "")]
        public static unsafe bool BaseMarkerStyleCreator_isScaleWithDPI (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeBooleanMethod ("BaseMarkerStyleCreator_isScaleWithDPI.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)Z", __a);
            return __rm;
        }

        /// <summary>
        /// Takes two long/object pairs: p0 and p1 identify the creator, p2 and p3 the
        /// AnimationStyle being attached.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setAnimationStyle", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;JLorg/welvoza/styles/AnimationStyle;)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setAnimationStyle (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, long p2, global::Org.Welvoza.Styles.AnimationStyle p3)
        {
            // Four slots are needed here, one for each of the two long/object pairs.
            var __a = stackalloc JniArgumentValue [4];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            __a [3] = new JniArgumentValue (p3);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setAnimationStyle.(JLorg/welvoza/styles/BaseMarkerStyleCreator;JLorg/welvoza/styles/AnimationStyle;)V", __a);
        }

        /// <summary>
        /// Sets both anchor coordinates in one Java call, p2 for X and p3 for Y, instead of the two
        /// single-axis setters below.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setAttachAnchorPoint", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;FF)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setAttachAnchorPoint (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, float p2, float p3)
        {
            var __a = stackalloc JniArgumentValue [4];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            __a [3] = new JniArgumentValue (p3);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setAttachAnchorPoint.(JLorg/welvoza/styles/BaseMarkerStyleCreator;FF)V", __a);
        }

        /// <summary>
        /// Changes only the X coordinate; the Y setter below is its counterpart.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setAttachAnchorPointX", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setAttachAnchorPointX (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, float p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setAttachAnchorPointX.(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", __a);
        }

        [Register ("BaseMarkerStyleCreator_setAttachAnchorPointY", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setAttachAnchorPointY (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, float p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setAttachAnchorPointY.(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", __a);
        }

        /// <summary>
        /// Sets a boolean flag on the creator; the p2 value is passed to Java as JNI "Z".
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setCausesOverlap", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;Z)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setCausesOverlap (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, bool p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setCausesOverlap.(JLorg/welvoza/styles/BaseMarkerStyleCreator;Z)V", __a);
        }

        [Register ("BaseMarkerStyleCreator_setHideIfOverlapped", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;Z)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setHideIfOverlapped (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, bool p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setHideIfOverlapped.(JLorg/welvoza/styles/BaseMarkerStyleCreator;Z)V", __a);
        }

        /// <summary>
        /// Takes the horizontal offset as a float; the vertical offset setter below has the same
        /// shape.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setHorizontalOffset", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setHorizontalOffset (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, float p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setHorizontalOffset.(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", __a);
        }

        /// <summary>
        /// The priority is passed as a 32-bit int, matching the int returned by the placement
        /// priority getter.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setPlacementPriority", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;I)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setPlacementPriority (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, int p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setPlacementPriority.(JLorg/welvoza/styles/BaseMarkerStyleCreator;I)V", __a);
        }

        /// <summary>
        /// Sets the DPI scaling flag that the isScaleWithDPI wrapper reads back.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setScaleWithDPI", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;Z)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setScaleWithDPI (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, bool p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setScaleWithDPI.(JLorg/welvoza/styles/BaseMarkerStyleCreator;Z)V", __a);
        }

        /// <summary>
        /// Sets the vertical offset that the getVerticalOffset wrapper reads back.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_setVerticalOffset", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", "")]
        public static unsafe void BaseMarkerStyleCreator_setVerticalOffset (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1, float p2)
        {
            var __a = stackalloc JniArgumentValue [3];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            __a [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("BaseMarkerStyleCreator_setVerticalOffset.(JLorg/welvoza/styles/BaseMarkerStyleCreator;F)V", __a);
        }

        /// <summary>
        /// Returns a long taken from the creator that is distinct from the upcast wrapper's result;
        /// no object is made from it here.
        /// </summary>
        [Register ("BaseMarkerStyleCreator_swigGetRawPtr", "(JLorg/welvoza/styles/BaseMarkerStyleCreator;)J", "")]
        public static unsafe long BaseMarkerStyleCreator_swigGetRawPtr (long p0, global::Org.Welvoza.Styles.BaseMarkerStyleCreator p1)
        {
            var __a = stackalloc JniArgumentValue [2];
            __a [0] = new JniArgumentValue (p0);
            __a [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeInt64Method ("BaseMarkerStyleCreator_swigGetRawPtr.(JLorg/welvoza/styles/BaseMarkerStyleCreator;)J", __a);
            return __rm;
        }

        /// <summary>
        /// Registered under the Java name delete_BaseMarkerStyleCreator, with no wrapper object
        /// argument, so only the long value identifies what Java releases; the C# name differs from
        /// the Java name only in its leading capital.
        /// </summary>
        [Register ("delete_BaseMarkerStyleCreator", "(J)V", "")]
        public static unsafe void Delete_BaseMarkerStyleCreator (long p0)
        {
            var __a = stackalloc JniArgumentValue [1];
            __a [0] = new JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("delete_BaseMarkerStyleCreator.(J)V", __a);
        }

    }
}
