/*
 * Binds a Java data class that carries an int result code and three strings, Track1 to Track3, as
 * managed properties whose get and set call the matching Java getter and setter through JNI.
 * Strings are converted on each access: getters copy the returned Java string into a managed one,
 * setters create a temporary Java string that is freed after the call. The n_ callbacks let Java
 * reach managed overrides of these properties; their delegates are built on first request and kept
 * in static fields. The static _members table is shared by all members.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/TrackData", DoNotGenerateAcw=true)]
	public class TrackData : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the bound Java class, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class and managed type this binding was generated for, compared by the runtime with
		/// the object's real type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java TrackData; transfer decides whether the wrapper owns the
		/// reference.
		/// </summary>
		protected TrackData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/constructor[@name='TrackData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when a managed subclass has already created the Java peer, so the object
			// must not be created twice.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Using GetType() lets a managed subclass get a Java instance of its own type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the no-argument Java constructor after the handle is attached to this
				// wrapper.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getResultCode override path, created by GetGetResultCodeHandler,
		/// the name given in the getter's Register attribute.
		/// </summary>
		static Delegate cb_getResultCode;
#pragma warning disable 0169
		static Delegate GetGetResultCodeHandler ()
		{
			if (cb_getResultCode == null)
				cb_getResultCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetResultCode);
			return cb_getResultCode;
		}

		/// <summary>
		/// Called from Java for a managed override: reads ResultCode on the managed peer, which
		/// runs the override.
		/// </summary>
		static int n_GetResultCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResultCode;
		}
#pragma warning restore 0169

		static Delegate cb_setResultCode_I;
#pragma warning disable 0169
		static Delegate GetSetResultCode_IHandler ()
		{
			if (cb_setResultCode_I == null)
				cb_setResultCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResultCode_I);
			return cb_setResultCode_I;
		}

		/// <summary>
		/// Stores the int from Java into ResultCode; an int needs no conversion across the
		/// boundary.
		/// </summary>
		static void n_SetResultCode_I (IntPtr jnienv, IntPtr native__this, int resultCode)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResultCode = resultCode;
		}
#pragma warning restore 0169

		public virtual unsafe int ResultCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='getResultCode' and count(parameter)=0]"
			[Register ("getResultCode", "()I", "GetGetResultCodeHandler")]
			get {
				try {
					int __result;
					// Calls getResultCode and returns the int unchanged; nothing is allocated, so
					// the finally block has no cleanup.
					__result = _members.InstanceMethods.InvokeVirtualInt32Method ("getResultCode.()I", this, null);
					return __result;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='setResultCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setResultCode", "(I)V", "GetSetResultCode_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int goes in directly as the only argument in a stack buffer; no Java
					// object is created.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultCode.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getTrack1;
#pragma warning disable 0169
		static Delegate GetGetTrack1Handler ()
		{
			if (cb_getTrack1 == null)
				cb_getTrack1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack1);
			return cb_getTrack1;
		}

		/// <summary>
		/// Converts the managed Track1 into a new Java string to return to the Java caller.
		/// </summary>
		static IntPtr n_GetTrack1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Track1);
		}
#pragma warning restore 0169

		static Delegate cb_setTrack1_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTrack1_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack1_Ljava_lang_String_ == null)
				cb_setTrack1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack1_Ljava_lang_String_);
			return cb_setTrack1_Ljava_lang_String_;
		}

		static void n_SetTrack1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track1)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over the caller's
			// reference.
			string track1 = JNIEnv.GetString (native_track1, JniHandleOwnership.DoNotTransfer);
			__this.Track1 = track1;
		}
#pragma warning restore 0169

		public virtual unsafe string Track1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='getTrack1' and count(parameter)=0]"
			[Register ("getTrack1", "()Ljava/lang/String;", "GetGetTrack1Handler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrack1.()Ljava/lang/String;", this, null);
					// TransferLocalRef frees the local reference once the managed copy is made.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='setTrack1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack1", "(Ljava/lang/String;)V", "GetSetTrack1_Ljava_lang_String_Handler")]
			set {
				// Creates a local Java string for the argument; the finally block deletes it
				// whether or not setTrack1 throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTrack1.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Freeing here keeps repeated setter calls from piling up local references in
					// the JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTrack2;
#pragma warning disable 0169
		static Delegate GetGetTrack2Handler ()
		{
			if (cb_getTrack2 == null)
				cb_getTrack2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack2);
			return cb_getTrack2;
		}

		/// <summary>
		/// Same conversion as n_GetTrack1, for Track2.
		/// </summary>
		static IntPtr n_GetTrack2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Track2);
		}
#pragma warning restore 0169

		static Delegate cb_setTrack2_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTrack2_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack2_Ljava_lang_String_ == null)
				cb_setTrack2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack2_Ljava_lang_String_);
			return cb_setTrack2_Ljava_lang_String_;
		}

		static void n_SetTrack2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track2)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-then-assign as for Track1.
			string track2 = JNIEnv.GetString (native_track2, JniHandleOwnership.DoNotTransfer);
			__this.Track2 = track2;
		}
#pragma warning restore 0169

		public virtual unsafe string Track2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='getTrack2' and count(parameter)=0]"
			[Register ("getTrack2", "()Ljava/lang/String;", "GetGetTrack2Handler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrack2.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='setTrack2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack2", "(Ljava/lang/String;)V", "GetSetTrack2_Ljava_lang_String_Handler")]
			set {
				// Temporary Java string for setTrack2, deleted in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTrack2.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTrack3;
#pragma warning disable 0169
		static Delegate GetGetTrack3Handler ()
		{
			if (cb_getTrack3 == null)
				cb_getTrack3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack3);
			return cb_getTrack3;
		}

		/// <summary>
		/// Same conversion as n_GetTrack1, for Track3.
		/// </summary>
		static IntPtr n_GetTrack3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Track3);
		}
#pragma warning restore 0169

		static Delegate cb_setTrack3_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTrack3_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack3_Ljava_lang_String_ == null)
				cb_setTrack3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack3_Ljava_lang_String_);
			return cb_setTrack3_Ljava_lang_String_;
		}

		static void n_SetTrack3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track3)
		{
			global::Com.Jalrera.Dal.Entity.TrackData __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-then-assign as for Track1.
			string track3 = JNIEnv.GetString (native_track3, JniHandleOwnership.DoNotTransfer);
			__this.Track3 = track3;
		}
#pragma warning restore 0169

		public virtual unsafe string Track3 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='getTrack3' and count(parameter)=0]"
			[Register ("getTrack3", "()Ljava/lang/String;", "GetGetTrack3Handler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrack3.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='TrackData']/method[@name='setTrack3' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack3", "(Ljava/lang/String;)V", "GetSetTrack3_Ljava_lang_String_Handler")]
			set {
				// Temporary Java string for setTrack3, deleted in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTrack3.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared member table, tied to the JNI class name of TrackData.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/TrackData", typeof (TrackData));
	}
}
