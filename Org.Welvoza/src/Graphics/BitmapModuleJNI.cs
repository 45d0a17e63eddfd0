/*
 * Exposes the static methods of a Java class that take a long and a Bitmap and return a long, plus
 * one that takes only a long. Every method packs its arguments into a stack buffer in JNI
 * signature order, makes a static call through _members and returns the Java result untouched.
 * Even the pixel-data and RGBA entries return raw longs rather than wrapped objects. No instance
 * state is used, so the public constructor is needed only if Java-side code expects an instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Graphics
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']"
	[global::Android.Runtime.Register ("org/welvoza/graphics/BitmapModuleJNI", DoNotGenerateAcw=true)]
	public class BitmapModuleJNI : global::Java.Lang.Object {


		/// <summary>
		/// JNI class handle for org/welvoza/graphics/BitmapModuleJNI, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Wraps an existing Java reference, taking it over or not according to transfer.
		/// </summary>
		protected BitmapModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']/constructor[@name='BitmapModuleJNI' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BitmapModuleJNI ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips making a new Java object when one is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {

				// The ()V constructor takes no arguments, so null replaces an argument buffer in
				// both this call and FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']/method[@name='Bitmap_getHeight' and count(parameter)=2 and parameter[1][@type='jlong'] and parameter[2][@type='org.welvoza.graphics.Bitmap']]"
		[Register ("Bitmap_getHeight", "(JLorg/welvoza/graphics/Bitmap;)J", "")]
		public static unsafe long Bitmap_getHeight (long p0, global::Org.Welvoza.Graphics.Bitmap p1)
		{
			const string __id = "Bitmap_getHeight.(JLorg/welvoza/graphics/Bitmap;)J";
			try {
				// Order must match (JLorg/welvoza/graphics/Bitmap;)J: the long p0 first, then the
				// Bitmap handle.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null p1 reaches Java as a null reference; p0 is passed through as it is.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Org.Welvoza.Graphics.Bitmap) p1).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']/method[@name='Bitmap_getPixelData' and count(parameter)=2 and parameter[1][@type='jlong'] and parameter[2][@type='org.welvoza.graphics.Bitmap']]"
		[Register ("Bitmap_getPixelData", "(JLorg/welvoza/graphics/Bitmap;)J", "")]
		public static unsafe long Bitmap_getPixelData (long p0, global::Org.Welvoza.Graphics.Bitmap p1)
		{
			const string __id = "Bitmap_getPixelData.(JLorg/welvoza/graphics/Bitmap;)J";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Org.Welvoza.Graphics.Bitmap) p1).Handle);
				// The Java result is a long (J), not a BinArray, so no wrapper is created and the
				// caller gets the raw value.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']/method[@name='Bitmap_getRGBABitmap' and count(parameter)=2 and parameter[1][@type='jlong'] and parameter[2][@type='org.welvoza.graphics.Bitmap']]"
		[Register ("Bitmap_getRGBABitmap", "(JLorg/welvoza/graphics/Bitmap;)J", "")]
		public static unsafe long Bitmap_getRGBABitmap (long p0, global::Org.Welvoza.Graphics.Bitmap p1)
		{
			const string __id = "Bitmap_getRGBABitmap.(JLorg/welvoza/graphics/Bitmap;)J";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Org.Welvoza.Graphics.Bitmap) p1).Handle);
				// Like Bitmap_getPixelData, this returns a long rather than a Bitmap object.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']/method[@name='Bitmap_getWidth' and count(parameter)=2 and parameter[1][@type='jlong'] and parameter[2][@type='org.welvoza.graphics.Bitmap']]"
		[Register ("Bitmap_getWidth", "(JLorg/welvoza/graphics/Bitmap;)J", "")]
		public static unsafe long Bitmap_getWidth (long p0, global::Org.Welvoza.Graphics.Bitmap p1)
		{
			const string __id = "Bitmap_getWidth.(JLorg/welvoza/graphics/Bitmap;)J";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Org.Welvoza.Graphics.Bitmap) p1).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']/method[@name='Bitmap_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='jlong'] and parameter[2][@type='org.welvoza.graphics.Bitmap']]"
		[Register ("Bitmap_swigGetRawPtr", "(JLorg/welvoza/graphics/Bitmap;)J", "")]
		public static unsafe long Bitmap_swigGetRawPtr (long p0, global::Org.Welvoza.Graphics.Bitmap p1)
		{
			const string __id = "Bitmap_swigGetRawPtr.(JLorg/welvoza/graphics/Bitmap;)J";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Org.Welvoza.Graphics.Bitmap) p1).Handle);
				// The Java long comes back unchanged, with no check on its value.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.graphics']/class[@name='BitmapModuleJNI']/method[@name='delete_Bitmap' and count(parameter)=1 and parameter[1][@type='jlong']]"
		[Register ("delete_Bitmap", "(J)V", "")]
		public static unsafe void Delete_Bitmap (long p0)
		{
			const string __id = "delete_Bitmap.(J)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Only the long is passed; no Bitmap reference is involved in this call.
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Resolves and caches the static method IDs used above, keyed by each __id string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/graphics/BitmapModuleJNI", typeof (BitmapModuleJNI));
	}
}
