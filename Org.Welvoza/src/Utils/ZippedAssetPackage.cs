/*
 * Wraps the Java class org/welvoza/utils/ZippedAssetPackage, a subclass of AssetPackage. Managed
 * code can build it from a long and a boolean, from a BinArray, or from a BinArray plus another
 * AssetPackage. Each constructor packs its arguments into a stack buffer, has the shared _members
 * table create the Java object, binds this wrapper to it and then finishes construction.
 * LocalAssetNames can be read from managed code and also overridden, and Java calls reach such an
 * override through the delegate returned by GetGetLocalAssetNamesHandler. The static GetCPtr and
 * NewInstanceWithPolymorphic call Java static methods directly.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackage']"
	[global::Android.Runtime.Register ("org/welvoza/utils/ZippedAssetPackage", DoNotGenerateAcw=true)]
	public class ZippedAssetPackage : global::Org.Welvoza.Utils.AssetPackage {

		/// <summary>
		/// Shadows AssetPackage's class_ref so this type's JNI class handle is returned, not the
		/// parent's.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Single lookup table for every JNI call in this class; the name string has to match the
		/// Java class for any call to resolve.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/welvoza/utils/ZippedAssetPackage", typeof (ZippedAssetPackage));


		/// <summary>
		/// Used when a Java reference already exists; transfer says whether this wrapper now owns
		/// it.
		/// </summary>
		protected ZippedAssetPackage (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackage']/constructor[@name='ZippedAssetPackage' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe ZippedAssetPackage (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a Java peer is already attached, so no second Java object is made
			// for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// cPtr and cMemoryOwn are passed through unchanged as the long and boolean of "(JZ)V".
			__args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
			__args [1] = new global::Java.Interop.JniArgumentValue (cMemoryOwn);
			global::Java.Interop.JniObjectReference o;
			// The signature string given to StartCreateInstance and FinishCreateInstance must be
			// identical and match the Register attribute above.
			o = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackage']/constructor[@name='ZippedAssetPackage' and count(parameter)=1 and parameter[1][@type='org.welvoza.core.BinArray']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/welvoza/core/BinArray;)V", "")]
		public unsafe ZippedAssetPackage (global::Org.Welvoza.Core.BinArray zipData) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null zipData becomes a null Java reference; how the Java constructor treats that
			// is decided there.
			__args [0] = new global::Java.Interop.JniArgumentValue ((zipData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zipData).Handle);
			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("(Lorg/welvoza/core/BinArray;)V", GetType (), __args);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/welvoza/core/BinArray;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackage']/constructor[@name='ZippedAssetPackage' and count(parameter)=2 and parameter[1][@type='org.welvoza.core.BinArray'] and parameter[2][@type='org.welvoza.utils.AssetPackage']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/welvoza/core/BinArray;Lorg/welvoza/utils/AssetPackage;)V", "")]
		public unsafe ZippedAssetPackage (global::Org.Welvoza.Core.BinArray zipData, global::Org.Welvoza.Utils.AssetPackage baseAssetPackage) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((zipData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zipData).Handle);
			// baseAssetPackage is marshalled the same way, with null sent as a null Java
			// reference, in second position after zipData.
			__args [1] = new global::Java.Interop.JniArgumentValue ((baseAssetPackage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseAssetPackage).Handle);
			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("(Lorg/welvoza/core/BinArray;Lorg/welvoza/utils/AssetPackage;)V", GetType (), __args);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/welvoza/core/BinArray;Lorg/welvoza/utils/AssetPackage;)V", this, __args);
		}

		/// <summary>
		/// Holds the callback delegate once built, so every later request reuses it.
		/// </summary>
		static Delegate? cb_getLocalAssetNames;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first call only; later calls return the cached
		/// cb_getLocalAssetNames. The Register attribute on LocalAssetNames names this method.
		/// </summary>
		static Delegate GetGetLocalAssetNamesHandler ()
		{
			if (cb_getLocalAssetNames == null)
				cb_getLocalAssetNames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalAssetNames);
			return cb_getLocalAssetNames;
		}

		/// <summary>
		/// Entry point for Java calls to getLocalAssetNames: it finds the managed wrapper for
		/// native__this and forwards to the virtual property, so a managed override answers.
		/// </summary>
		static IntPtr n_GetLocalAssetNames (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the Java caller; the wrapper only borrows
			// it.
			global::Org.Welvoza.Utils.ZippedAssetPackage __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Utils.ZippedAssetPackage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result is handed back to Java as a new local reference; a null StringVector is
			// converted by ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__this.LocalAssetNames);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, so subclasses can override it; the override is reached from both managed and
		/// Java callers through n_GetLocalAssetNames.
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Core.StringVector? LocalAssetNames {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackage']/method[@name='getLocalAssetNames' and count(parameter)=0]"
			[Register ("getLocalAssetNames", "()Lorg/welvoza/core/StringVector;", "GetGetLocalAssetNamesHandler")]
			get {
				const string __id = "getLocalAssetNames.()Lorg/welvoza/core/StringVector;";
				// A virtual Java call, so a Java-side override of getLocalAssetNames is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// the call.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Core.StringVector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackage']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.utils.ZippedAssetPackage']]"
		[global::Android.Runtime.Register ("getCPtr", "(Lorg/welvoza/utils/ZippedAssetPackage;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Utils.ZippedAssetPackage? obj)
		{
			const string __id = "getCPtr.(Lorg/welvoza/utils/ZippedAssetPackage;)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null obj goes to the static Java getCPtr as a null reference, and its long result
			// is returned as is.
			__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.utils']/class[@name='ZippedAssetPackage']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/utils/ZippedAssetPackage;", "")]
		public static unsafe global::Org.Welvoza.Utils.ZippedAssetPackage? NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/utils/ZippedAssetPackage;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
			__args [1] = new global::Java.Interop.JniArgumentValue (cMemoryOwn);
			// Calls the static Java factory with cPtr then cMemoryOwn, in "(JZ)" order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The wrapper takes over the returned local reference; a null Java result comes back
			// as null, hence the nullable return type.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Utils.ZippedAssetPackage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
