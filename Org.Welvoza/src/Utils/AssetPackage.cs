using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.utils']/class[@name='AssetPackage']"
	[global::Android.Runtime.Register ("org/welvoza/utils/AssetPackage", DoNotGenerateAcw=true)]
	public class AssetPackage : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/utils/AssetPackage", typeof (AssetPackage));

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

		protected AssetPackage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
