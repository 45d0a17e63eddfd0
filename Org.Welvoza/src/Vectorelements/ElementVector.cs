using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Vectorelements {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.vectorelements']/class[@name='ElementVector']"
	[global::Android.Runtime.Register ("org/welvoza/vectorelements/ElementVector", DoNotGenerateAcw=true)]
	public class ElementVector : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/vectorelements/ElementVector", typeof (ElementVector));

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

		protected ElementVector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
