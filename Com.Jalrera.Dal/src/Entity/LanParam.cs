/*
 * Exposes a Java settings object to C# as a managed peer with one boolean property (Dhcp) and five
 * string properties, each read or written by calling the matching Java getter or setter through
 * JNI. All calls go through the shared static _members table, which finds Java methods by name
 * plus JNI signature. Each property also has a static connector pair, a Get...Handler method that
 * caches a delegate and an n_ callback, so Java callers reach an override in a managed subclass.
 * The public constructor creates a new Java object, while the protected one wraps an existing Java
 * object.
 */
using System;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	/// <summary>
	/// Managed peer of the Java class com.jalrera.dal.entity.LanParam from the device library.
	/// DoNotGenerateAcw means no Java wrapper class is produced for this type, because the Java
	/// class itself comes from that library.
	/// </summary>
	[Register ("com/jalrera/dal/entity/LanParam", DoNotGenerateAcw=true)]
	public class LanParam : global::Java.Lang.Object {

		/// <summary>
		/// Per-class JNI state shared by every instance: the Java class reference and the method
		/// lookups keyed by strings such as "getDns1.()Ljava/lang/String;".
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/LanParam", typeof (LanParam));

		/// <summary>
		/// Raw JNI handle of the Java class; "new" hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes calls on this instance use this class's member table instead of the base class's.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the Java.Lang.Object machinery the Java class
		/// and managed type this binding declares.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the peer takes over the JNI
		/// reference or leaves it with the caller. The runtime uses it when a Java object of this
		/// class reaches managed code with no peer yet.
		/// </summary>
		protected LanParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base is given IntPtr.Zero, so no Java object exists yet; the body then creates one
		/// with the Java no-argument constructor, signature "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe LanParam () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created the object first and is only
			// activating this managed peer; that existing object is kept instead of making a
			// second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for this instance's actual runtime type, so a managed
				// subclass gets its own Java class and not the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef lets the peer take over the local reference from
				// StartCreateInstance, so it is not leaked.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after SetHandle, so a callback into managed code
				// during construction already finds this peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for isDhcp, created on the first request and reused after that.
		/// </summary>
		static Delegate cb_isDhcp;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the Dhcp getter names this method; the runtime calls it when
		/// it registers native methods for a managed subclass that overrides Dhcp, and the delegate
		/// wraps n_IsDhcp with the runtime's exception marshaling.
		/// </summary>
		static Delegate GetIsDhcpHandler ()
		{
			if (cb_isDhcp == null)
				cb_isDhcp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDhcp);
			return cb_isDhcp;
		}

		/// <summary>
		/// Runs when Java calls isDhcp on an object whose Java class was generated for a managed
		/// subclass; jnienv and native__this are raw JNI pointers.
		/// </summary>
		static bool n_IsDhcp (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; the lookup returns
			// the existing managed peer.
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a subclass override supplies the value sent back to
			// Java.
			return __this.Dhcp;
		}
#pragma warning restore 0169

		static Delegate cb_setDhcp_Z;
#pragma warning disable 0169

		static Delegate GetSetDhcp_ZHandler ()
		{
			if (cb_setDhcp_Z == null)
				cb_setDhcp_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDhcp_Z);
			return cb_setDhcp_Z;
		}

		static void n_SetDhcp_Z (IntPtr jnienv, IntPtr native__this, bool dhcp)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dhcp = dhcp;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so subclasses can override it; the getter maps to isDhcp with signature ()Z
		/// (returns boolean) and the setter to setDhcp with (Z)V.
		/// </summary>
		public virtual unsafe bool Dhcp {
			[Register ("isDhcp", "()Z", "GetIsDhcpHandler")]
			get {
				try {
					// The key is the Java method name, a dot, then its JNI signature. For an exact
					// LanParam the call is virtual; for a managed subclass it is made
					// non-virtually on this class, so an override that calls base.Dhcp reaches the
					// Java code instead of looping back through n_IsDhcp.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDhcp.()Z", this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setDhcp", "(Z)V", "GetSetDhcp_ZHandler")]
			set {
				try {
					// Only one argument is passed, so a single stack-allocated slot suffices and
					// needs no cleanup.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The boolean goes by value, so unlike the string setters there is no JNI
					// reference to release.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDhcp.(Z)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Dns1 repeats the Dhcp connector pattern, with strings crossing JNI as references in
		/// place of a primitive.
		/// </summary>
		static Delegate cb_getDns1;
#pragma warning disable 0169
		static Delegate GetGetDns1Handler ()
		{
			if (cb_getDns1 == null)
				cb_getDns1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDns1);
			return cb_getDns1;
		}

		static IntPtr n_GetDns1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new local reference that is handed back to Java as the return
			// value, so it is not deleted here.
			return JNIEnv.NewString (__this.Dns1);
		}
#pragma warning restore 0169

		static Delegate cb_setDns1_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetDns1_Ljava_lang_String_Handler ()
		{
			if (cb_setDns1_Ljava_lang_String_ == null)
				cb_setDns1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDns1_Ljava_lang_String_);
			return cb_setDns1_Ljava_lang_String_;
		}

		static void n_SetDns1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dns1)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference belongs to Java, hence DoNotTransfer: the text is copied into
			// a managed string and the reference is left alone.
			string dns1 = JNIEnv.GetString (native_dns1, JniHandleOwnership.DoNotTransfer);
			__this.Dns1 = dns1;
		}
