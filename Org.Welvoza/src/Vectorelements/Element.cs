using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Vectorelements {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='Element']"
	[global::Android.Runtime.Register ("org/welvoza/vectorelements/Element", DoNotGenerateAcw=true)]
	public class Element : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/vectorelements/Element", typeof (Element));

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

		protected Element (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
