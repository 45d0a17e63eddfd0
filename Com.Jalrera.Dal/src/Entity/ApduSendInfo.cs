/*
 * Lets C# fill and read a Java object holding two int lengths and two byte arrays through that
 * object's Java getters and setters. C# calls go through the static _members table, which finds
 * each Java method by name plus JNI signature and invokes it on this instance's handle. Java calls
 * into a managed subclass override come back through the n_ callbacks and their lazily cached
 * delegates. No constructor takes values, so an instance is built with the no-argument constructor
 * and then filled through the setters. Arrays cross as copies in both directions.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Entity {

	/// <summary>
	/// Managed binding for com/jalrera/dal/entity/ApduSendInfo, holding a command, input data and the
	/// Lc and Le lengths. The Java type must exist on the device, because no wrapper is generated.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ApduSendInfo", DoNotGenerateAcw=true)]
	public class ApduSendInfo : global::Java.Lang.Object {
		/// <summary>
		/// Callback delegates, each null until its Get...Handler first runs and cached from then
		/// on.
		/// </summary>
		static Delegate cb_getLc;
		static Delegate cb_setLc_I;
		static Delegate cb_getLe;
		static Delegate cb_setLe_I;
		static Delegate cb_getCommand;
		static Delegate cb_getDataIn;
		static Delegate cb_setCommand_arrayB;
		static Delegate cb_setDataIn_arrayB;
		/// <summary>
		/// Raw JNI handle of the Java class, read from _members, for code in this assembly that
		/// needs the class rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected ApduSendInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ApduSendInfo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// Skips creating a Java object when one already backs this peer, which keeps the peer
			// bound to a single Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the runtime type and binds its local reference to
				// this peer; only then does FinishCreateInstance run the Java ()V constructor on
				// it.
				JniObjectReference __ref = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (),  null);
				SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {}
		}

		/// <summary>
		/// Named by Register on Lc's getter; wraps n_GetLc once and reuses the delegate for later
		/// overrides.
		/// </summary>
		static Delegate GetGetLcHandler ()
		{
			if (cb_getLc == null)
				cb_getLc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLc);
			return cb_getLc;
		}

		/// <summary>
		/// Java-to-managed path for getLc: resolves the managed peer without taking over the handle
		/// and returns the virtual Lc, so a managed override answers.
		/// </summary>
		static int n_GetLc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lc;
		}

		static Delegate GetSetLc_IHandler ()
		{
			if (cb_setLc_I == null)
				cb_setLc_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLc_I);
			return cb_setLc_I;
		}

		static void n_SetLc_I (IntPtr jnienv, IntPtr native__this, int lc)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lc = lc;
		}

		public virtual unsafe int Lc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='getLc' and count(parameter)=0]"
			[Register ("getLc", "()I", "GetGetLcHandler")]
			get {
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getLc.()I", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='setLc' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLc", "(I)V", "GetSetLc_IHandler")]
			set {
				try {
					// The int goes in the one argument slot; Java receives the value unchanged,
					// with no range check on this side.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLc.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Le mirrors Lc: same lazily cached delegates, same peer lookup in the callbacks, same int
		/// JNI signatures.
		/// </summary>
		static Delegate GetGetLeHandler ()
		{
			if (cb_getLe == null)
				cb_getLe = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLe);
			return cb_getLe;
		}

		static int n_GetLe (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Le;
		}

		static Delegate GetSetLe_IHandler ()
		{
			if (cb_setLe_I == null)
				cb_setLe_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLe_I);
			return cb_setLe_I;
		}

		static void n_SetLe_I (IntPtr jnienv, IntPtr native__this, int le)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Le = le;
		}

		public virtual unsafe int Le {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='getLe' and count(parameter)=0]"
			[Register ("getLe", "()I", "GetGetLeHandler")]
			get {
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getLe.()I", this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='setLe' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLe", "(I)V", "GetSetLe_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLe.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetCommandHandler ()
		{
			if (cb_getCommand == null)
				cb_getCommand = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCommand);
			return cb_getCommand;
		}

		/// <summary>
		/// Copies the virtual GetCommand result into a new Java array so the Java caller gets a
		/// Java byte[] reference.
		/// </summary>
		static IntPtr n_GetCommand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetCommand ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='getCommand' and count(parameter)=0]"
		[Register ("getCommand", "()[B", "GetGetCommandHandler")]
		public virtual unsafe byte[] GetCommand ()
		{
			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCommand.()[B", this, null);
				// The Java array is copied into a new managed byte[] and its local reference
				// freed; the caller owns the copy, and editing it does not change the command held
				// by the Java object.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetGetDataInHandler ()
		{
			if (cb_getDataIn == null)
				cb_getDataIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataIn);
			return cb_getDataIn;
		}

		/// <summary>
		/// Same copy-out as n_GetCommand, for GetDataIn.
		/// </summary>
		static IntPtr n_GetDataIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetDataIn ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='getDataIn' and count(parameter)=0]"
		[Register ("getDataIn", "()[B", "GetGetDataInHandler")]
		public virtual unsafe byte[] GetDataIn ()
		{
			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDataIn.()[B", this, null);
				// Like GetCommand, returns a managed copy; changes to it stay on the managed side.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetSetCommand_arrayBHandler ()
		{
			if (cb_setCommand_arrayB == null)
				cb_setCommand_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCommand_arrayB);
			return cb_setCommand_arrayB;
		}

		/// <summary>
		/// Reads the Java argument into a managed copy without taking its reference, calls the
		/// virtual SetCommand, then writes the copy back so edits made by an override reach the
		/// Java array.
		/// </summary>
		static void n_SetCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_command)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] command = (byte[]) JNIEnv.GetArray (native_command, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCommand (command);
			if (command != null)
				JNIEnv.CopyArray (command, native_command);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='setCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setCommand", "([B)V", "GetSetCommand_arrayBHandler")]
		public virtual unsafe void SetCommand (byte[] command)
		{
			// Builds a Java copy of command for setCommand; after the call it is copied back into
			// command and the local reference freed, while a null command skips both steps.
			IntPtr native_command = JNIEnv.NewArray (command);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_command);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCommand.([B)V", this, __args);
			} finally {
				if (command != null) {
					JNIEnv.CopyArray (native_command, command);
					JNIEnv.DeleteLocalRef (native_command);
				}
			}
		}

		static Delegate GetSetDataIn_arrayBHandler ()
		{
			if (cb_setDataIn_arrayB == null)
				cb_setDataIn_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataIn_arrayB);
			return cb_setDataIn_arrayB;
		}

		/// <summary>
		/// Same copy, call, copy-back as n_SetCommand_arrayB, applied to the data array.
		/// </summary>
		static void n_SetDataIn_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_dataIn)
		{
			global::Com.Jalrera.Dal.Entity.ApduSendInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] dataIn = (byte[]) JNIEnv.GetArray (native_dataIn, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetDataIn (dataIn);
			if (dataIn != null)
				JNIEnv.CopyArray (dataIn, native_dataIn);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ApduSendInfo']/method[@name='setDataIn' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setDataIn", "([B)V", "GetSetDataIn_arrayBHandler")]
		public virtual unsafe void SetDataIn (byte[] dataIn)
		{
			// Same steps as SetCommand; the Java object ends up with its own array, so later edits
			// to dataIn do not reach it.
			IntPtr native_dataIn = JNIEnv.NewArray (dataIn);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dataIn);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataIn.([B)V", this, __args);
			} finally {
				if (dataIn != null) {
					JNIEnv.CopyArray (native_dataIn, dataIn);
					JNIEnv.DeleteLocalRef (native_dataIn);
				}
			}
		}

		/// <summary>
		/// Shared by every accessor and constructor above and by class_ref; it is initialized
		/// before any of them reads it, keyed by the Java class name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ApduSendInfo", typeof (ApduSendInfo));
	}
}
