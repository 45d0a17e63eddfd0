using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Styles {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.styles']/class[@name='Style']"
	[global::Android.Runtime.Register ("org/welvoza/styles/Style", DoNotGenerateAcw=true)]
	public class Style : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/styles/Style", typeof (Style));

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

		protected Style (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
