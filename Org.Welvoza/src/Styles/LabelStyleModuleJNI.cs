/*
 * Forwards calls from .NET to static methods of the Java class
 * org/welvoza/styles/LabelStyleModuleJNI over JNI. Each method names its Java target by a
 * "name.signature" string and packs its arguments into a stack-allocated JniArgumentValue block.
 * It invokes the target through the shared _members table and converts the JNI result to a C#
 * value. Primitive results are returned as they arrive; strings go through JNIEnv.GetString and
 * objects through GetObject. Object arguments are passed as their JNI handle, or as zero when
 * null. Apart from _members, the methods share no state and can be called in any order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']"
	[global::Android.Runtime.Register("org/welvoza/styles/LabelStyleModuleJNI", DoNotGenerateAcw=true)]
	public class LabelStyleModuleJNI : global::Java.Lang.Object
	{

		/// <summary>
		/// Hides the inherited class_ref with this type's own JNI class handle, taken from
		/// _members, so code that asks this class for its Java class gets
		/// org/welvoza/styles/LabelStyleModuleJNI rather than the base type's class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own member table is what makes instance calls and the constructor
		/// resolve against the LabelStyleModuleJNI Java class instead of a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for; both come from _members, so they always
		/// agree.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One lookup table serves every call in this class. It holds the Java class reference and
		/// caches method IDs keyed by the "name.signature" strings used below, so only the first
		/// call to each method pays for the JNI lookup.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("org/welvoza/styles/LabelStyleModuleJNI", typeof (LabelStyleModuleJNI));

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected LabelStyleModuleJNI (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/constructor[@name='LabelStyleModuleJNI' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LabelStyleModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero; a non-zero Handle here means a Java object is
			// already bound to this wrapper, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;
			// Creates the Java object for GetType() using the no-argument signature "()V"; because
			// it passes GetType() rather than this class, a managed subclass gets an instance of
			// its own Java type.
			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be attached before FinishCreateInstance runs, so any call back into
			// managed code during Java construction finds this wrapper; TransferLocalRef hands the
			// local reference over to it.
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction started above, using the same signature string; the two
			// signatures must match.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_SWIGSmartPtrUpcast' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("LabelStyle_SWIGSmartPtrUpcast", "(J)J", "")]
		public static unsafe long LabelStyle_SWIGSmartPtrUpcast (long p0)
		{
			// Static call identified by name plus the JNI signature "(J)J": one Java long in, one
			// long out. The name and signature must match the Java declaration exactly, or the
			// method lookup fails on first call.
			const string __id = "LabelStyle_SWIGSmartPtrUpcast.(J)J";
			// stackalloc keeps the argument block on the stack only for this call; its length must
			// equal the parameter count in the signature, here 1.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The long is returned unchanged; this wrapper does no checking of p0 or of the
			// result.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getBackgroundColor' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getBackgroundColor", "(JLorg/welvoza/styles/LabelStyle;)J", "")]
		public static unsafe long LabelStyle_getBackgroundColor (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// The signature "(JLorg/welvoza/styles/LabelStyle;)J" takes a long and a LabelStyle
			// reference and returns a long. Every LabelStyle_ and TextMargins_ getter below takes
			// this long-plus-object pair and differs only in name, object type and return type.
			const string __id = "LabelStyle_getBackgroundColor.(JLorg/welvoza/styles/LabelStyle;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null p1 is sent as a zero handle, which Java receives as null; otherwise the
			// wrapper's JNI handle is passed.
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getBorderColor' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getBorderColor", "(JLorg/welvoza/styles/LabelStyle;)J", "")]
		public static unsafe long LabelStyle_getBorderColor (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Same call shape as LabelStyle_getBackgroundColor, with only the Java method name
			// changed. A misspelled name here would bind to a different Java method or to none.
			const string __id = "LabelStyle_getBorderColor.(JLorg/welvoza/styles/LabelStyle;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getBorderWidth' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getBorderWidth", "(JLorg/welvoza/styles/LabelStyle;)F", "")]
		public static unsafe float LabelStyle_getBorderWidth (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// The trailing F in the signature is a Java float, read with InvokeSingleMethod and
			// returned as a C# float.
			const string __id = "LabelStyle_getBorderWidth.(JLorg/welvoza/styles/LabelStyle;)F";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getClassName' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getClassName", "(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/String;", "")]
		public static unsafe string LabelStyle_getClassName (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Java returns a String object here, so the call goes through InvokeObjectMethod and
			// yields a JNI reference rather than a value.
			const string __id = "LabelStyle_getClassName.(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

			// JNIEnv.GetString copies the Java string into a .NET string and, because of
			// TransferLocalRef, takes over the local reference; __rm must not be used after this
			// line.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getFontColor' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getFontColor", "(JLorg/welvoza/styles/LabelStyle;)J", "")]
		public static unsafe long LabelStyle_getFontColor (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Another J return: the Java long arrives as a C# long with the same 64 bits, and the
			// method gives it no further meaning.
			const string __id = "LabelStyle_getFontColor.(JLorg/welvoza/styles/LabelStyle;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getFontName' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getFontName", "(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/String;", "")]
		public static unsafe string LabelStyle_getFontName (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Same String handling as LabelStyle_getClassName: an object call, then GetString
			// taking over the local reference.
			const string __id = "LabelStyle_getFontName.(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getFontSize' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getFontSize", "(JLorg/welvoza/styles/LabelStyle;)F", "")]
		public static unsafe float LabelStyle_getFontSize (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Float-returning getter with the same shape as LabelStyle_getBorderWidth.
			const string __id = "LabelStyle_getFontSize.(JLorg/welvoza/styles/LabelStyle;)F";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getManagerObject' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getManagerObject", "(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object LabelStyle_getManagerObject (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// The return type here is java.lang.Object, the most general Java reference type, so
			// the result is wrapped as a plain Java.Lang.Object and callers must cast it
			// themselves.
			const string __id = "LabelStyle_getManagerObject.(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/Object;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

			// GetObject reuses the managed wrapper already bound to that Java object if there is
			// one, or else creates one; TransferLocalRef lets it take over the local reference
			// from __rm.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getStrokeColor' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getStrokeColor", "(JLorg/welvoza/styles/LabelStyle;)J", "")]
		public static unsafe long LabelStyle_getStrokeColor (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Long-returning getter with the same shape as LabelStyle_getFontColor.
			const string __id = "LabelStyle_getStrokeColor.(JLorg/welvoza/styles/LabelStyle;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getStrokeWidth' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getStrokeWidth", "(JLorg/welvoza/styles/LabelStyle;)F", "")]
		public static unsafe float LabelStyle_getStrokeWidth (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Float-returning getter with the same shape as LabelStyle_getFontSize.
			const string __id = "LabelStyle_getStrokeWidth.(JLorg/welvoza/styles/LabelStyle;)F";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getTextField' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getTextField", "(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/String;", "")]
		public static unsafe string LabelStyle_getTextField (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// String-returning getter, converted in the same way as LabelStyle_getFontName.
			const string __id = "LabelStyle_getTextField.(JLorg/welvoza/styles/LabelStyle;)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);

			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_getTextMargins' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_getTextMargins", "(JLorg/welvoza/styles/LabelStyle;)J", "")]
		public static unsafe long LabelStyle_getTextMargins (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Despite the name, the result is a Java long and not a TextMargins wrapper; turning
			// it into an object is left to the caller.
			const string __id = "LabelStyle_getTextMargins.(JLorg/welvoza/styles/LabelStyle;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_isBreakLines' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_isBreakLines", "(JLorg/welvoza/styles/LabelStyle;)Z", "")]
		public static unsafe bool LabelStyle_isBreakLines (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// Z in the signature is a Java boolean; InvokeBooleanMethod maps it to a C# bool.
			const string __id = "LabelStyle_isBreakLines.(JLorg/welvoza/styles/LabelStyle;)Z";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='LabelStyle_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.LabelStyle']]"
		[global::Android.Runtime.Register ("LabelStyle_swigGetRawPtr", "(JLorg/welvoza/styles/LabelStyle;)J", "")]
		public static unsafe long LabelStyle_swigGetRawPtr (long p0, global::Org.Welvoza.Styles.LabelStyle p1)
		{
			// The long result is passed through exactly as Java returns it.
			const string __id = "LabelStyle_swigGetRawPtr.(JLorg/welvoza/styles/LabelStyle;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='TextMargins_getBottom' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.TextMargins']]"
		[global::Android.Runtime.Register ("TextMargins_getBottom", "(JLorg/welvoza/styles/TextMargins;)I", "")]
		public static unsafe int TextMargins_getBottom (long p0, global::Org.Welvoza.Styles.TextMargins p1)
		{
			const string __id = "TextMargins_getBottom.(JLorg/welvoza/styles/TextMargins;)I";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='TextMargins_getLeft' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.TextMargins']]"
		[global::Android.Runtime.Register ("TextMargins_getLeft", "(JLorg/welvoza/styles/TextMargins;)I", "")]
		public static unsafe int TextMargins_getLeft (long p0, global::Org.Welvoza.Styles.TextMargins p1)
		{
			// Same shape as TextMargins_getBottom, calling the Java method TextMargins_getLeft.
			const string __id = "TextMargins_getLeft.(JLorg/welvoza/styles/TextMargins;)I";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='TextMargins_getRight' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.TextMargins']]"
		[global::Android.Runtime.Register ("TextMargins_getRight", "(JLorg/welvoza/styles/TextMargins;)I", "")]
		public static unsafe int TextMargins_getRight (long p0, global::Org.Welvoza.Styles.TextMargins p1)
		{
			// Same shape as TextMargins_getBottom, calling the Java method TextMargins_getRight.
			const string __id = "TextMargins_getRight.(JLorg/welvoza/styles/TextMargins;)I";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='TextMargins_getTop' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.TextMargins']]"
		[global::Android.Runtime.Register ("TextMargins_getTop", "(JLorg/welvoza/styles/TextMargins;)I", "")]
		public static unsafe int TextMargins_getTop (long p0, global::Org.Welvoza.Styles.TextMargins p1)
		{
			// Same shape as TextMargins_getBottom, calling the Java method TextMargins_getTop.
			const string __id = "TextMargins_getTop.(JLorg/welvoza/styles/TextMargins;)I";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='TextMargins_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.styles.TextMargins']]"
		[global::Android.Runtime.Register ("TextMargins_swigGetRawPtr", "(JLorg/welvoza/styles/TextMargins;)J", "")]
		public static unsafe long TextMargins_swigGetRawPtr (long p0, global::Org.Welvoza.Styles.TextMargins p1)
		{
			// Like LabelStyle_swigGetRawPtr, but it takes a TextMargins; a null one is sent as a
			// zero handle.
			const string __id = "TextMargins_swigGetRawPtr.(JLorg/welvoza/styles/TextMargins;)J";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='delete_LabelStyle' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("delete_LabelStyle", "(J)V", "")]
		public static unsafe void Delete_LabelStyle (long p0)
		{
			// The signature "(J)V" takes one long and returns nothing, so InvokeVoidMethod is
			// used; the long is passed on as given.
			const string __id = "delete_LabelStyle.(J)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='delete_TextMargins' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("delete_TextMargins", "(J)V", "")]
		public static unsafe void Delete_TextMargins (long p0)
		{
			// Same void call as Delete_LabelStyle, made to the Java method delete_TextMargins.
			const string __id = "delete_TextMargins.(J)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyleModuleJNI']/method[@name='new_TextMargins' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("new_TextMargins", "(IIII)J", "")]
		public static unsafe long New_TextMargins (int p0, int p1, int p2, int p3)
		{
			// The signature "(IIII)J" takes four Java ints and returns a long.
			const string __id = "new_TextMargins.(IIII)J";
			var __args = stackalloc JniArgumentValue [4];
			// Arguments fill slots 0 to 3 in parameter order. All four have the same type, so
			// swapping two assignments would still compile but send values to the wrong Java
			// parameters. For example, New_TextMargins(1, 2, 3, 4) sends 1 as the first Java
			// parameter and 4 as the last.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);

			return __rm;
		}

	}
}
