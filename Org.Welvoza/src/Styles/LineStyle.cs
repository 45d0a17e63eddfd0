/*
 * Wraps the Java class org/welvoza/styles/LineStyle, a subclass of Style, in .NET. Each of its
 * four read-only properties calls a Java getter through the shared _members table. Each property
 * also has a static handler that lets Java call back into a managed override of that property. Two
 * static methods exchange a LineStyle for a long, or a long and flag for a LineStyle, through Java
 * static methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']"
	[global::Android.Runtime.Register ("org/welvoza/styles/LineStyle", DoNotGenerateAcw=true)]
	public class LineStyle : global::Org.Welvoza.Styles.Style
	{

		/// <summary>
		/// Hides Style's class_ref with the LineStyle class handle, so lookups through this type
		/// resolve against LineStyle's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding these three members with LineStyle's own _members makes constructor and
		/// virtual calls on a LineStyle bind to org/welvoza/styles/LineStyle rather than to Style.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When the object's runtime type is a managed subclass rather than ThresholdType, the
		/// virtual invoke helpers call LineStyle's Java method non-virtually, so an override that
		/// reads base.Width does not loop back into itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("org/welvoza/styles/LineStyle", typeof (LineStyle));

		protected LineStyle (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']/constructor[@name='LineStyle' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe LineStyle (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the other constructor pattern, a Handle that is already set means the Java
			// peer exists, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;
			// Both arguments go unchanged to the Java constructor "(JZ)V", a long followed by a
			// boolean.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __ret = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Caches the delegate for n_GetBitmap; it is built on first request and reused afterwards.
		/// </summary>
		static Delegate cb_getBitmap;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Bitmap, so the runtime asks for it when connecting a
		/// managed override of Bitmap to Java.
		/// </summary>
		static Delegate GetGetBitmapHandler ()
		{
			if (cb_getBitmap == null)
				cb_getBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBitmap);
			return cb_getBitmap;
		}

		/// <summary>
		/// Called by Java: it finds the managed wrapper for native__this without taking over that
		/// reference, which stays with the caller, then reads Bitmap so that any managed override
		/// is the code that runs.
		/// </summary>
		static IntPtr n_GetBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.LineStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.LineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the bitmap, which Java then
			// owns.
			return JNIEnv.ToLocalJniHandle (__this.Bitmap);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Welvoza.Graphics.Bitmap Bitmap {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']/method[@name='getBitmap' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBitmap", "()Lorg/welvoza/graphics/Bitmap;", "GetGetBitmapHandler")]
			get {
				const string __id = "getBitmap.()Lorg/welvoza/graphics/Bitmap;";
				// The getter takes no arguments, so null stands in for the argument block.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as a Bitmap, reusing an existing wrapper if that
				// Java object already has one.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getClickWidth;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as GetGetBitmapHandler, here for the ClickWidth callback.
		/// </summary>
		static Delegate GetGetClickWidthHandler ()
		{
			if (cb_getClickWidth == null)
				cb_getClickWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetClickWidth);
			return cb_getClickWidth;
		}

		static float n_GetClickWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.LineStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.LineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A float goes back to Java directly, with no handle conversion.
			return __this.ClickWidth;
		}
#pragma warning restore 0169

		public virtual unsafe float ClickWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']/method[@name='getClickWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getClickWidth", "()F", "GetGetClickWidthHandler")]
			get {
				const string __id = "getClickWidth.()F";
				// The Java float is read with InvokeVirtualSingleMethod.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getStretchFactor;
#pragma warning disable 0169
		static Delegate GetGetStretchFactorHandler ()
		{
			if (cb_getStretchFactor == null)
				cb_getStretchFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetStretchFactor);
			return cb_getStretchFactor;
		}

		/// <summary>
		/// Same callback path as n_GetClickWidth, reading StretchFactor.
		/// </summary>
		static float n_GetStretchFactor (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.LineStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.LineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StretchFactor;
		}
#pragma warning restore 0169

		public virtual unsafe float StretchFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']/method[@name='getStretchFactor' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStretchFactor", "()F", "GetGetStretchFactorHandler")]
			get {
				const string __id = "getStretchFactor.()F";
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Same callback path as n_GetClickWidth, reading Width.
		/// </summary>
		static float n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Styles.LineStyle __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.LineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		public virtual unsafe float Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']/method[@name='getWidth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWidth", "()F", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()F";
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.styles.LineStyle']]"
		[global::Android.Runtime.Register ("getCPtr", "(Lorg/welvoza/styles/LineStyle;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Styles.LineStyle obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/styles/LineStyle;)J";
			var __args = stackalloc JniArgumentValue [1];
			// A null obj is sent as a zero handle, which reaches the Java getCPtr as null; the
			// long result is returned unchanged.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LineStyle']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/styles/LineStyle;", "")]
		public static unsafe global::Org.Welvoza.Styles.LineStyle NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			// Calls the Java static factory with the same (long, boolean) pair that the
			// constructor accepts.
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/styles/LineStyle;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

			// The declared result is LineStyle, but GetObject may return a wrapper that already
			// exists for the returned Java object instead of a new one.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Styles.LineStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
