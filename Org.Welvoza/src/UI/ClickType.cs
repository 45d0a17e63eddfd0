using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickType']"
	[global::Android.Runtime.Register ("org/welvoza/ui/ClickType", DoNotGenerateAcw=true)]
	public sealed class ClickType : global::Java.Lang.Enum {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/ui/ClickType", typeof (ClickType));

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

		internal ClickType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickType']/field[@name='CLICK_TYPE_SINGLE']"
		[Register ("CLICK_TYPE_SINGLE")]
		public static global::Org.Welvoza.UI.ClickType ClickTypeSingle {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickType> (_members.StaticFields.GetObjectValue ("CLICK_TYPE_SINGLE.Lorg/welvoza/ui/ClickType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickType']/field[@name='CLICK_TYPE_LONG']"
		[Register ("CLICK_TYPE_LONG")]
		public static global::Org.Welvoza.UI.ClickType ClickTypeLong {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickType> (_members.StaticFields.GetObjectValue ("CLICK_TYPE_LONG.Lorg/welvoza/ui/ClickType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.welvoza.ui']/class[@name='ClickType']/field[@name='CLICK_TYPE_DOUBLE']"
		[Register ("CLICK_TYPE_DOUBLE")]
		public static global::Org.Welvoza.UI.ClickType ClickTypeDouble {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.UI.ClickType> (_members.StaticFields.GetObjectValue ("CLICK_TYPE_DOUBLE.Lorg/welvoza/ui/ClickType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
