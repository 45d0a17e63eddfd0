/*
 * Wraps a Java object that exposes a click position (LngLat) and a click type, created from a long
 * value and an ownership flag. Calls from C# look up Java methods by name and JNI signature in the
 * shared _members table and invoke them virtually, so Java-side overrides run. For calls from
 * Java, each Get*Handler builds a delegate over a static n_* callback on first use and caches it
 * in a cb_* field. That callback finds the C# peer of the Java object and calls the C# member,
 * which may itself be overridden.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']"
	[global::Android.Runtime.Register ("org/welvoza/ui/ClickData", DoNotGenerateAcw=true)]
	public partial class ClickData : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class org/welvoza/ui/ClickData; the callbacks below are
		/// reached only when Java calls an override of a registered method.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/ui/ClickData", typeof (ClickData));

		/// <summary>
		/// Handle of the Java class that _members resolved; ThresholdClass returns it, and new
		/// hides any inherited member of this name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gives an existing Java reference a C# peer; transfer tells the base class how ownership
		/// of that JNI reference is handled.
		/// </summary>
		protected ClickData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getClickPos;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call and reuses it after that; this method's name is
		/// the handler string in ClickPos's Register attribute, which ties getClickPos to
		/// n_GetClickPos.
		/// </summary>
		static Delegate GetGetClickPosHandler ()
		{
			if (cb_getClickPos == null)
				cb_getClickPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClickPos);
			return cb_getClickPos;
		}

		static IntPtr n_GetClickPos (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the caller; the ! asserts that a peer is
			// found, and the next line relies on it.
			global::Org.Welvoza.UI.ClickData __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads ClickPos through the C# property, so Java sees any C# override, and returns a
			// new local reference to Java.
			return JNIEnv.ToLocalJniHandle (__this.ClickPos);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']/field[@name='swigCMemOwn']"
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				// "swigCMemOwn.Z" is the Java field name plus the JNI type code Z for boolean; the
				// value lives on the Java object and is not stored in this wrapper.
				return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']/constructor[@name='ClickData' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		public unsafe ClickData (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle already exists, so one C# wrapper stays mapped to one
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two stack-allocated arguments follow the order of the "(JZ)V" signature: J for
				// the long cPtr and Z for the boolean cMemoryOwn.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// Passing GetType() lets a C# subclass get its own Java class; SetHandle takes the
				// local reference before FinishCreateInstance, which works on this object's
				// handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
			} finally {
			}
		}

		static Delegate? cb_getClickType;
#pragma warning disable 0169
		static Delegate GetGetClickTypeHandler ()
		{
			if (cb_getClickType == null)
				cb_getClickType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClickType);
			return cb_getClickType;
		}

		/// <summary>
		/// Follows the same path as n_GetClickPos but reads ClickType.
		/// </summary>
		static IntPtr n_GetClickType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.UI.ClickData __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ClickType);
		}
#pragma warning restore 0169

		static Delegate? cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.UI.ClickData __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets a Java call to delete run the C# Delete, including any override of it.
			__this.Delete ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.ui.ClickData']]"
		[Register ("getCPtr", "(Lorg/welvoza/ui/ClickData;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.UI.ClickData? obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/ui/ClickData;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null obj is sent as a zero handle, which Java receives as null; the long result
			// comes from the static Java method getCPtr.
			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : obj.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			const string __id = "delete.()V";

			try {
				// Uses virtual dispatch with no arguments, so an override of delete in a Java
				// subclass runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_swigGetRawPtr;
#pragma warning disable 0169
		static Delegate GetSwigGetRawPtrHandler ()
		{
			if (cb_swigGetRawPtr == null)
				cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SwigGetRawPtr);
			return cb_swigGetRawPtr;
		}

		static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.UI.ClickData __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SwigGetRawPtr ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']/method[@name='swigGetRawPtr' and count(parameter)=0]"
		[Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
		public virtual unsafe long SwigGetRawPtr ()
		{
			const string __id = "swigGetRawPtr.()J";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']/method[@name='getClickPos' and count(parameter)=0]"
		public virtual unsafe global::Org.Welvoza.Core.LngLat? ClickPos {
			[Register ("getClickPos", "()Lorg/welvoza/core/LngLat;", "GetGetClickPosHandler")]
			get {
				const string __id = "getClickPos.()Lorg/welvoza/core/LngLat;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to GetObject, which
					// releases it; a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.LngLat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickData']/method[@name='getClickType' and count(parameter)=0]"
		public virtual unsafe global::Org.Welvoza.UI.ClickType? ClickType {
			[Register ("getClickType", "()Lorg/welvoza/ui/ClickType;", "GetGetClickTypeHandler")]
			get {
				const string __id = "getClickType.()Lorg/welvoza/ui/ClickType;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
