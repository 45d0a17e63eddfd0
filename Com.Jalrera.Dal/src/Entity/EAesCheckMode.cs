using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/EAesCheckMode", DoNotGenerateAcw=true)]
	public sealed partial class EAesCheckMode : global::Java.Lang.Enum {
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

		internal EAesCheckMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/EAesCheckMode", typeof (EAesCheckMode));
	}
}
