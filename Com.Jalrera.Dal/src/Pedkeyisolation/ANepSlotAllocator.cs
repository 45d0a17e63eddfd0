/*
 * Connects a Java abstract slot allocator class to .NET in both directions. Managed subclasses
 * override the abstract members, and Java reaches them through the static handlers: each handler
 * builds and caches a delegate to an n_ method, which finds the managed peer of the Java object
 * and forwards the call. Java objects that only reach managed code as this abstract type are
 * wrapped by ANepSlotAllocatorInvoker, whose overrides call the same Java methods through JNI. Six
 * string properties read and write Java instance fields. The shared _members metadata resolves
 * every field, method and constructor by its "name.signature" key.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Pedkeyisolation
{
	/// <summary>
	/// <para>An Abstract class for <see cref="Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator" />
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/pedkeyisolation/ANepSlotAllocator
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", DoNotGenerateAcw=true)]
	public abstract class ANepSlotAllocator : global::Java.Lang.Object, global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator {
		/// <summary>
		/// <para>Get its provider object </para>
		/// </summary>
		/// <returns>
		/// <para>Provider object </para>
		/// </returns>
		/// <java-name>
		/// getProvider
		/// </java-name>
		[Register ("getProvider", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider;", "GetGetProviderHandler")]
		public abstract global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider Provider { get; }

		/// <summary>
		/// Holds the delegate for getProvider once it has been built; it is null until the first
		/// request and is then shared by every subclass.
		/// </summary>
		static Delegate cb_getProvider;
#pragma warning disable 0169
		static Delegate GetGetProviderHandler ()
		{
			// Builds the delegate only on the first request and reuses it afterwards.
			// JNINativeWrapper wraps n_GetProvider so Java can invoke it as a native method.
			if (cb_getProvider == null)
				cb_getProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProvider);
			return cb_getProvider;
		}

		/// <summary>
		/// jnienv is the JNI environment and native__this is the caller's reference to the Java
		/// object.
		/// </summary>
		static IntPtr n_GetProvider (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the JNI caller, so the
			// wrapper must neither keep it nor delete it.
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the provider, which Java receives as the method
			// result.
			return JNIEnv.ToLocalJniHandle (__this.Provider);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_LOGICAL_ID']"
		[Register ("KEY_LOGICAL_ID")]
		public string KeyLogicalId {
			// The key joins the field name and its JNI type, so it matches a String instance
			// field. Each Java object therefore has its own value.
			get {
				const string __id = "KEY_LOGICAL_ID.Ljava/lang/String;";
				// GetObjectValue returns a local reference to the field's current string.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef makes GetString release that local reference after copying the
				// text, so repeated reads do not pile up local references.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "KEY_LOGICAL_ID.Ljava/lang/String;";
				// NewString creates a temporary Java copy of the managed string so it can be
				// stored in the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// After this store the Java field holds the string itself, so the temporary
					// reference is no longer needed.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so the temporary local reference is freed on
					// every path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("KEY_PACKAGE_NAME")]
		public string KeyPackageName {
			// Reads and writes in the same way as KeyLogicalId, but the lookup key names the
			// KEY_PACKAGE_NAME field.
			get {
				const string __id = "KEY_PACKAGE_NAME.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "KEY_PACKAGE_NAME.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_PHYSICAL_ID']"
		[Register ("KEY_PHYSICAL_ID")]
		public string KeyPhysicalId {
			// A misspelled key string here would fail the field lookup at run time, not at compile
			// time.
			get {
				const string __id = "KEY_PHYSICAL_ID.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "KEY_PHYSICAL_ID.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_SESSION_ID']"
		[Register ("KEY_SESSION_ID")]
		public string KeySessionId {
			// Same getter pattern, bound to KEY_SESSION_ID.
			get {
				const string __id = "KEY_SESSION_ID.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "KEY_SESSION_ID.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_SUB_TYPE']"
		[Register ("KEY_SUB_TYPE")]
		public string KeySubType {
			// Same getter pattern, bound to KEY_SUB_TYPE.
			get {
				const string __id = "KEY_SUB_TYPE.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "KEY_SUB_TYPE.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/field[@name='KEY_TYPE']"
		[Register ("KEY_TYPE")]
		public string KeyType {
			// Same getter pattern, bound to KEY_TYPE.
			get {
				const string __id = "KEY_TYPE.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "KEY_TYPE.Ljava/lang/String;";
				// The setter builds a new Java string for each assignment and releases it in
				// finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Exposes the JNI class handle kept by _members, so internal code can reach the Java class
		/// without another lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points base-class lookups at this Java class's fields and methods.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, lets the base class tell this binding type apart from a
		/// managed subclass when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether the wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected ANepSlotAllocator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A single static table for this Java class. All the "name.signature" keys in this class
		/// are resolved through it, so it must be ready before any member is used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", typeof (ANepSlotAllocator));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/constructor[@name='ANepSlotAllocator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ANepSlotAllocator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object already backs this instance, so creating
			// another one would give the managed object a second Java twin.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that a managed subclass gets an instance of its own Java
				// counterpart class, since the abstract Java class cannot be instantiated itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, because that call runs the
				// Java no-argument constructor on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for deallocate(int), filled on first use the same way as cb_getProvider.
		/// </summary>
		static Delegate cb_deallocate_I;
#pragma warning disable 0169
		static Delegate GetDeallocate_IHandler ()
		{
			if (cb_deallocate_I == null)
				cb_deallocate_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Deallocate_I);
			return cb_deallocate_I;
		}

		/// <summary>
		/// Passes p0 to the managed Deallocate override and returns its int result to Java
		/// unchanged.
		/// </summary>
		static int n_Deallocate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Deallocate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for deallocateAll().
		/// </summary>
		static Delegate cb_deallocateAll;
#pragma warning disable 0169
		static Delegate GetDeallocateAllHandler ()
		{
			if (cb_deallocateAll == null)
				cb_deallocateAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DeallocateAll);
			return cb_deallocateAll;
		}

		/// <summary>
		/// Takes no argument beyond the object itself and returns the managed override's int
		/// result.
		/// </summary>
		static int n_DeallocateAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeallocateAll ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for find(int).
		/// </summary>
		static Delegate cb_find_I;
#pragma warning disable 0169
		static Delegate GetFind_IHandler ()
		{
			if (cb_find_I == null)
				cb_find_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Find_I);
			return cb_find_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed Find override and returns its result.
		/// </summary>
		static int n_Find_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Find (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for preallocate().
		/// </summary>
		static Delegate cb_preallocate;
#pragma warning disable 0169
		static Delegate GetPreallocateHandler ()
		{
			if (cb_preallocate == null)
				cb_preallocate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Preallocate);
			return cb_preallocate;
		}

		/// <summary>
		/// Calls the managed Preallocate override and returns its int result.
		/// </summary>
		static int n_Preallocate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Preallocate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setAllocated(int, int), whose delegate type has two int parameters.
		/// </summary>
		static Delegate cb_setAllocated_II;
#pragma warning disable 0169
		static Delegate GetSetAllocated_IIHandler ()
		{
			if (cb_setAllocated_II == null)
				cb_setAllocated_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_SetAllocated_II);
			return cb_setAllocated_II;
		}

		/// <summary>
		/// p0 and p1 are passed in the order Java supplied them, which matches the "(II)I"
		/// signature.
		/// </summary>
		static int n_SetAllocated_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ANepSlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetAllocated (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deallocate", "(I)I", "GetDeallocate_IHandler")]
		public abstract int Deallocate (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocateAll' and count(parameter)=0]"
		[Register ("deallocateAll", "()I", "GetDeallocateAllHandler")]
		public abstract int DeallocateAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='find' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("find", "(I)I", "GetFind_IHandler")]
		public abstract int Find (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='preallocate' and count(parameter)=0]"
		[Register ("preallocate", "()I", "GetPreallocateHandler")]
		public abstract int Preallocate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='setAllocated' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAllocated", "(II)I", "GetSetAllocated_IIHandler")]
		public abstract int SetAllocated (int p0, int p1);

	}

	/// <summary>
	/// The Java name is the same as the abstract class's, and no Java wrapper class is emitted for
	/// it. An instance stands in for any Java object whose managed type is known only as
	/// ANepSlotAllocator.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", DoNotGenerateAcw=true)]
	internal class ANepSlotAllocatorInvoker : ANepSlotAllocator {

		/// <summary>
		/// Takes over the given Java handle according to transfer.
		/// </summary>
		public ANepSlotAllocatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Hides the base table so that the overrides below resolve methods with this invoker as
		/// the managed type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/jalrera/dal/pedkeyisolation/ANepSlotAllocator", typeof (ANepSlotAllocatorInvoker));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deallocate", "(I)I", "GetDeallocate_IHandler")]
		public override unsafe int Deallocate (int p0)
		{
			try {
				// stackalloc keeps the one-element argument array on the stack for the duration of
				// this call.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// The call dispatches virtually, so the override in the concrete Java class of
				// this object runs. Its int result is returned as is.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("deallocate.(I)I", this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='deallocateAll' and count(parameter)=0]"
		[Register ("deallocateAll", "()I", "GetDeallocateAllHandler")]
		public override unsafe int DeallocateAll ()
		{
			try {
				// null is passed as the argument array because deallocateAll takes no parameters.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("deallocateAll.()I", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='find' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("find", "(I)I", "GetFind_IHandler")]
		public override unsafe int Find (int p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// Dispatches find(int) to the Java object's own implementation.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("find.(I)I", this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='getProvider' and count(parameter)=0]"
		[Register ("getProvider", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider;", "GetGetProviderHandler")]
		public override unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider Provider {
			get {
				try {
					// The Java method returns a local reference to the provider object.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getProvider.()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider;", this, null);
					// TransferLocalRef lets GetObject take over that local reference while it
					// finds or creates the managed wrapper for the provider.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='preallocate' and count(parameter)=0]"
		[Register ("preallocate", "()I", "GetPreallocateHandler")]
		public override unsafe int Preallocate ()
		{
			try {
				// preallocate takes no arguments, so no argument array is passed.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("preallocate.()I", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/class[@name='ANepSlotAllocator']/method[@name='setAllocated' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAllocated", "(II)I", "GetSetAllocated_IIHandler")]
		public override unsafe int SetAllocated (int p0, int p1)
		{
			try {
				// Two slots, one for each int parameter of setAllocated.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// The order of the slots must match "(II)I": p0 first, then p1.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("setAllocated.(II)I", this, __args);
				return __rm;
			} finally {
			}
		}

	}
}
