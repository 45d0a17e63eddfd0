/*
 * Exposes a Java object with three string properties, Apn, Username and Password, each backed by a
 * Java getter and setter called through the static _members table. Strings cross JNI as local
 * references: getters take over the returned reference and free it after copying, and setters
 * create one and delete it in a finally block. Each property also has a cached connector delegate
 * and an n_ callback, so Java calls reach overrides in managed subclasses.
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
	/// Managed peer of com.jalrera.dal.entity.MobileParam, holding the mobile data settings. It uses
	/// the same binding pattern as LanParam, and no Java wrapper class is produced.
	/// </summary>
	[Register ("com/jalrera/dal/entity/MobileParam", DoNotGenerateAcw=true)]
	public class MobileParam : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI member table for this class, keyed by method name plus signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/MobileParam", typeof (MobileParam));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object of this class.
		/// </summary>
		protected MobileParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe MobileParam () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java-side constructor has already attached this peer to its
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses the runtime type so a managed subclass gets an object of its own Java
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached on first use by GetGetApnHandler and reused afterwards.
		/// </summary>
		static Delegate cb_getApn;
#pragma warning disable 0169
		static Delegate GetGetApnHandler ()
		{
			if (cb_getApn == null)
				cb_getApn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApn);
			return cb_getApn;
		}

		/// <summary>
		/// Called from Java for subclass instances; returns a new local string reference that Java
		/// takes over.
		/// </summary>
		static IntPtr n_GetApn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.MobileParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Apn);
		}
#pragma warning restore 0169

		static Delegate cb_setApn_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetApn_Ljava_lang_String_Handler ()
		{
			if (cb_setApn_Ljava_lang_String_ == null)
				cb_setApn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetApn_Ljava_lang_String_);
			return cb_setApn_Ljava_lang_String_;
		}

		static void n_SetApn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_apn)
		{
			global::Com.Jalrera.Dal.Entity.MobileParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: the argument reference stays owned by the Java caller.
			string apn = JNIEnv.GetString (native_apn, JniHandleOwnership.DoNotTransfer);
			__this.Apn = apn;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter maps to getApn, signature ()Ljava/lang/String;, and the setter to setApn,
		/// signature (Ljava/lang/String;)V.
		/// </summary>
		public virtual unsafe string Apn {
			[Register ("getApn", "()Ljava/lang/String;", "GetGetApnHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApn.()Ljava/lang/String;", this, null);
					// TransferLocalRef frees the returned reference after the characters are
					// copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setApn", "(Ljava/lang/String;)V", "GetSetApn_Ljava_lang_String_Handler")]
			set {
				// Converts the managed value to a Java string reference before the call.
				IntPtr native_apn = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_apn);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setApn.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Releases that reference even when setApn throws.
					JNIEnv.DeleteLocalRef (native_apn);
				}
			}
		}

		static Delegate cb_getPassword;
#pragma warning disable 0169
		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPassword);
			return cb_getPassword;
		}

		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.MobileParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Password);
		}
#pragma warning restore 0169

		static Delegate cb_setPassword_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetPassword_Ljava_lang_String_Handler ()
		{
			if (cb_setPassword_Ljava_lang_String_ == null)
				cb_setPassword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPassword_Ljava_lang_String_);
			return cb_setPassword_Ljava_lang_String_;
		}

		static void n_SetPassword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Com.Jalrera.Dal.Entity.MobileParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.Password = password;
		}
#pragma warning restore 0169

		/// <summary>
		/// Password follows the same getter and setter path as Apn.
		/// </summary>
		public virtual unsafe string Password {
			[Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPassword.()Ljava/lang/String;", this, null);
					// Same ownership rule as Apn: the local reference is freed after copying.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setPassword", "(Ljava/lang/String;)V", "GetSetPassword_Ljava_lang_String_Handler")]
			set {
				IntPtr native_password = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_password);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPassword.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deletes only the reference made in this setter.
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		/// <summary>
		/// Username connector delegate, created lazily like the others.
		/// </summary>
		static Delegate cb_getUsername;
#pragma warning disable 0169
		static Delegate GetGetUsernameHandler ()
		{
			if (cb_getUsername == null)
				cb_getUsername = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUsername);
			return cb_getUsername;
		}

		static IntPtr n_GetUsername (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.MobileParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override supplies the value.
			return JNIEnv.NewString (__this.Username);
		}
#pragma warning restore 0169

		static Delegate cb_setUsername_Ljava_lang_String_;
#pragma warning disable 0169

		static Delegate GetSetUsername_Ljava_lang_String_Handler ()
		{
			if (cb_setUsername_Ljava_lang_String_ == null)
				cb_setUsername_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUsername_Ljava_lang_String_);
			return cb_setUsername_Ljava_lang_String_;
		}

		static void n_SetUsername_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_username)
		{
			global::Com.Jalrera.Dal.Entity.MobileParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string username = JNIEnv.GetString (native_username, JniHandleOwnership.DoNotTransfer);
			// Assigns through the property, so a subclass override receives the copied string.
			__this.Username = username;
		}
#pragma warning restore 0169

		public virtual unsafe string Username {
			[Register ("getUsername", "()Ljava/lang/String;", "GetGetUsernameHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getUsername.()Ljava/lang/String;", this, null);
					// Returns null when the Java getter returns null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setUsername", "(Ljava/lang/String;)V", "GetSetUsername_Ljava_lang_String_Handler")]
			set {
				// Created before the try so the finally deletes only a reference that exists.
				IntPtr native_username = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_username);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUsername.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Each setter call thus leaves no extra local reference behind.
					JNIEnv.DeleteLocalRef (native_username);
				}
			}
		}

	}
}
