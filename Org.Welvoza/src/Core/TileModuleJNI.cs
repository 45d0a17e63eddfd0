/*
 * Makes the Java class's static entry points for native tiles callable from .NET: each static
 * method packs its arguments into a stack-allocated JNI argument array and calls the matching
 * static Java method, found in the shared _members table by its "name.signature" key. A native
 * tile is addressed by a raw 64-bit pointer, usually paired with its Java wrapper, and a null
 * wrapper crosses as a null reference. New_Tile__SWIG_0 and New_Tile__SWIG_1 hand out pointers
 * that Delete_Tile frees; the accessors, comparison, hashing and string conversion read through
 * such a pointer in between. None of the static calls needs an instance of this class.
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
    /// Binding for the Java glue class with the static native entry points for tiles; as with the
    /// string list, the Java class must already exist under this name.
    /// </summary>
    [global::Android.Runtime.Register ("org/welvoza/core/TileModuleJNI", DoNotGenerateAcw = true)]
    public class TileModuleJNI : global::Java.Lang.Object {

        /// <summary>
        /// Every static call below looks up its Java method here by name and signature when it
        /// runs, so a key that no longer matches the Java class fails on first use, not at build
        /// time.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/welvoza/core/TileModuleJNI", typeof (TileModuleJNI));

        /// <summary>
        /// Returns the class handle held by the shared peer table rather than creating a new
        /// reference on each read.
        /// </summary>
        internal static global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning the shared table makes any instance-level lookup on this peer use the same
        /// class as the static calls.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Reports the Java class this binding stands for to the Java.Lang.Object base.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed counterpart of ThresholdClass, also taken from the shared table.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer tells the base
        /// whether this peer takes over javaReference.
        /// </summary>
        protected TileModuleJNI (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe TileModuleJNI () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when a Java-side subclass created this peer, and
            // building a second Java object would leave one of them unused.
            if (Handle != global::System.IntPtr.Zero) {
                return;
            }

            // The handle must be set between StartCreateInstance and FinishCreateInstance so that
            // the peer is attached to its Java object before construction finishes.
            global::Java.Interop.JniObjectReference native__p = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            base.SetHandle (native__p.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Compares two tiles. Each is given as a raw pointer plus its wrapper, in the order
        /// pointer, wrapper, pointer, wrapper, matching the (JLTile;JLTile;)Z signature.
        /// </summary>
        [global::Android.Runtime.Register ("Tile_equalsInternal", "(JLorg/welvoza/core/Tile;JLorg/welvoza/core/Tile;)Z", "")]
        public static unsafe bool Tile_equalsInternal (long p0, global::Org.Welvoza.Core.Tile p1, long p2, global::Org.Welvoza.Core.Tile p3)
        {
            // The array only has to last for this synchronous call, so stack memory that vanishes
            // on return is sufficient.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            // A null p3 becomes a zero handle just like p1, so how a null wrapper compares is
            // decided on the Java side.
            __args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
            return _members.StaticMethods.InvokeBooleanMethod ("Tile_equalsInternal.(JLorg/welvoza/core/Tile;JLorg/welvoza/core/Tile;)Z", __args);
        }

        /// <summary>
        /// The accessors read the native tile at p0; a null p1 is passed on as a null Java
        /// reference, not rejected here.
        /// </summary>
        [global::Android.Runtime.Register ("Tile_getX", "(JLorg/welvoza/core/Tile;)I", "")]
        public static unsafe int Tile_getX (long p0, global::Org.Welvoza.Core.Tile p1)
        {
            // Two slots: the pointer first, then the wrapper, following the (J, Tile) parameter
            // order.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            return _members.StaticMethods.InvokeInt32Method ("Tile_getX.(JLorg/welvoza/core/Tile;)I", __args);
        }

        /// <summary>
        /// Same argument layout as Tile_getX; only the lookup key differs.
        /// </summary>
        [global::Android.Runtime.Register ("Tile_getY", "(JLorg/welvoza/core/Tile;)I", "")]
        public static unsafe int Tile_getY (long p0, global::Org.Welvoza.Core.Tile p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            return _members.StaticMethods.InvokeInt32Method ("Tile_getY.(JLorg/welvoza/core/Tile;)I", __args);
        }

        /// <summary>
        /// Same argument layout as Tile_getX, reading the zoom through the pointer instead.
        /// </summary>
        [global::Android.Runtime.Register ("Tile_getZoom", "(JLorg/welvoza/core/Tile;)I", "")]
        public static unsafe int Tile_getZoom (long p0, global::Org.Welvoza.Core.Tile p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            return _members.StaticMethods.InvokeInt32Method ("Tile_getZoom.(JLorg/welvoza/core/Tile;)I", __args);
        }

        /// <summary>
        /// Hash code comes from the native side, so any managed equality based on it must follow
        /// the same native comparison as Tile_equalsInternal.
        /// </summary>
        [global::Android.Runtime.Register ("Tile_hashCodeInternal", "(JLorg/welvoza/core/Tile;)I", "")]
        public static unsafe int Tile_hashCodeInternal (long p0, global::Org.Welvoza.Core.Tile p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // Used together with Tile_equalsInternal, two tiles that compare equal there should
            // also yield the same value here.
            return _members.StaticMethods.InvokeInt32Method ("Tile_hashCodeInternal.(JLorg/welvoza/core/Tile;)I", __args);
        }

        [global::Android.Runtime.Register ("Tile_swigGetRawPtr", "(JLorg/welvoza/core/Tile;)J", "")]
        public static unsafe long Tile_swigGetRawPtr (long p0, global::Org.Welvoza.Core.Tile p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // The raw pointer comes back as a Java long, so it fits a .NET long without
            // conversion.
            return _members.StaticMethods.InvokeInt64Method ("Tile_swigGetRawPtr.(JLorg/welvoza/core/Tile;)J", __args);
        }

        [global::Android.Runtime.Register ("Tile_toString", "(JLorg/welvoza/core/Tile;)Ljava/lang/String;", "")]
        public static unsafe string Tile_toString (long p0, global::Org.Welvoza.Core.Tile p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // InvokeObjectMethod yields a local reference, which the next line turns into a .NET
            // string and releases.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("Tile_toString.(JLorg/welvoza/core/Tile;)Ljava/lang/String;", __args);
            // Releases the returned local reference once it has been converted to a .NET string.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Frees the native tile at p0; any wrapper still holding that pointer must no longer use
        /// it.
        /// </summary>
        [global::Android.Runtime.Register ("delete_Tile", "(J)V", "")]
        public static unsafe void Delete_Tile (long p0)
        {
            // Only the pointer is sent; no wrapper goes with it, unlike the accessor calls.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            // After this returns, p0 must not be passed to any other method in this class.
            _members.StaticMethods.InvokeVoidMethod ("delete_Tile.(J)V", __args);
        }

        /// <summary>
        /// Returns a raw pointer to a new native tile. The caller owns it until it is passed to
        /// Delete_Tile.
        /// </summary>
        [global::Android.Runtime.Register ("new_Tile__SWIG_0", "()J", "")]
        public static unsafe long New_Tile__SWIG_0 ()
        {
            // The ()J signature takes no arguments, so null is passed in place of an argument
            // array.
            return _members.StaticMethods.InvokeInt64Method ("new_Tile__SWIG_0.()J", null);
        }

        /// <summary>
        /// Arguments follow the same x, y, zoom, frameNr order as the four-int Tile constructor.
        /// </summary>
        [global::Android.Runtime.Register ("new_Tile__SWIG_1", "(IIII)J", "")]
        public static unsafe long New_Tile__SWIG_1 (int p0, int p1, int p2, int p3)
        {
            // Worked example: New_Tile__SWIG_1(3, 5, 10, 0) fills slots 0 to 3 in order, so 10
            // arrives as the zoom and 0 as the frame number; swapping any two arguments moves
            // those values into different tile fields without an error.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            __args [3] = new global::Java.Interop.JniArgumentValue (p3);
            // Like New_Tile__SWIG_0, the returned pointer stays valid until it is passed to
            // Delete_Tile.
            return _members.StaticMethods.InvokeInt64Method ("new_Tile__SWIG_1.(IIII)J", __args);
        }
    }
}
