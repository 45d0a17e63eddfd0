/*
 * Static bridge to the Java class ZippedAssetPackageModuleJNI for zipped asset packages. Each
 * method builds a stack-allocated argument array in the order of its JNI signature and calls one
 * static Java method through _members. A ZippedAssetPackage, BinArray or AssetPackage wrapper is
 * sent as its handle, or as a zero handle when it is null. Long values pass through unchanged in
 * both directions, and the C# side never reads what they hold. The two New_ methods and the upcast
 * return longs, Delete_ZippedAssetPackage takes one, and the getters return longs, a string or a
 * Java object wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']"
	[global::Android.Runtime.Register ("org/welvoza/utils/ZippedAssetPackageModuleJNI", DoNotGenerateAcw=true)]
	public partial class ZippedAssetPackageModuleJNI : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class; each static call below finds its Java method here
		/// through an id made of the name, a dot and the JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/utils/ZippedAssetPackageModuleJNI", typeof (ZippedAssetPackageModuleJNI));

		/// <summary>
		/// Returns the Java class handle from _members for ThresholdClass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor: gives an existing Java reference a C# peer, and transfer decides
		/// how that JNI reference is owned.
		/// </summary>
		protected ZippedAssetPackageModuleJNI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/constructor[@name='ZippedAssetPackageModuleJNI' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZippedAssetPackageModuleJNI () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// SetHandle takes the local reference from StartCreateInstance before
				// FinishCreateInstance, which works on this wrapper's handle.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='ZippedAssetPackage_SWIGSmartPtrUpcast' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("ZippedAssetPackage_SWIGSmartPtrUpcast", "(J)J", "")]
		public static unsafe long ZippedAssetPackage_SWIGSmartPtrUpcast (long p0)
		{
			// Takes one long and returns one long, and neither is touched on the C# side; this
			// method has no wrapper argument.
			const string __id = "ZippedAssetPackage_SWIGSmartPtrUpcast.(J)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='ZippedAssetPackage_getAssetNames' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.utils.ZippedAssetPackage']]"
		[Register ("ZippedAssetPackage_getAssetNames", "(JLorg/welvoza/utils/ZippedAssetPackage;)J", "")]
		public static unsafe long ZippedAssetPackage_getAssetNames (long p0, global::Org.Welvoza.Utils.ZippedAssetPackage? p1)
		{
			// The signature returns J, so the asset names come back as a single long, not as a C#
			// collection.
			const string __id = "ZippedAssetPackage_getAssetNames.(JLorg/welvoza/utils/ZippedAssetPackage;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null package is sent as a zero handle, which Java receives as null.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='ZippedAssetPackage_getClassName' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.utils.ZippedAssetPackage']]"
		[Register ("ZippedAssetPackage_getClassName", "(JLorg/welvoza/utils/ZippedAssetPackage;)Ljava/lang/String;", "")]
		public static unsafe string ZippedAssetPackage_getClassName (long p0, global::Org.Welvoza.Utils.ZippedAssetPackage? p1)
		{
			const string __id = "ZippedAssetPackage_getClassName.(JLorg/welvoza/utils/ZippedAssetPackage;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Because of TransferLocalRef, GetString turns the returned local reference into a C#
			// string and releases it; a null Java result comes back as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='ZippedAssetPackage_getLocalAssetNames' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.utils.ZippedAssetPackage']]"
		[Register ("ZippedAssetPackage_getLocalAssetNames", "(JLorg/welvoza/utils/ZippedAssetPackage;)J", "")]
		public static unsafe long ZippedAssetPackage_getLocalAssetNames (long p0, global::Org.Welvoza.Utils.ZippedAssetPackage? p1)
		{
			// Same shape as ZippedAssetPackage_getAssetNames, but it calls getLocalAssetNames.
			const string __id = "ZippedAssetPackage_getLocalAssetNames.(JLorg/welvoza/utils/ZippedAssetPackage;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='ZippedAssetPackage_getManagerObject' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.utils.ZippedAssetPackage']]"
		[Register ("ZippedAssetPackage_getManagerObject", "(JLorg/welvoza/utils/ZippedAssetPackage;)Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object? ZippedAssetPackage_getManagerObject (long p0, global::Org.Welvoza.Utils.ZippedAssetPackage? p1)
		{
			const string __id = "ZippedAssetPackage_getManagerObject.(JLorg/welvoza/utils/ZippedAssetPackage;)Ljava/lang/Object;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject wraps the returned reference as a plain Java.Lang.Object and releases the
			// local reference; a more specific type can only be reached by a cast, and a null
			// result gives null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='ZippedAssetPackage_loadAsset' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.utils.ZippedAssetPackage'] and parameter[3][@type='java.lang.String']]"
		[Register ("ZippedAssetPackage_loadAsset", "(JLorg/welvoza/utils/ZippedAssetPackage;Ljava/lang/String;)J", "")]
		public static unsafe long ZippedAssetPackage_loadAsset (long p0, global::Org.Welvoza.Utils.ZippedAssetPackage? p1, string? p2)
		{
			const string __id = "ZippedAssetPackage_loadAsset.(JLorg/welvoza/utils/ZippedAssetPackage;Ljava/lang/String;)J";
			// NewString creates a JNI local reference for p2 before the try, so the finally can
			// always release it; a null p2 becomes a zero handle.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				// The string handle goes third, after the long and the package handle, in the
				// signature's order.
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// Releases the local string reference whether the Java call returns or throws, so
				// repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='ZippedAssetPackage_swigGetRawPtr' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.utils.ZippedAssetPackage']]"
		[Register ("ZippedAssetPackage_swigGetRawPtr", "(JLorg/welvoza/utils/ZippedAssetPackage;)J", "")]
		public static unsafe long ZippedAssetPackage_swigGetRawPtr (long p0, global::Org.Welvoza.Utils.ZippedAssetPackage? p1)
		{
			// Returns the long unchanged, as ClickDataModuleJNI.ClickData_swigGetRawPtr does for
			// ClickData.
			const string __id = "ZippedAssetPackage_swigGetRawPtr.(JLorg/welvoza/utils/ZippedAssetPackage;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='delete_ZippedAssetPackage' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("delete_ZippedAssetPackage", "(J)V", "")]
		public static unsafe void Delete_ZippedAssetPackage (long p0)
		{
			// Passes the long to Java's delete_ZippedAssetPackage and returns nothing; no C#
			// wrapper is touched or cleared.
			const string __id = "delete_ZippedAssetPackage.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='new_ZippedAssetPackage__SWIG_0' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.BinArray']]"
		[Register ("new_ZippedAssetPackage__SWIG_0", "(JLorg/welvoza/core/BinArray;)J", "")]
		public static unsafe long New_ZippedAssetPackage__SWIG_0 (long p0, global::Org.Welvoza.Core.BinArray? p1)
		{
			// Overload _0: a long and a BinArray go in, and a new long comes out.
			const string __id = "new_ZippedAssetPackage__SWIG_0.(JLorg/welvoza/core/BinArray;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackageModuleJNI']/method[@name='new_ZippedAssetPackage__SWIG_1' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='org.welvoza.core.BinArray'] and parameter[3][@type='long'] and parameter[4][@type='org.welvoza.utils.AssetPackage']]"
		[Register ("new_ZippedAssetPackage__SWIG_1", "(JLorg/welvoza/core/BinArray;JLorg/welvoza/utils/AssetPackage;)J", "")]
		public static unsafe long New_ZippedAssetPackage__SWIG_1 (long p0, global::Org.Welvoza.Core.BinArray? p1, long p2, global::Org.Welvoza.Utils.AssetPackage? p3)
		{
			// Overload _1 adds a second long and an AssetPackage, so four arguments are packed in
			// signature order: J, BinArray, J, AssetPackage.
			const string __id = "new_ZippedAssetPackage__SWIG_1.(JLorg/welvoza/core/BinArray;JLorg/welvoza/utils/AssetPackage;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
			__args [2] = new JniArgumentValue (p2);
			// Either wrapper may be null; each one becomes a zero handle on its own.
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : p3.Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}
	}
}
