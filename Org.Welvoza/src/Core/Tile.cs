/*
 * Binds the Java class org/welvoza/core/Tile to a managed type, so C# can create it, read its
 * zoom, x and y values, and call delete and swigGetRawPtr. Each constructor creates the Java
 * object in the order create, bind handle, run constructor, choosing the Java constructor by its
 * JNI signature. Each overridable member comes in three parts: the public virtual method, which
 * calls into Java; an n_ callback, which Java calls for a managed subclass; and a Get…Handler
 * method that builds and caches the callback delegate named in the Register attribute. The
 * swigCMemOwn flag is not held in C#; every read and write goes to the Java field.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidNative = Android.Runtime;
using Object = Java.Lang.Object;

namespace Org.Welvoza.Core {
    [global::Android.Runtime.Register ("org/welvoza/core/Tile", DoNotGenerateAcw = true)]
    public class Tile : global::Java.Lang.Object {

        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/welvoza/core/Tile", typeof (Tile));

        /// <summary>
        /// These cache the callback delegates so each handler builds its JNINativeWrapper delegate
        /// only once, on first use.
        /// </summary>
        static global::System.Delegate cb_getZoom;
        static global::System.Delegate cb_delete;
        static global::System.Delegate cb_getX;
        static global::System.Delegate cb_getY;
        static global::System.Delegate cb_swigGetRawPtr;
    
    /// <summary>
    /// Gets and sets the Java boolean field swigCMemOwn ("Z") through JNI on every access; no copy
    /// is kept in C#.
    /// </summary>
    [global::Android.Runtime.Register ("swigCMemOwn")]
	protected bool SwigCMemOwn {
		get {
			return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
		}
		set {
			_members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
		}
	}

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
        /// Wraps an existing Java Tile reference; the runtime uses this constructor when Java hands
        /// back an object that has no managed wrapper yet.
        /// </summary>
        protected Tile (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    
        [Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe Tile () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // As in the other constructors, an existing handle means the Java peer already exists,
            // so creation is skipped.
            if (Handle != global::System.IntPtr.Zero) {
                return;
            }

            global::Java.Interop.JniObjectReference native__p = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            base.SetHandle (native__p.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// The four values go into the Java "(IIII)V" constructor in the order x, y, zoom, frameNr;
        /// they must stay in this order to match the signature.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(IIII)V", "")]
        public unsafe Tile (int x, int y, int zoom, int frameNr) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero) {
                return;
            }

            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            __args [0] = new global::Java.Interop.JniArgumentValue (x);
            __args [1] = new global::Java.Interop.JniArgumentValue (y);
            __args [2] = new global::Java.Interop.JniArgumentValue (zoom);
            __args [3] = new global::Java.Interop.JniArgumentValue (frameNr);
            global::Java.Interop.JniObjectReference native__p = _members.InstanceMethods.StartCreateInstance ("(IIII)V", ((object) this).GetType (), __args);
            base.SetHandle (native__p.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(IIII)V", this, __args);
        }

        /// <summary>
        /// Calls the Java "(JZ)V" constructor, with cPtr as a long and cMemoryOwn as a boolean;
        /// both are passed through unchanged.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "(JZ)V", "")]
        public unsafe Tile (long cPtr, bool cMemoryOwn) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero) {
                return;
            }

            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
            __args [1] = new global::Java.Interop.JniArgumentValue (cMemoryOwn);
            global::Java.Interop.JniObjectReference native__p = _members.InstanceMethods.StartCreateInstance ("(JZ)V", ((object) this).GetType (), __args);
            base.SetHandle (native__p.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
        }

        /// <summary>
        /// The third argument of a Register attribute names this method. The runtime calls it when
        /// it registers native methods for a managed subclass, so Java calls to getZoom reach
        /// n_GetZoom.
        /// </summary>
        static global::System.Delegate GetGetZoomHandler ()
        {
            if (cb_getZoom == null)
                cb_getZoom = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, int>) n_GetZoom);
            return cb_getZoom;
        }

        static int n_GetZoom (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            // DoNotTransfer makes the lookup borrow the JNI reference Java passed in; taking
            // ownership would free a reference the caller still uses.
            var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Tile> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Going through the virtual property makes a managed override of Zoom run when Java
            // calls getZoom.
            return __this.Zoom;
        }

        /// <summary>
        /// Read-only: there is a getter only, which calls Java getZoom ("()I") and returns its int.
        /// </summary>
        public virtual unsafe int Zoom {
            [global::Android.Runtime.Register ("getZoom", "()I", "GetGetZoomHandler")]
            get {
                // Whether the call is made virtually or non-virtually depends on the instance's
                // managed type compared with the bound type. This lets an override call base.Zoom
                // without looping back through n_GetZoom.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getZoom.()I", this, null);
            }
        }

        static global::System.Delegate GetDeleteHandler ()
        {
            if (cb_delete == null)
                cb_delete = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr>) n_Delete);
            return cb_delete;
        }

        static void n_Delete (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Tile> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Forwards the Java delete() callback to the virtual Delete, so a managed override
            // runs.
            __this.Delete ();
        }

        [global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
        public virtual unsafe void Delete ()
        {
            // Calls Java delete(); what it frees, and whether calling it twice is allowed, is
            // decided by the Java method.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("delete.()V", this, null);
        }

        /// <summary>
        /// Static, so it needs no instance; a null tile is sent as a Java null and the Java
        /// method's long result is returned.
        /// </summary>
        [global::Android.Runtime.Register ("getCPtr", "(Lorg/welvoza/core/Tile;)J", "")]
        public static unsafe long GetCPtr (global::Org.Welvoza.Core.Tile obj)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
            return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lorg/welvoza/core/Tile;)J", __args);
        }

        static global::System.Delegate GetGetXHandler ()
        {
            if (cb_getX == null)
                cb_getX = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, int>) n_GetX);
            return cb_getX;
        }

        /// <summary>
        /// Same pattern as n_GetZoom: borrow the reference, then dispatch to the virtual GetX.
        /// </summary>
        static int n_GetX (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Tile> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.GetX ();
        }

        [global::Android.Runtime.Register ("getX", "()I", "GetGetXHandler")]
        public virtual unsafe int GetX ()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method ("getX.()I", this, null);
        }

        static global::System.Delegate GetGetYHandler ()
        {
            if (cb_getY == null)
                cb_getY = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, int>) n_GetY);
            return cb_getY;
        }

        /// <summary>
        /// Same pattern for y: borrow the reference, then dispatch to the virtual GetY.
        /// </summary>
        static int n_GetY (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Tile> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.GetY ();
        }

        [global::Android.Runtime.Register ("getY", "()I", "GetGetYHandler")]
        public virtual unsafe int GetY ()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method ("getY.()I", this, null);
        }

        static global::System.Delegate GetSwigGetRawPtrHandler ()
        {
            if (cb_swigGetRawPtr == null)
                cb_swigGetRawPtr = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, long>) n_SwigGetRawPtr);
            return cb_swigGetRawPtr;
        }

        /// <summary>
        /// Forwards Java swigGetRawPtr() calls to the virtual SwigGetRawPtr, and returns its long
        /// to Java.
        /// </summary>
        static long n_SwigGetRawPtr (global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.Tile> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.SwigGetRawPtr ();
        }

        [global::Android.Runtime.Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
        public virtual unsafe long SwigGetRawPtr ()
        {
            // Uses the 64-bit call because the Java signature returns "J"; an int call would not
            // match the method ID.
            return _members.InstanceMethods.InvokeVirtualInt64Method ("swigGetRawPtr.()J", this, null);
        }
    }
}
