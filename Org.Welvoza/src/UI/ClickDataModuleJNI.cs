/*
 * Static bridge to the Java class ClickDataModuleJNI. Each method packs a long p0 and, where the
 * signature has one, a ClickData wrapper into stack-allocated JNI arguments, then calls a static
 * Java method by name and signature and returns the primitive Java result. Delete_ClickData takes
 * only the long.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickDataModuleJNI']"
	[global::Android.Runtime.Register ("org/welvoza/ui/ClickDataModuleJNI", DoNotGenerateAcw=true)]
	public partial class ClickDataModuleJNI : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/ui/ClickDataModuleJNI", typeof (ClickDataModuleJNI));

		/// <summary>
		/// JNI class handle returned to ThresholdClass; it comes from the same _members that
		/// resolves every static call below.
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
		/// Used when a Java reference to this class already exists and needs a C# peer.
		/// </summary>
		protected ClickDataModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickDataModuleJNI']/constructor[@name='ClickDataModuleJNI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ClickDataModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creates a Java instance only when no handle has been set yet; the "()V" signature
			// selects the no-argument Java constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickDataModuleJNI']/method[@name='ClickData_getClickPos' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.ui.ClickData']]"
		[Register ("ClickData_getClickPos", "(JLorg/welvoza/ui/ClickData;)J", "")]
		public static unsafe long ClickData_getClickPos (long p0, global::Org.Welvoza.UI.ClickData? p1)
		{
			// The id is the method name, a dot, then the JNI signature: a long and a ClickData go
			// in, and a long comes out.
			const string __id = "ClickData_getClickPos.(JLorg/welvoza/ui/ClickData;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null ClickData is sent as a zero handle, which Java receives as null; p0 is passed
			// unchanged.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickDataModuleJNI']/method[@name='ClickData_getClickType' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.ui.ClickData']]"
		[Register ("ClickData_getClickType", "(JLorg/welvoza/ui/ClickData;)I", "")]
		public static unsafe int ClickData_getClickType (long p0, global::Org.Welvoza.UI.ClickData? p1)
		{
			// This Java method returns a JNI int (I), so the result is an int here, unlike
			// ClickData.ClickType, which returns an object.
			const string __id = "ClickData_getClickType.(JLorg/welvoza/ui/ClickData;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickDataModuleJNI']/method[@name='ClickData_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.ui.ClickData']]"
		[Register ("ClickData_swigGetRawPtr", "(JLorg/welvoza/ui/ClickData;)J", "")]
		public static unsafe long ClickData_swigGetRawPtr (long p0, global::Org.Welvoza.UI.ClickData? p1)
		{
			// Returns the long from Java unchanged; ClickData.SwigGetRawPtr calls the instance
			// method swigGetRawPtr, not this static one.
			const string __id = "ClickData_swigGetRawPtr.(JLorg/welvoza/ui/ClickData;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickDataModuleJNI']/method[@name='delete_ClickData' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_ClickData", "(J)V", "")]
		public static unsafe void Delete_ClickData (long p0)
		{
			// Takes only the long, with no wrapper argument, and returns nothing.
			const string __id = "delete_ClickData.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}
}
