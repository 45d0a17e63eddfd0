using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLat']"
	[global::Android.Runtime.Register ("org/welvoza/core/LngLat", DoNotGenerateAcw=true)]
	public class LngLat : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/LngLat", typeof (LngLat));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected LngLat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLat']/constructor[@name='LngLat' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register (".ctor", "(DD)V", "")]
		public unsafe LngLat (double x, double y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			var __r = _members.InstanceMethods.StartCreateInstance ("(DD)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(DD)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLat']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()D", "")]
		public virtual unsafe double GetX ()
		{
			return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getX.()D", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.core']/class[@name='LngLat']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()D", "")]
		public virtual unsafe double GetY ()
		{
			return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getY.()D", this, null);
		}
	}
}