#pragma warning restore 0169

		public virtual unsafe string Dns1 {
			[Register ("getDns1", "()Ljava/lang/String;", "GetGetDns1Handler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDns1.()Ljava/lang/String;", this, null);
					// TransferLocalRef makes GetString delete the local reference returned by
					// getDns1 after copying it, so repeated reads do not pile up references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setDns1", "(Ljava/lang/String;)V", "GetSetDns1_Ljava_lang_String_Handler")]
			set {
				// Created before the try so the finally below only runs once a reference exists.
				IntPtr native_dns1 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_dns1);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDns1.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the local reference even if the Java setter throws; otherwise each
					// call would hold one more local reference until the JNI frame ends.
					JNIEnv.DeleteLocalRef (native_dns1);
				}
			}
		}

		/// <summary>
		/// Dns2 follows the same path as Dns1, with its own cached delegate and the keys getDns2
		/// and setDns2.
		/// </summary>
		static Delegate cb_getDns2;
#pragma warning disable 0169
		static Delegate GetGetDns2Handler ()
		{
			if (cb_getDns2 == null)
				cb_getDns2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDns2);
			return cb_getDns2;
		}

		static IntPtr n_GetDns2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Dns2);
		}
#pragma warning restore 0169

		static Delegate cb_setDns2_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetDns2_Ljava_lang_String_Handler ()
		{
			if (cb_setDns2_Ljava_lang_String_ == null)
				cb_setDns2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDns2_Ljava_lang_String_);
			return cb_setDns2_Ljava_lang_String_;
		}

		static void n_SetDns2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dns2)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string dns2 = JNIEnv.GetString (native_dns2, JniHandleOwnership.DoNotTransfer);
			__this.Dns2 = dns2;
		}
#pragma warning restore 0169

		public virtual unsafe string Dns2 {
			[Register ("getDns2", "()Ljava/lang/String;", "GetGetDns2Handler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDns2.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setDns2", "(Ljava/lang/String;)V", "GetSetDns2_Ljava_lang_String_Handler")]
			set {
				IntPtr native_dns2 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_dns2);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDns2.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Same cleanup as the Dns1 setter, for the same reason.
					JNIEnv.DeleteLocalRef (native_dns2);
				}
			}
		}

		static Delegate cb_getGateway;
#pragma warning disable 0169
		static Delegate GetGetGatewayHandler ()
		{
			if (cb_getGateway == null)
				cb_getGateway = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGateway);
			return cb_getGateway;
		}

		static IntPtr n_GetGateway (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Trace: Java calls getGateway on a subclass instance, GetObject finds the peer, the
			// override returns a string, and NewString hands a fresh java.lang.String back to
			// Java.
			return JNIEnv.NewString (__this.Gateway);
		}
