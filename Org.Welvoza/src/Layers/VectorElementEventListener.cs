using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Layers {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementEventListener']"
	[global::Android.Runtime.Register ("org/welvoza/layers/VectorElementEventListener", DoNotGenerateAcw=true)]
	public class VectorElementEventListener : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/layers/VectorElementEventListener", typeof (VectorElementEventListener));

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

		protected VectorElementEventListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
