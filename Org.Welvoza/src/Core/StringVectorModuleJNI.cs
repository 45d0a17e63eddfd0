/*
 * Exposes the static methods of the Java class org/welvoza/core/StringVectorModuleJNI to C# as
 * thin JNI call wrappers. Each method packs its arguments into a stack-allocated JniArgumentValue
 * array and calls the Java method through the shared _members table, using a "name.signature" key.
 * C# strings go in as JNI local references that are released afterwards, and a returned Java
 * string comes back as a managed string. StringVector arguments travel as their JNI handle, or as
 * a null reference when the managed argument is null.
 */
using System;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidNative = Android.Runtime;
using Object = Java.Lang.Object;

namespace Org.Welvoza.Core {
    /// <summary>
    /// DoNotGenerateAcw tells the Android build to bind this type to the existing Java class named
    /// here instead of generating a Java wrapper for it.
    /// </summary>
    [global::Android.Runtime.Register ("org/welvoza/core/StringVectorModuleJNI", DoNotGenerateAcw = true)]
    public class StringVectorModuleJNI : global::Java.Lang.Object {

        /// <summary>
        /// Every member below goes through this one table. It resolves and caches the Java class
        /// and the method IDs, looked up by name and JNI signature.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/welvoza/core/StringVectorModuleJNI", typeof (StringVectorModuleJNI));

