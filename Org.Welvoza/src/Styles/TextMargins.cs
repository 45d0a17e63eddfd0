using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='TextMargins']"
	[global::Android.Runtime.Register ("org/welvoza/styles/TextMargins", DoNotGenerateAcw=true)]
	public class TextMargins : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/TextMargins", typeof (TextMargins));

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

		protected TextMargins (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
