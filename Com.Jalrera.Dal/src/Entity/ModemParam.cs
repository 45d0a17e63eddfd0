/*
 * Exposes a Java object of class com/jalrera/dal/entity/ModemParam to managed code as seventeen
 * read-write properties: twelve int, one bool and four string. Each getter or setter forwards
 * across JNI to the matching Java get, is or set method through the shared _members table, so the
 * values live on the Java object and not in managed fields. In the other direction, every accessor
 * has a static n_ callback and a lazily cached delegate, which the Register attributes name, so
 * Java calls to an accessor that a managed subclass overrides reach the managed override. A
 * managed instance needs a Java handle before any property is used: the public constructor creates
 * a new Java object, and the protected one wraps an existing reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/ModemParam", DoNotGenerateAcw=true)]
	public class ModemParam : global::Java.Lang.Object {
		/// <summary>
		/// Per-type table of the JNI class and method lookups, shared by every instance and keyed
		/// by strings such as "getDt1.()I". The constructor and every accessor below resolve their
		/// Java member through it, so the class path here must match the Java class exactly or
		/// every call fails to resolve at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/ModemParam", typeof (ModemParam));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members. It is exposed internally for code
		/// that needs the class reference itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the same member table, so base-class helpers resolve
		/// members against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding stands for. With them the runtime can tell a plain ModemParam from a
		/// managed subclass when it decides how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer argument says
		/// whether this peer takes over the given JNI reference or leaves it with the caller. The
		/// runtime uses this path when a Java reference crosses into managed code and needs a
		/// managed wrapper.
		/// </summary>
		protected ModemParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe ModemParam ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the no-argument Java constructor, which picks the constructor that
			// StartCreateInstance and FinishCreateInstance resolve.
			const string __id = "()V";

			// A non-zero handle means a Java object is already bound to this instance, for example
			// when Java created the object first and the runtime is now building its managed peer.
			// Creating a second Java object here would leave one of the two unbound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type rather than typeof(ModemParam), so a managed subclass
				// gets a Java object of its own Java class instead of a bare ModemParam.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef lets this peer take over the local reference from
				// StartCreateInstance and keep it as its handle. No other code may use or free
				// that local reference afterwards.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the second half of creation only after SetHandle, so the handle is already
				// in place when construction of the Java object completes.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getAsyncMode. It is created on first request and
		/// then reused, and because it is static, one delegate serves every instance.
		/// </summary>
		static Delegate cb_getAsyncMode;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the getter; the runtime asks for it when a managed
		/// subclass overrides AsyncMode and binds the result as the native implementation of
		/// getAsyncMode. Two threads racing on first use may both build a delegate, and either copy
		/// calls the same method.
		/// </summary>
		static Delegate GetGetAsyncModeHandler ()
		{
			if (cb_getAsyncMode == null)
				cb_getAsyncMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAsyncMode);
			return cb_getAsyncMode;
		}

		/// <summary>
		/// Entry point Java reaches through the registered native method: jnienv is the calling
		/// thread's JNI environment and native__this the Java object. It finds or creates the
		/// managed peer for that object and reads the virtual property, so Java receives the value
		/// of any managed override.
		/// </summary>
		static int n_GetAsyncMode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI caller for the duration of the
			// call, and this method must neither keep nor free it.
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AsyncMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setAsyncMode callback. The _I suffix mirrors the int parameter in the (I)V
		/// signature and keeps its name apart from callbacks for other parameter types.
		/// </summary>
		static Delegate cb_setAsyncMode_I;
#pragma warning disable 0169
		static Delegate GetSetAsyncMode_IHandler ()
		{
			if (cb_setAsyncMode_I == null)
				cb_setAsyncMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAsyncMode_I);
			return cb_setAsyncMode_I;
		}

		/// <summary>
		/// Java passes the int straight through. Assigning it to the virtual property lets a
		/// managed override see the value.
		/// </summary>
		static void n_SetAsyncMode_I (IntPtr jnienv, IntPtr native__this, int asyncMode)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AsyncMode = asyncMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each access costs one JNI call, and nothing is cached on the managed side. Two reads can
		/// differ if Java code changes the value in between, so a loop that needs the value many
		/// times should read it once into a local.
		/// </summary>
		public unsafe virtual int AsyncMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getAsyncMode' and count(parameter)=0]"
			[Register ("getAsyncMode", "()I", "GetGetAsyncModeHandler")]
			get {
				// Member key in the form name.signature. _members resolves it to a JNI method ID
				// on first use and caches it, so a typo in this key surfaces only at run time.
				const string __id = "getAsyncMode.()I";
				try {
					// A null argument pointer means the method takes no arguments. For a managed
					// subclass instance, the call goes non-virtually to this Java class's method,
					// so a managed override that calls base.AsyncMode does not re-enter itself.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setAsyncMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAsyncMode", "(I)V", "GetSetAsyncMode_IHandler")]
			set {
				// Key for the one-argument Java setter; the (I)V part must match the Java method's
				// int parameter and void return.
				const string __id = "setAsyncMode.(I)V";
				try {
					// One argument slot on the stack is enough for the single int. Stack memory
					// needs no release, which is why this finally block is empty, unlike the
					// finally blocks of the string setters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int crosses as a JNI jint by value with no range check or change, so any
					// Int32, negative values and zero included, reaches Java unchanged.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getChdt, filled lazily by GetGetChdtHandler in the same way
		/// as the AsyncMode pair.
		/// </summary>
		static Delegate cb_getChdt;
#pragma warning disable 0169
		static Delegate GetGetChdtHandler ()
		{
			if (cb_getChdt == null)
				cb_getChdt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetChdt);
			return cb_getChdt;
		}

		/// <summary>
		/// Reads Chdt through the virtual property, so Java sees a managed override's value when
		/// there is one.
		/// </summary>
		static int n_GetChdt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Chdt;
		}
#pragma warning restore 0169

		static Delegate cb_setChdt_I;
#pragma warning disable 0169
		static Delegate GetSetChdt_IHandler ()
		{
			if (cb_setChdt_I == null)
				cb_setChdt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetChdt_I);
			return cb_setChdt_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Chdt setter, so a managed override runs.
		/// </summary>
		static void n_SetChdt_I (IntPtr jnienv, IntPtr native__this, int chdt)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Chdt = chdt;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read and written through getChdt and setChdt on the Java object; no managed copy is
		/// kept.
		/// </summary>
		public unsafe virtual int Chdt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getChdt' and count(parameter)=0]"
			[Register ("getChdt", "()I", "GetGetChdtHandler")]
			get {
				const string __id = "getChdt.()I";
				try {
					// Returns whatever int the Java getter produces; no conversion or validation
					// happens on the managed side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setChdt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setChdt", "(I)V", "GetSetChdt_IHandler")]
			set {
				const string __id = "setChdt.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getDelayTime, created on first request by
		/// GetGetDelayTimeHandler.
		/// </summary>
		static Delegate cb_getDelayTime;
#pragma warning disable 0169
		static Delegate GetGetDelayTimeHandler ()
		{
			if (cb_getDelayTime == null)
				cb_getDelayTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDelayTime);
			return cb_getDelayTime;
		}

		/// <summary>
		/// Returns DelayTime to Java through the virtual property, so a subclass override supplies
		/// the value.
		/// </summary>
		static int n_GetDelayTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DelayTime;
		}
#pragma warning restore 0169

		static Delegate cb_setDelayTime_I;
#pragma warning disable 0169
		static Delegate GetSetDelayTime_IHandler ()
		{
			if (cb_setDelayTime_I == null)
				cb_setDelayTime_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDelayTime_I);
			return cb_setDelayTime_I;
		}

		/// <summary>
		/// Passes Java's int into the virtual DelayTime setter without checking its range.
		/// </summary>
		static void n_SetDelayTime_I (IntPtr jnienv, IntPtr native__this, int delayTime)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DelayTime = delayTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getDelayTime and setDelayTime on the Java object; each get or set is one JNI
		/// call.
		/// </summary>
		public unsafe virtual int DelayTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getDelayTime' and count(parameter)=0]"
			[Register ("getDelayTime", "()I", "GetGetDelayTimeHandler")]
			get {
				const string __id = "getDelayTime.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setDelayTime' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDelayTime", "(I)V", "GetSetDelayTime_IHandler")]
			set {
				const string __id = "setDelayTime.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is copied into the argument slot before the call, so later changes
					// to the managed variable do not affect what Java received.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for isDialBlocking. The Java getter of this boolean uses the is
		/// prefix, so the key and handler names follow isDialBlocking, not getDialBlocking.
		/// </summary>
		static Delegate cb_isDialBlocking;
#pragma warning disable 0169
		static Delegate GetIsDialBlockingHandler ()
		{
			if (cb_isDialBlocking == null)
				cb_isDialBlocking = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDialBlocking);
			return cb_isDialBlocking;
		}

		/// <summary>
		/// Returns the managed bool, which the runtime converts to a JNI boolean for the Java
		/// caller.
		/// </summary>
		static bool n_IsDialBlocking (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DialBlocking;
		}
#pragma warning restore 0169

		/// <summary>
		/// The _Z suffix mirrors the boolean parameter in the (Z)V signature of setDialBlocking.
		/// </summary>
		static Delegate cb_setDialBlocking_Z;
#pragma warning disable 0169
		static Delegate GetSetDialBlocking_ZHandler ()
		{
			if (cb_setDialBlocking_Z == null)
				cb_setDialBlocking_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDialBlocking_Z);
			return cb_setDialBlocking_Z;
		}

		/// <summary>
		/// Receives the JNI boolean already converted to a managed bool and assigns it through the
		/// virtual setter.
		/// </summary>
		static void n_SetDialBlocking_Z (IntPtr jnienv, IntPtr native__this, bool isDialBlocking)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DialBlocking = isDialBlocking;
		}
#pragma warning restore 0169

		/// <summary>
		/// The only bool property; it maps to isDialBlocking and setDialBlocking rather than to a
		/// get/set pair.
		/// </summary>
		public unsafe virtual bool DialBlocking {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='isDialBlocking' and count(parameter)=0]"
			[Register ("isDialBlocking", "()Z", "GetIsDialBlockingHandler")]
			get {
				const string __id = "isDialBlocking.()Z";
				try {
					// Uses the Boolean variant of the invoke call to match the Z return type in
					// the key. Calling the Int32 variant with a Z-returning method would not match
					// the method's JNI return type.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setDialBlocking' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDialBlocking", "(Z)V", "GetSetDialBlocking_ZHandler")]
			set {
				const string __id = "setDialBlocking.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is packed as a JNI boolean argument for the (Z)V setter.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getDp, filled lazily by GetGetDpHandler.
		/// </summary>
		static Delegate cb_getDp;
#pragma warning disable 0169
		static Delegate GetGetDpHandler ()
		{
			if (cb_getDp == null)
				cb_getDp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDp);
			return cb_getDp;
		}

		/// <summary>
		/// Reads Dp through the virtual property, so Java sees a managed override's value.
		/// </summary>
		static int n_GetDp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Dp;
		}
#pragma warning restore 0169

		static Delegate cb_setDp_I;
#pragma warning disable 0169
		static Delegate GetSetDp_IHandler ()
		{
			if (cb_setDp_I == null)
				cb_setDp_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDp_I);
			return cb_setDp_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Dp setter.
		/// </summary>
		static void n_SetDp_I (IntPtr jnienv, IntPtr native__this, int dp)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dp = dp;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getDp and setDp on the Java object; no value is held in this managed instance.
		/// </summary>
		public unsafe virtual int Dp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getDp' and count(parameter)=0]"
			[Register ("getDp", "()I", "GetGetDpHandler")]
			get {
				const string __id = "getDp.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDp", "(I)V", "GetSetDp_IHandler")]
			set {
				const string __id = "setDp.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getDt1, filled lazily by GetGetDt1Handler.
		/// </summary>
		static Delegate cb_getDt1;
#pragma warning disable 0169
		static Delegate GetGetDt1Handler ()
		{
			if (cb_getDt1 == null)
				cb_getDt1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDt1);
			return cb_getDt1;
		}

		/// <summary>
		/// Reads Dt1 through the virtual property for the Java caller.
		/// </summary>
		static int n_GetDt1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Dt1;
		}
#pragma warning restore 0169

		static Delegate cb_setDt1_I;
#pragma warning disable 0169
		static Delegate GetSetDt1_IHandler ()
		{
			if (cb_setDt1_I == null)
				cb_setDt1_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDt1_I);
			return cb_setDt1_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Dt1 setter.
		/// </summary>
		static void n_SetDt1_I (IntPtr jnienv, IntPtr native__this, int dt1)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dt1 = dt1;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getDt1 and setDt1; a separate Java pair from Dt2, and the two values are
		/// independent of each other here.
		/// </summary>
		public unsafe virtual int Dt1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getDt1' and count(parameter)=0]"
			[Register ("getDt1", "()I", "GetGetDt1Handler")]
			get {
				const string __id = "getDt1.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setDt1' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDt1", "(I)V", "GetSetDt1_IHandler")]
			set {
				const string __id = "setDt1.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getDt2, filled lazily by GetGetDt2Handler.
		/// </summary>
		static Delegate cb_getDt2;
#pragma warning disable 0169
		static Delegate GetGetDt2Handler ()
		{
			if (cb_getDt2 == null)
				cb_getDt2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDt2);
			return cb_getDt2;
		}

		/// <summary>
		/// Reads Dt2 through the virtual property for the Java caller.
		/// </summary>
		static int n_GetDt2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Dt2;
		}
#pragma warning restore 0169

		static Delegate cb_setDt2_I;
#pragma warning disable 0169
		static Delegate GetSetDt2_IHandler ()
		{
			if (cb_setDt2_I == null)
				cb_setDt2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDt2_I);
			return cb_setDt2_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Dt2 setter.
		/// </summary>
		static void n_SetDt2_I (IntPtr jnienv, IntPtr native__this, int dt2)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dt2 = dt2;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getDt2 and setDt2 on the Java object.
		/// </summary>
		public unsafe virtual int Dt2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getDt2' and count(parameter)=0]"
			[Register ("getDt2", "()I", "GetGetDt2Handler")]
			get {
				const string __id = "getDt2.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setDt2' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDt2", "(I)V", "GetSetDt2_IHandler")]
			set {
				const string __id = "setDt2.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getExtNum. Its delegate type returns IntPtr because a Java
		/// string crosses JNI as a reference, not as a value.
		/// </summary>
		static Delegate cb_getExtNum;
#pragma warning disable 0169
		static Delegate GetGetExtNumHandler ()
		{
			if (cb_getExtNum == null)
				cb_getExtNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtNum);
			return cb_getExtNum;
		}

		/// <summary>
		/// Returns a new Java string built from the managed value as a local reference; JNI frees
		/// local references created during a native call once it returns to Java. A null property
		/// value gives a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_GetExtNum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ExtNum);
		}
#pragma warning restore 0169

		static Delegate cb_setExtNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExtNum_Ljava_lang_String_Handler ()
		{
			if (cb_setExtNum_Ljava_lang_String_ == null)
				cb_setExtNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExtNum_Ljava_lang_String_);
			return cb_setExtNum_Ljava_lang_String_;
		}

		/// <summary>
		/// native_extNum is the Java string argument, owned by the JNI caller.
		/// </summary>
		static void n_SetExtNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extNum)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the characters into a managed string and leaves the caller's
			// reference alone; a null Java string becomes null.
			string extNum = JNIEnv.GetString (native_extNum, JniHandleOwnership.DoNotTransfer);
			__this.ExtNum = extNum;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property backed by getExtNum and setExtNum. Each read builds a new managed string
		/// from the Java one, so reference equality between two reads is not guaranteed even when
		/// the text is the same.
		/// </summary>
		public unsafe virtual string ExtNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getExtNum' and count(parameter)=0]"
			[Register ("getExtNum", "()Ljava/lang/String;", "GetGetExtNumHandler")]
			get {
				const string __id = "getExtNum.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString delete the local reference after copying
					// the text, so repeated reads do not pile up local references on this thread.
					// A null Java result comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setExtNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setExtNum", "(Ljava/lang/String;)V", "GetSetExtNum_Ljava_lang_String_Handler")]
			set {
				const string __id = "setExtNum.(Ljava/lang/String;)V";
				// Converted before the try block, so if NewString throws, the finally block never
				// runs against a handle that was not created. A null value becomes a zero handle,
				// which Java receives as null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local string reference whether or not the Java setter throws; Java
					// keeps its own reference to the string if it stores it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getHt, filled lazily by GetGetHtHandler.
		/// </summary>
		static Delegate cb_getHt;
#pragma warning disable 0169
		static Delegate GetGetHtHandler ()
		{
			if (cb_getHt == null)
				cb_getHt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHt);
			return cb_getHt;
		}

		/// <summary>
		/// Reads Ht through the virtual property for the Java caller.
		/// </summary>
		static int n_GetHt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Ht;
		}
#pragma warning restore 0169

		static Delegate cb_setHt_I;
#pragma warning disable 0169
		static Delegate GetSetHt_IHandler ()
		{
			if (cb_setHt_I == null)
				cb_setHt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHt_I);
			return cb_setHt_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Ht setter.
		/// </summary>
		static void n_SetHt_I (IntPtr jnienv, IntPtr native__this, int ht)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Ht = ht;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getHt and setHt on the Java object.
		/// </summary>
		public unsafe virtual int Ht {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getHt' and count(parameter)=0]"
			[Register ("getHt", "()I", "GetGetHtHandler")]
			get {
				const string __id = "getHt.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setHt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHt", "(I)V", "GetSetHt_IHandler")]
			set {
				const string __id = "setHt.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getLevel, filled lazily by GetGetLevelHandler.
		/// </summary>
		static Delegate cb_getLevel;
#pragma warning disable 0169
		static Delegate GetGetLevelHandler ()
		{
			if (cb_getLevel == null)
				cb_getLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLevel);
			return cb_getLevel;
		}

		/// <summary>
		/// Reads Level through the virtual property for the Java caller.
		/// </summary>
		static int n_GetLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Level;
		}
#pragma warning restore 0169

		static Delegate cb_setLevel_I;
#pragma warning disable 0169
		static Delegate GetSetLevel_IHandler ()
		{
			if (cb_setLevel_I == null)
				cb_setLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLevel_I);
			return cb_setLevel_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Level setter.
		/// </summary>
		static void n_SetLevel_I (IntPtr jnienv, IntPtr native__this, int level)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Level = level;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getLevel and setLevel; any Int32 can be written, and any limits are left to
		/// the Java side.
		/// </summary>
		public unsafe virtual int Level {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getLevel' and count(parameter)=0]"
			[Register ("getLevel", "()I", "GetGetLevelHandler")]
			get {
				const string __id = "getLevel.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLevel", "(I)V", "GetSetLevel_IHandler")]
			set {
				const string __id = "setLevel.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getRedialTimes, filled lazily by GetGetRedialTimesHandler.
		/// </summary>
		static Delegate cb_getRedialTimes;
#pragma warning disable 0169
		static Delegate GetGetRedialTimesHandler ()
		{
			if (cb_getRedialTimes == null)
				cb_getRedialTimes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRedialTimes);
			return cb_getRedialTimes;
		}

		/// <summary>
		/// Reads RedialTimes through the virtual property for the Java caller.
		/// </summary>
		static int n_GetRedialTimes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RedialTimes;
		}
#pragma warning restore 0169

		static Delegate cb_setRedialTimes_I;
#pragma warning disable 0169
		static Delegate GetSetRedialTimes_IHandler ()
		{
			if (cb_setRedialTimes_I == null)
				cb_setRedialTimes_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRedialTimes_I);
			return cb_setRedialTimes_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual RedialTimes setter.
		/// </summary>
		static void n_SetRedialTimes_I (IntPtr jnienv, IntPtr native__this, int redialTimes)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RedialTimes = redialTimes;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getRedialTimes and setRedialTimes; zero and negative values pass through to
		/// Java unchanged.
		/// </summary>
		public unsafe virtual int RedialTimes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getRedialTimes' and count(parameter)=0]"
			[Register ("getRedialTimes", "()I", "GetGetRedialTimesHandler")]
			get {
				const string __id = "getRedialTimes.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setRedialTimes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRedialTimes", "(I)V", "GetSetRedialTimes_IHandler")]
			set {
				const string __id = "setRedialTimes.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getSsetup, filled lazily by GetGetSsetupHandler.
		/// </summary>
		static Delegate cb_getSsetup;
#pragma warning disable 0169
		static Delegate GetGetSsetupHandler ()
		{
			if (cb_getSsetup == null)
				cb_getSsetup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSsetup);
			return cb_getSsetup;
		}

		/// <summary>
		/// Reads Ssetup through the virtual property for the Java caller.
		/// </summary>
		static int n_GetSsetup (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Ssetup;
		}
#pragma warning restore 0169

		static Delegate cb_setSsetup_I;
#pragma warning disable 0169
		static Delegate GetSetSsetup_IHandler ()
		{
			if (cb_setSsetup_I == null)
				cb_setSsetup_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSsetup_I);
			return cb_setSsetup_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Ssetup setter.
		/// </summary>
		static void n_SetSsetup_I (IntPtr jnienv, IntPtr native__this, int ssetup)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Ssetup = ssetup;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getSsetup and setSsetup on the Java object.
		/// </summary>
		public unsafe virtual int Ssetup {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getSsetup' and count(parameter)=0]"
			[Register ("getSsetup", "()I", "GetGetSsetupHandler")]
			get {
				const string __id = "getSsetup.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setSsetup' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSsetup", "(I)V", "GetSetSsetup_IHandler")]
			set {
				const string __id = "setSsetup.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getTelNo1; like the other string getters, its delegate
		/// returns a reference handle.
		/// </summary>
		static Delegate cb_getTelNo1;
#pragma warning disable 0169
		static Delegate GetGetTelNo1Handler ()
		{
			if (cb_getTelNo1 == null)
				cb_getTelNo1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTelNo1);
			return cb_getTelNo1;
		}

		/// <summary>
		/// Builds a new local Java string from TelNo1; a null managed value reaches Java as null.
		/// </summary>
		static IntPtr n_GetTelNo1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TelNo1);
		}
#pragma warning restore 0169

		static Delegate cb_setTelNo1_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTelNo1_Ljava_lang_String_Handler ()
		{
			if (cb_setTelNo1_Ljava_lang_String_ == null)
				cb_setTelNo1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTelNo1_Ljava_lang_String_);
			return cb_setTelNo1_Ljava_lang_String_;
		}

		static void n_SetTelNo1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_telNo1)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument into a managed string without taking over the caller's
			// reference.
			string telNo1 = JNIEnv.GetString (native_telNo1, JniHandleOwnership.DoNotTransfer);
			__this.TelNo1 = telNo1;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property backed by getTelNo1 and setTelNo1. It follows the same ownership rules
		/// as ExtNum: reads free their local reference, and writes create and delete one.
		/// </summary>
		public unsafe virtual string TelNo1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getTelNo1' and count(parameter)=0]"
			[Register ("getTelNo1", "()Ljava/lang/String;", "GetGetTelNo1Handler")]
			get {
				const string __id = "getTelNo1.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the text and then deletes the returned local reference, so nothing is
					// left to free after the getter returns.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setTelNo1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTelNo1", "(Ljava/lang/String;)V", "GetSetTelNo1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTelNo1.(Ljava/lang/String;)V";
				// The reference is created before the try block, and the finally block below
				// deletes it after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted even when the Java setter throws, so a failing call does not leave
					// the local reference behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getTelNo2, filled lazily by GetGetTelNo2Handler.
		/// </summary>
		static Delegate cb_getTelNo2;
#pragma warning disable 0169
		static Delegate GetGetTelNo2Handler ()
		{
			if (cb_getTelNo2 == null)
				cb_getTelNo2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTelNo2);
			return cb_getTelNo2;
		}

		static IntPtr n_GetTelNo2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new local Java string from TelNo2 for the Java caller.
			return JNIEnv.NewString (__this.TelNo2);
		}
#pragma warning restore 0169

		static Delegate cb_setTelNo2_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTelNo2_Ljava_lang_String_Handler ()
		{
			if (cb_setTelNo2_Ljava_lang_String_ == null)
				cb_setTelNo2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTelNo2_Ljava_lang_String_);
			return cb_setTelNo2_Ljava_lang_String_;
		}

		static void n_SetTelNo2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_telNo2)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument into a managed string; the caller keeps ownership of its
			// reference.
			string telNo2 = JNIEnv.GetString (native_telNo2, JniHandleOwnership.DoNotTransfer);
			__this.TelNo2 = telNo2;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getTelNo2 and setTelNo2; it is independent of TelNo1 and TelNo3.
		/// </summary>
		public unsafe virtual string TelNo2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getTelNo2' and count(parameter)=0]"
			[Register ("getTelNo2", "()Ljava/lang/String;", "GetGetTelNo2Handler")]
			get {
				const string __id = "getTelNo2.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setTelNo2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTelNo2", "(Ljava/lang/String;)V", "GetSetTelNo2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTelNo2.(Ljava/lang/String;)V";
				// Created outside the try block, so a failed conversion leaves nothing for the
				// finally block to free.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Always runs after the call, so each set leaves no local reference behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getTelNo3, filled lazily by GetGetTelNo3Handler.
		/// </summary>
		static Delegate cb_getTelNo3;
#pragma warning disable 0169
		static Delegate GetGetTelNo3Handler ()
		{
			if (cb_getTelNo3 == null)
				cb_getTelNo3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTelNo3);
			return cb_getTelNo3;
		}

		static IntPtr n_GetTelNo3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new local Java string from TelNo3 for the Java caller.
			return JNIEnv.NewString (__this.TelNo3);
		}
#pragma warning restore 0169

		static Delegate cb_setTelNo3_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTelNo3_Ljava_lang_String_Handler ()
		{
			if (cb_setTelNo3_Ljava_lang_String_ == null)
				cb_setTelNo3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTelNo3_Ljava_lang_String_);
			return cb_setTelNo3_Ljava_lang_String_;
		}

		static void n_SetTelNo3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_telNo3)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument into a managed string; the caller keeps ownership of its
			// reference.
			string telNo3 = JNIEnv.GetString (native_telNo3, JniHandleOwnership.DoNotTransfer);
			__this.TelNo3 = telNo3;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getTelNo3 and setTelNo3 on the Java object.
		/// </summary>
		public unsafe virtual string TelNo3 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getTelNo3' and count(parameter)=0]"
			[Register ("getTelNo3", "()Ljava/lang/String;", "GetGetTelNo3Handler")]
			get {
				const string __id = "getTelNo3.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setTelNo3' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTelNo3", "(Ljava/lang/String;)V", "GetSetTelNo3_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTelNo3.(Ljava/lang/String;)V";
				// A null value becomes a zero handle here, so Java receives null rather than an
				// empty string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getTimeout, filled lazily by GetGetTimeoutHandler.
		/// </summary>
		static Delegate cb_getTimeout;
#pragma warning disable 0169
		static Delegate GetGetTimeoutHandler ()
		{
			if (cb_getTimeout == null)
				cb_getTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeout);
			return cb_getTimeout;
		}

		/// <summary>
		/// Reads Timeout through the virtual property for the Java caller.
		/// </summary>
		static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Timeout;
		}
#pragma warning restore 0169

		static Delegate cb_setTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetTimeout_IHandler ()
		{
			if (cb_setTimeout_I == null)
				cb_setTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeout_I);
			return cb_setTimeout_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Timeout setter.
		/// </summary>
		static void n_SetTimeout_I (IntPtr jnienv, IntPtr native__this, int timeout)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Timeout = timeout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getTimeout and setTimeout; the int is passed as is, with no unit conversion on
		/// the managed side.
		/// </summary>
		public unsafe virtual int Timeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getTimeout' and count(parameter)=0]"
			[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
			get {
				const string __id = "getTimeout.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler")]
			set {
				const string __id = "setTimeout.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getWt, filled lazily by GetGetWtHandler.
		/// </summary>
		static Delegate cb_getWt;
#pragma warning disable 0169
		static Delegate GetGetWtHandler ()
		{
			if (cb_getWt == null)
				cb_getWt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWt);
			return cb_getWt;
		}

		/// <summary>
		/// Reads Wt through the virtual property for the Java caller.
		/// </summary>
		static int n_GetWt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Wt;
		}
#pragma warning restore 0169

		static Delegate cb_setWt_I;
#pragma warning disable 0169
		static Delegate GetSetWt_IHandler ()
		{
			if (cb_setWt_I == null)
				cb_setWt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWt_I);
			return cb_setWt_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual Wt setter.
		/// </summary>
		static void n_SetWt_I (IntPtr jnienv, IntPtr native__this, int wt)
		{
			global::Com.Jalrera.Dal.Entity.ModemParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Wt = wt;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by getWt and setWt on the Java object, in the same way as the other int
		/// properties.
		/// </summary>
		public unsafe virtual int Wt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='getWt' and count(parameter)=0]"
			[Register ("getWt", "()I", "GetGetWtHandler")]
			get {
				const string __id = "getWt.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					// Returns the Java getter's int unchanged.
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='ModemParam']/method[@name='setWt' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setWt", "(I)V", "GetSetWt_IHandler")]
			set {
				const string __id = "setWt.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the int into the single argument slot for the (I)V setter; nothing
					// needs releasing afterwards.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
