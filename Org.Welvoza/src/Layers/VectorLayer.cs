using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Layers {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorLayer']"
	[global::Android.Runtime.Register ("org/welvoza/layers/VectorLayer", DoNotGenerateAcw=true)]
	public class VectorLayer : global::Org.Welvoza.Layers.Layer {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/layers/VectorLayer", typeof (VectorLayer));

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

		protected VectorLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
