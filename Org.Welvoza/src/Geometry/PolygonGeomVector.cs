using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.geometry']/class[@name='PolygonGeomVector']"
	[global::Android.Runtime.Register ("org/welvoza/geometry/PolygonGeomVector", DoNotGenerateAcw=true)]
	public class PolygonGeomVector : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/geometry/PolygonGeomVector", typeof (PolygonGeomVector));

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

		protected PolygonGeomVector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
