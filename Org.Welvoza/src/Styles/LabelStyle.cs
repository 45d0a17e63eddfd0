using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='LabelStyle']"
	[global::Android.Runtime.Register ("org/welvoza/styles/LabelStyle", DoNotGenerateAcw=true)]
	public class LabelStyle : global::Org.Welvoza.Styles.BaseLabelStyle {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/LabelStyle", typeof (LabelStyle));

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

		protected LabelStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
