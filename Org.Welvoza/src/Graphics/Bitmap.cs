/*
 * Wraps a Java bitmap object for managed callers and lets Java call managed overrides of its
 * members. Height and Width read Java longs, PixelData and RGBABitmap return wrapped Java objects,
 * and Delete, GetCPtr and SwigGetRawPtr forward to the Java methods of those names. Each getter
 * has a matching n_ method and cached delegate for the Java-to-managed direction. All calls share
 * the static _members table, which resolves members of org/welvoza/graphics/Bitmap by name and JNI
 * signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Graphics
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']"
	[global::Android.Runtime.Register ("org/welvoza/graphics/Bitmap", DoNotGenerateAcw=true)]
	public class Bitmap : global::Java.Lang.Object {


		/// <summary>
		/// Accesses the Java boolean field swigCMemOwn directly on every get or set; nothing is
		/// cached on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		 protected bool SwigCMemOwn {
			get {
				return _members.InstanceFields.GetBooleanValue("swigCMemOwn.Z", this);
			}
			set {
				_members.InstanceFields.SetValue("swigCMemOwn.Z", this, value);
			}
		}

		/// <summary>
		/// JNI class handle for org/welvoza/graphics/Bitmap from _members; new hides the base
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Binds the InvokeVirtual calls to this class, so a managed subclass's overrides are
		/// reached without recursion when Java calls back through the n_ handlers.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over that
		/// reference.
		/// </summary>
		protected Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/constructor[@name='Bitmap' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe Bitmap (long cPtr, bool cMemoryOwn)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists, for example when Java
			// constructed it and is attaching this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(JZ)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// GetType() lets a subclass get its own Java counterpart; start, SetHandle and
				// finish must run in this order, with the same cPtr and cMemoryOwn arguments for
				// both calls.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calling getHeight into managed code; it is created once by
		/// GetGetHeightHandler and then reused.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetHeight);
			return cb_getHeight;
		}

		static long n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Graphics.Bitmap __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Primitive long result, so no reference has to be created for the return to Java.
			return __this.Height;
		}
#pragma warning restore 0169

		public virtual unsafe long Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()J", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()J";
				try {
					// getHeight has JNI return type J, so the value arrives as a 64-bit long with
					// no narrowing; any range limits come from the Java side.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getPixelData;
#pragma warning disable 0169
		static Delegate GetGetPixelDataHandler ()
		{
			if (cb_getPixelData == null)
				cb_getPixelData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPixelData);
			return cb_getPixelData;
		}

		static IntPtr n_GetPixelData (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Graphics.Bitmap __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the managed BinArray result.
			return JNIEnv.ToLocalJniHandle (__this.PixelData);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Welvoza.Core.BinArray PixelData {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/method[@name='getPixelData' and count(parameter)=0]"
			[Register ("getPixelData", "()Lorg/welvoza/core/BinArray;", "GetGetPixelDataHandler")]
			get {
				const string __id = "getPixelData.()Lorg/welvoza/core/BinArray;";
				try {
					// GetObject takes over the returned local reference and reuses a registered
					// peer when one exists; a null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.BinArray> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRGBABitmap;
#pragma warning disable 0169
		static Delegate GetGetRGBABitmapHandler ()
		{
			if (cb_getRGBABitmap == null)
				cb_getRGBABitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRGBABitmap);
			return cb_getRGBABitmap;
		}

		static IntPtr n_GetRGBABitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Graphics.Bitmap __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Bitmap produced by the managed RGBABitmap
			// getter.
			return JNIEnv.ToLocalJniHandle (__this.RGBABitmap);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Welvoza.Graphics.Bitmap RGBABitmap {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/method[@name='getRGBABitmap' and count(parameter)=0]"
			[Register ("getRGBABitmap", "()Lorg/welvoza/graphics/Bitmap;", "GetGetRGBABitmapHandler")]
			get {
				const string __id = "getRGBABitmap.()Lorg/welvoza/graphics/Bitmap;";
				try {
					// The result is a separate Bitmap wrapper for whatever object Java returns,
					// which may differ from this one.
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetWidth);
			return cb_getWidth;
		}

		static long n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Graphics.Bitmap __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same primitive path as n_GetHeight, for the width.
			return __this.Width;
		}
#pragma warning restore 0169

		public virtual unsafe long Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()J", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()J";
				try {
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Graphics.Bitmap __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override of Delete, if any, runs when Java calls delete on this object.
			__this.Delete ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			const string __id = "delete.()V";
			try {
				// Calls Java delete() with no arguments; this wrapper's JNI reference itself is
				// not released here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.graphics.Bitmap']]"
		[Register ("getCPtr", "(Lorg/welvoza/graphics/Bitmap;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Graphics.Bitmap obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/graphics/Bitmap;)J";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null obj is sent to Java as a null reference instead of throwing here.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Org.Welvoza.Graphics.Bitmap) obj).Handle);
				// Static Java call; no Bitmap instance handle is needed for it, and the long comes
				// back unchanged.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_swigGetRawPtr;
#pragma warning disable 0169
		static Delegate GetSwigGetRawPtrHandler ()
		{
			if (cb_swigGetRawPtr == null)
				cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SwigGetRawPtr);
			return cb_swigGetRawPtr;
		}

		static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Graphics.Bitmap __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SwigGetRawPtr ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='Bitmap']/method[@name='swigGetRawPtr' and count(parameter)=0]"
		[Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
		public virtual unsafe long SwigGetRawPtr ()
		{
			const string __id = "swigGetRawPtr.()J";
			try {
				// Returns the Java long with no conversion.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Resolves and caches the method and field IDs for org/welvoza/graphics/Bitmap, keyed by
		/// each __id string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/graphics/Bitmap", typeof (Bitmap));
	}
}
