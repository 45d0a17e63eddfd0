using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.core']/class[@name='StringVector']"
	[global::Android.Runtime.Register ("org/welvoza/core/StringVector", DoNotGenerateAcw=true)]
	public class StringVector : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/core/StringVector", typeof (StringVector));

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

		protected StringVector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
