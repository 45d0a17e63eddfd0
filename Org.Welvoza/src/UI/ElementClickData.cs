using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ElementClickData']"
	[global::Android.Runtime.Register ("org/welvoza/ui/ElementClickData", DoNotGenerateAcw=true)]
	public class ElementClickData : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/ui/ElementClickData", typeof (ElementClickData));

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

		protected ElementClickData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
