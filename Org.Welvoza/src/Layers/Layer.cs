using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Layers {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.layers']/class[@name='Layer']"
	[global::Android.Runtime.Register ("org/welvoza/layers/Layer", DoNotGenerateAcw=true)]
	public class Layer : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/layers/Layer", typeof (Layer));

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

		protected Layer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