        /// <summary>
        /// Returns the JNI handle of the Java class itself, not of an instance.
        /// </summary>
        internal static global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the bound Java class and managed type, which the
        /// runtime compares against an instance's actual type when it dispatches calls.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given JNI reference or only borrows it.
        /// </summary>
        protected StringVectorModuleJNI (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe StringVectorModuleJNI () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java peer exists, for example when Java
            // created the object first, so no second Java object is created.
            if (Handle != global::System.IntPtr.Zero) {
                return;
            }

            // Creation runs in three steps, in this order: allocate the Java object for the
            // runtime type, bind its handle, then run the "()V" constructor. TransferLocalRef lets
            // the wrapper take ownership of the local reference.
            global::Java.Interop.JniObjectReference native__p = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            base.SetHandle (native__p.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// In the signature, J is a Java long, the L...; entries are object types and V means no
        /// return value. p0 is passed through as a long without any check.
        /// </summary>
        [global::Android.Runtime.Register ("StringVector_add", "(JLorg/welvoza/core/StringVector;Ljava/lang/String;)V", "")]
        public static unsafe void StringVector_add (long p0, global::Org.Welvoza.Core.StringVector p1, string p2)
        {
            // NewString gives a JNI local reference that must be freed by hand; the finally block
            // frees it even when the Java call throws.
            global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                // A null managed vector becomes IntPtr.Zero, which JNI sees as a Java null; what
                // the Java side then does is up to that method.
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
                // The key is the method name and its JNI signature joined by a dot; _members uses
                // it to find and cache the method ID.
                _members.StaticMethods.InvokeVoidMethod ("StringVector_add.(JLorg/welvoza/core/StringVector;Ljava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// Returns the Java method's long result ("J") as is, with no narrowing to int.
        /// </summary>
        [global::Android.Runtime.Register ("StringVector_capacity", "(JLorg/welvoza/core/StringVector;)J", "")]
        public static unsafe long StringVector_capacity (long p0, global::Org.Welvoza.Core.StringVector p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            return _members.StaticMethods.InvokeInt64Method ("StringVector_capacity.(JLorg/welvoza/core/StringVector;)J", __args);
        }

        [global::Android.Runtime.Register ("StringVector_clear", "(JLorg/welvoza/core/StringVector;)V", "")]
        public static unsafe void StringVector_clear (long p0, global::Org.Welvoza.Core.StringVector p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            _members.StaticMethods.InvokeVoidMethod ("StringVector_clear.(JLorg/welvoza/core/StringVector;)V", __args);
        }

        /// <summary>
        /// p2 is a Java int ("I"); no bounds check happens on the managed side.
        /// </summary>
        [global::Android.Runtime.Register ("StringVector_get", "(JLorg/welvoza/core/StringVector;I)Ljava/lang/String;", "")]
        public static unsafe string StringVector_get (long p0, global::Org.Welvoza.Core.StringVector p1, int p2)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            // The Java method returns an object reference, a local reference holding a
            // java.lang.String.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("StringVector_get.(JLorg/welvoza/core/StringVector;I)Ljava/lang/String;", __args);
            // GetString copies the text into a managed string; TransferLocalRef makes it release
            // the local reference, so none is left behind.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// "Z" is a Java boolean, which the call maps directly to a C# bool.
        /// </summary>
        [global::Android.Runtime.Register ("StringVector_isEmpty", "(JLorg/welvoza/core/StringVector;)Z", "")]
        public static unsafe bool StringVector_isEmpty (long p0, global::Org.Welvoza.Core.StringVector p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            return _members.StaticMethods.InvokeBooleanMethod ("StringVector_isEmpty.(JLorg/welvoza/core/StringVector;)Z", __args);
        }

        /// <summary>
        /// p2 is the third "J" argument, sent as a 64-bit value.
        /// </summary>
        [global::Android.Runtime.Register ("StringVector_reserve", "(JLorg/welvoza/core/StringVector;J)V", "")]
        public static unsafe void StringVector_reserve (long p0, global::Org.Welvoza.Core.StringVector p1, long p2)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("StringVector_reserve.(JLorg/welvoza/core/StringVector;J)V", __args);
        }

        [global::Android.Runtime.Register ("StringVector_set", "(JLorg/welvoza/core/StringVector;ILjava/lang/String;)V", "")]
        public static unsafe void StringVector_set (long p0, global::Org.Welvoza.Core.StringVector p1, int p2, string p3)
        {
            // The same local-reference handling as in StringVector_add: the string is created
            // before the call and deleted in finally.
            global::System.IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
                __args [0] = new global::Java.Interop.JniArgumentValue (p0);
                __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new global::Java.Interop.JniArgumentValue (p2);
                __args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
                _members.StaticMethods.InvokeVoidMethod ("StringVector_set.(JLorg/welvoza/core/StringVector;ILjava/lang/String;)V", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
            }
        }

        /// <summary>
        /// Size, like capacity, comes back as a 64-bit long, so callers that index with int must
        /// narrow it themselves.
        /// </summary>
        [global::Android.Runtime.Register ("StringVector_size", "(JLorg/welvoza/core/StringVector;)J", "")]
        public static unsafe long StringVector_size (long p0, global::Org.Welvoza.Core.StringVector p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            return _members.StaticMethods.InvokeInt64Method ("StringVector_size.(JLorg/welvoza/core/StringVector;)J", __args);
        }

        [global::Android.Runtime.Register ("StringVector_swigGetRawPtr", "(JLorg/welvoza/core/StringVector;)J", "")]
        public static unsafe long StringVector_swigGetRawPtr (long p0, global::Org.Welvoza.Core.StringVector p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            return _members.StaticMethods.InvokeInt64Method ("StringVector_swigGetRawPtr.(JLorg/welvoza/core/StringVector;)J", __args);
        }

        /// <summary>
        /// Takes only the long, with no vector object, so it acts purely on the value passed in p0.
        /// </summary>
        [global::Android.Runtime.Register ("delete_StringVector", "(J)V", "")]
        public static unsafe void Delete_StringVector (long p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("delete_StringVector.(J)V", __args);
        }

        [global::Android.Runtime.Register ("new_StringVector__SWIG_0", "()J", "")]
        public static unsafe long New_StringVector__SWIG_0 ()
        {
            // The method has no parameters, so null is passed in place of an argument array.
            return _members.StaticMethods.InvokeInt64Method ("new_StringVector__SWIG_0.()J", null);
        }

        /// <summary>
        /// The single long goes through unchanged, and the long result is returned as is.
        /// </summary>
        [global::Android.Runtime.Register ("new_StringVector__SWIG_1", "(J)J", "")]
        public static unsafe long New_StringVector__SWIG_1 (long p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            return _members.StaticMethods.InvokeInt64Method ("new_StringVector__SWIG_1.(J)J", __args);
        }
    }
}