#pragma warning restore 0169

		static Delegate cb_setGateway_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetGateway_Ljava_lang_String_Handler ()
		{
			if (cb_setGateway_Ljava_lang_String_ == null)
				cb_setGateway_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGateway_Ljava_lang_String_);
			return cb_setGateway_Ljava_lang_String_;
		}

		static void n_SetGateway_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gateway)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument before assigning, so the property setter sees a managed
			// string and a subclass override of Gateway receives it.
			string gateway = JNIEnv.GetString (native_gateway, JniHandleOwnership.DoNotTransfer);
			__this.Gateway = gateway;
		}
#pragma warning restore 0169

		public virtual unsafe string Gateway {
			[Register ("getGateway", "()Ljava/lang/String;", "GetGetGatewayHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGateway.()Ljava/lang/String;", this, null);
					// Same ownership rule as the Dns1 getter: the returned reference is freed once
					// copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setGateway", "(Ljava/lang/String;)V", "GetSetGateway_Ljava_lang_String_Handler")]
			set {
				IntPtr native_gateway = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_gateway);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setGateway.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Release pairs with the NewString above; both must stay together if this
					// setter is changed.
					JNIEnv.DeleteLocalRef (native_gateway);
				}
			}
		}

		static Delegate cb_getLocalIp;
#pragma warning disable 0169
		static Delegate GetGetLocalIpHandler ()
		{
			if (cb_getLocalIp == null)
				cb_getLocalIp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalIp);
			return cb_getLocalIp;
		}

		static IntPtr n_GetLocalIp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// LocalIp uses the same connector path as the other string properties.
			return JNIEnv.NewString (__this.LocalIp);
		}
#pragma warning restore 0169

		static Delegate cb_setLocalIp_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetLocalIp_Ljava_lang_String_Handler ()
		{
			if (cb_setLocalIp_Ljava_lang_String_ == null)
				cb_setLocalIp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocalIp_Ljava_lang_String_);
			return cb_setLocalIp_Ljava_lang_String_;
		}

		static void n_SetLocalIp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localIp)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property runs the managed override, not the Java setter
			// directly.
			string localIp = JNIEnv.GetString (native_localIp, JniHandleOwnership.DoNotTransfer);
			__this.LocalIp = localIp;
		}
#pragma warning restore 0169

		public virtual unsafe string LocalIp {
			[Register ("getLocalIp", "()Ljava/lang/String;", "GetGetLocalIpHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLocalIp.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setLocalIp", "(Ljava/lang/String;)V", "GetSetLocalIp_Ljava_lang_String_Handler")]
			set {
				IntPtr native_localIp = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_localIp);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLocalIp.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deletes only the reference created in this setter, never one owned by the
					// caller.
					JNIEnv.DeleteLocalRef (native_localIp);
				}
			}
		}

		static Delegate cb_getSubnetMask;
#pragma warning disable 0169
		static Delegate GetGetSubnetMaskHandler ()
		{
			if (cb_getSubnetMask == null)
				cb_getSubnetMask = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubnetMask);
			return cb_getSubnetMask;
		}

		static IntPtr n_GetSubnetMask (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// SubnetMask, the last string property, repeats the Dns1 pattern in full.
			return JNIEnv.NewString (__this.SubnetMask);
		}
#pragma warning restore 0169

		static Delegate cb_setSubnetMask_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetSubnetMask_Ljava_lang_String_Handler ()
		{
			if (cb_setSubnetMask_Ljava_lang_String_ == null)
				cb_setSubnetMask_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSubnetMask_Ljava_lang_String_);
			return cb_setSubnetMask_Ljava_lang_String_;
		}

		static void n_SetSubnetMask_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subnetMask)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string subnetMask = JNIEnv.GetString (native_subnetMask, JniHandleOwnership.DoNotTransfer);
			__this.SubnetMask = subnetMask;
		}
#pragma warning restore 0169

		public virtual unsafe string SubnetMask {
			[Register ("getSubnetMask", "()Ljava/lang/String;", "GetGetSubnetMaskHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSubnetMask.()Ljava/lang/String;", this, null);
					// A null Java string comes back as a null managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setSubnetMask", "(Ljava/lang/String;)V", "GetSetSubnetMask_Ljava_lang_String_Handler")]
			set {
				IntPtr native_subnetMask = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_subnetMask);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubnetMask.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Finally block ensures the local reference from NewString is released on
					// every exit path.
					JNIEnv.DeleteLocalRef (native_subnetMask);
				}
			}
		}

	}
}
