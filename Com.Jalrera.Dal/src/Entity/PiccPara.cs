/*
 * Wraps a Java object of class com/jalrera/dal/entity/PiccPara so C# can read and write its values
 * over JNI. Each property getter and setter, and the GetReserved/SetReserved pair, calls a Java
 * getX or setX method by name and JNI descriptor through the shared _members table. No values are
 * held on the managed side: the wrapper holds only a handle, and every read and write is a round
 * trip into Java. For Java code calling back into a managed subclass, each accessor also has three
 * parts: a cached delegate field, a handler that builds that delegate on demand, and a static n_
 * method that finds the managed peer and calls the virtual member. Thirty-three values are sbyte
 * (Java byte), three are int, two are strings and one is a byte array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/PiccPara", DoNotGenerateAcw=true)]
	public partial class PiccPara : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members. The new modifier hides the
		/// inherited class_ref, so code in this type gets the PiccPara jclass and not the
		/// java/lang/Object one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this type's member table. Lookups made through
		/// the base therefore resolve against the PiccPara Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The base class uses this class handle for this wrapper. It is the same jclass that
		/// class_ref returns, so both depend on _members naming the right Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the type registered in _members, which is
		/// PiccPara itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The runtime uses this constructor when an existing Java PiccPara reaches managed code,
		/// for example through GetObject in the n_ callbacks below. It wraps that reference instead
		/// of creating a new Java object. transfer says whether the wrapper takes over the
		/// reference it is given.
		/// </summary>
		protected PiccPara (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/constructor[@name='PiccPara' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PiccPara () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle empty in the ordinary case. A non-zero handle means this
			// instance is already bound to a Java object, and going on would allocate a second
			// Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Begins a call to the no-argument constructor "()V". It uses GetType() rather
				// than typeof(PiccPara), so a managed subclass gets a Java instance of its own
				// registered Java type.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is stored before FinishCreateInstance runs, so a callback made from
				// inside the Java constructor can already map the Java object to this instance.
				// TransferLocalRef lets the wrapper take over the local reference from here on.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor body on the object allocated by StartCreateInstance.
				// The signature string must match the one passed to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for calls from Java into getA_card_RxThreshold_val. It stays null until
		/// GetGetA_card_RxThreshold_valHandler first runs.
		/// </summary>
		static Delegate cb_getA_card_RxThreshold_val;
#pragma warning disable 0169
		static Delegate GetGetA_card_RxThreshold_valHandler ()
		{
			// The delegate is built on first request and kept in the static field, so later
			// requests reuse it. JNINativeWrapper.CreateDelegate wraps n_GetA_card_RxThreshold_val
			// so that a managed exception is dealt with at the JNI boundary instead of unwinding
			// through Java frames.
			if (cb_getA_card_RxThreshold_val == null)
				cb_getA_card_RxThreshold_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_card_RxThreshold_val);
			return cb_getA_card_RxThreshold_val;
		}

		/// <summary>
		/// Java calls this with its JNIEnv pointer and the receiving object. The sbyte return
		/// carries the byte result declared by "()B".
		/// </summary>
		static sbyte n_GetA_card_RxThreshold_val (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object. DoNotTransfer is used because
			// native__this belongs to the calling Java frame and must not be released here.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so the value Java receives is the one a managed
			// override supplies.
			return __this.A_card_RxThreshold_val;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter direction. The _B suffix mirrors the single byte parameter
		/// in "(B)V".
		/// </summary>
		static Delegate cb_setA_card_RxThreshold_val_B;
#pragma warning disable 0169
		/// <summary>
		/// Follows the same lazy pattern as the getter handler, but builds an Action because the
		/// Java setter returns void.
		/// </summary>
		static Delegate GetSetA_card_RxThreshold_val_BHandler ()
		{
			if (cb_setA_card_RxThreshold_val_B == null)
				cb_setA_card_RxThreshold_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_card_RxThreshold_val_B);
			return cb_setA_card_RxThreshold_val_B;
		}

		/// <summary>
		/// Java passes the new value as the third argument. A Java byte of -56 arrives here as
		/// sbyte -56, with no conversion.
		/// </summary>
		static void n_SetA_card_RxThreshold_val_B (IntPtr jnienv, IntPtr native__this, sbyte a_card_RxThreshold_val)
		{
			// The peer is found with borrowed ownership, the same way as in the getter callback.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property runs any managed override of the setter with the
			// value Java passed.
			__this.A_card_RxThreshold_val = a_card_RxThreshold_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_card_RxThreshold_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_card_RxThreshold_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_card_RxThreshold_val {
			// Maps to Java getA_card_RxThreshold_val, descriptor "()B": no arguments, byte result.
			// Java byte and C# sbyte are both signed 8-bit, so the range is -128 to 127. A stored
			// 0xC8 reads as -56; callers that want 0..255 must mask with 0xFF themselves.
			[Register ("getA_card_RxThreshold_val", "()B", "GetGetA_card_RxThreshold_valHandler")]
			get {
				try {
					// The "name.descriptor" string is the lookup key, and _members resolves and
					// caches the Java method ID on its first use. A mismatch in this string only
					// shows up at run time, as a missing method. Null means no arguments, matching
					// "()B".
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_card_RxThreshold_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Maps to Java setA_card_RxThreshold_val, "(B)V": one byte argument, no result.
			// Because the C# type is already sbyte, an int source must be cast first; for example,
			// (sbyte)200 becomes -56.
			[Register ("setA_card_RxThreshold_val", "(B)V", "GetSetA_card_RxThreshold_val_BHandler")]
			set {
				try {
					// One stack slot holds the single primitive argument. Nothing is allocated on
					// the heap and no JNI reference needs freeing, unlike the string and array
					// setters further down.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// This is a virtual Java call, so a Java subclass that overrides the setter
					// receives the value. When the call comes from a managed override through
					// base, the library makes a non-virtual call instead, so control does not loop
					// back into the override.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_card_RxThreshold_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getA_card_RxThreshold_w. It follows the same pattern as the
		/// _val pair above.
		/// </summary>
		static Delegate cb_getA_card_RxThreshold_w;
#pragma warning disable 0169
		static Delegate GetGetA_card_RxThreshold_wHandler ()
		{
			// The Func type must match the native shape exactly: two IntPtr inputs and an sbyte
			// result, mirroring "()B".
			if (cb_getA_card_RxThreshold_w == null)
				cb_getA_card_RxThreshold_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_card_RxThreshold_w);
			return cb_getA_card_RxThreshold_w;
		}

		static sbyte n_GetA_card_RxThreshold_w (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is borrowed from Java; the peer found here is the managed object whose
			// override, if any, supplies the value.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A_card_RxThreshold_w;
		}
#pragma warning restore 0169

		static Delegate cb_setA_card_RxThreshold_w_B;
#pragma warning disable 0169
		static Delegate GetSetA_card_RxThreshold_w_BHandler ()
		{
			if (cb_setA_card_RxThreshold_w_B == null)
				cb_setA_card_RxThreshold_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_card_RxThreshold_w_B);
			return cb_setA_card_RxThreshold_w_B;
		}

		/// <summary>
		/// Hands the byte that Java passed to setA_card_RxThreshold_w to the managed property
		/// unchanged.
		/// </summary>
		static void n_SetA_card_RxThreshold_w_B (IntPtr jnienv, IntPtr native__this, sbyte a_card_RxThreshold_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A_card_RxThreshold_w = a_card_RxThreshold_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_card_RxThreshold_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_card_RxThreshold_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_card_RxThreshold_w {
			// Bridges to Java getA_card_RxThreshold_w, "()B". It is read independently of
			// A_card_RxThreshold_val, and each call is a fresh JNI round trip with no managed
			// caching.
			[Register ("getA_card_RxThreshold_w", "()B", "GetGetA_card_RxThreshold_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_card_RxThreshold_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes through setA_card_RxThreshold_w, "(B)V". The value lives only in the Java
			// object, so reading it back costs another JNI call.
			[Register ("setA_card_RxThreshold_w", "(B)V", "GetSetA_card_RxThreshold_w_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_card_RxThreshold_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback delegate cache for A_card_antenna_gain_val.
		/// </summary>
		static Delegate cb_getA_card_antenna_gain_val;
#pragma warning disable 0169
		static Delegate GetGetA_card_antenna_gain_valHandler ()
		{
			// Only the first call pays for CreateDelegate. Later calls return the stored delegate,
			// because nothing in this class resets the field.
			if (cb_getA_card_antenna_gain_val == null)
				cb_getA_card_antenna_gain_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_card_antenna_gain_val);
			return cb_getA_card_antenna_gain_val;
		}

		static sbyte n_GetA_card_antenna_gain_val (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the receiving Java object to its managed peer before the property is read.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A_card_antenna_gain_val;
		}
#pragma warning restore 0169

		static Delegate cb_setA_card_antenna_gain_val_B;
#pragma warning disable 0169
		static Delegate GetSetA_card_antenna_gain_val_BHandler ()
		{
			if (cb_setA_card_antenna_gain_val_B == null)
				cb_setA_card_antenna_gain_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_card_antenna_gain_val_B);
			return cb_setA_card_antenna_gain_val_B;
		}

		/// <summary>
		/// Setter callback: the byte Java passed is assigned to the virtual property as it is.
		/// </summary>
		static void n_SetA_card_antenna_gain_val_B (IntPtr jnienv, IntPtr native__this, sbyte a_card_antenna_gain_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A_card_antenna_gain_val = a_card_antenna_gain_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_card_antenna_gain_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_card_antenna_gain_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_card_antenna_gain_val {
			// Getter for Java getA_card_antenna_gain_val. The JNI byte result is returned as
			// sbyte, so a Java value of -1 comes back as -1, not 255.
			[Register ("getA_card_antenna_gain_val", "()B", "GetGetA_card_antenna_gain_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_card_antenna_gain_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setA_card_antenna_gain_val", "(B)V", "GetSetA_card_antenna_gain_val_BHandler")]
			set {
				try {
					// Packs the sbyte into the single JNI argument slot. JniArgumentValue keeps
					// all 8 bits exactly.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_card_antenna_gain_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java-to-managed calls of getA_card_antenna_gain_w.
		/// </summary>
		static Delegate cb_getA_card_antenna_gain_w;
#pragma warning disable 0169
		static Delegate GetGetA_card_antenna_gain_wHandler ()
		{
			// The cast to Func<IntPtr, IntPtr, sbyte> picks the n_ method below. Its return type
			// has to agree with the "()B" descriptor in the Register attribute.
			if (cb_getA_card_antenna_gain_w == null)
				cb_getA_card_antenna_gain_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_card_antenna_gain_w);
			return cb_getA_card_antenna_gain_w;
		}

		static sbyte n_GetA_card_antenna_gain_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed peer; the Java frame keeps ownership of the
			// reference.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A_card_antenna_gain_w;
		}
#pragma warning restore 0169

		static Delegate cb_setA_card_antenna_gain_w_B;
#pragma warning disable 0169
		static Delegate GetSetA_card_antenna_gain_w_BHandler ()
		{
			if (cb_setA_card_antenna_gain_w_B == null)
				cb_setA_card_antenna_gain_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_card_antenna_gain_w_B);
			return cb_setA_card_antenna_gain_w_B;
		}

		/// <summary>
		/// Routes a Java call of setA_card_antenna_gain_w into the managed setter, so a managed
		/// override sees the value.
		/// </summary>
		static void n_SetA_card_antenna_gain_w_B (IntPtr jnienv, IntPtr native__this, sbyte a_card_antenna_gain_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A_card_antenna_gain_w = a_card_antenna_gain_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_card_antenna_gain_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_card_antenna_gain_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_card_antenna_gain_w {
			// Reads Java getA_card_antenna_gain_w. The signed byte range applies here as well:
			// -128 to 127.
			[Register ("getA_card_antenna_gain_w", "()B", "GetGetA_card_antenna_gain_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_card_antenna_gain_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setA_card_antenna_gain_w with one byte argument.
			[Register ("setA_card_antenna_gain_w", "(B)V", "GetSetA_card_antenna_gain_w_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_card_antenna_gain_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getA_conduct_val.
		/// </summary>
		static Delegate cb_getA_conduct_val;
#pragma warning disable 0169
		static Delegate GetGetA_conduct_valHandler ()
		{
			// Builds the delegate lazily. It is needed only when Java must reach a managed
			// implementation of the getter.
			if (cb_getA_conduct_val == null)
				cb_getA_conduct_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_conduct_val);
			return cb_getA_conduct_val;
		}

		static sbyte n_GetA_conduct_val (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the caller's Java object to its managed wrapper without taking over the
			// reference.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A_conduct_val;
		}
#pragma warning restore 0169

		static Delegate cb_setA_conduct_val_B;
#pragma warning disable 0169
		static Delegate GetSetA_conduct_val_BHandler ()
		{
			if (cb_setA_conduct_val_B == null)
				cb_setA_conduct_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_conduct_val_B);
			return cb_setA_conduct_val_B;
		}

		/// <summary>
		/// Setter callback for A_conduct_val. The value reaches the property unchanged, so 127
		/// stays 127 and -128 stays -128.
		/// </summary>
		static void n_SetA_conduct_val_B (IntPtr jnienv, IntPtr native__this, sbyte a_conduct_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A_conduct_val = a_conduct_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_conduct_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_conduct_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_conduct_val {
			// Reads Java getA_conduct_val through a virtual call keyed by "getA_conduct_val.()B".
			[Register ("getA_conduct_val", "()B", "GetGetA_conduct_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_conduct_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Stores the value in the Java object through setA_conduct_val, "(B)V".
			[Register ("setA_conduct_val", "(B)V", "GetSetA_conduct_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_conduct_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getA_conduct_w.
		/// </summary>
		static Delegate cb_getA_conduct_w;
#pragma warning disable 0169
		static Delegate GetGetA_conduct_wHandler ()
		{
			// First use creates and stores the delegate; after that the same instance is returned.
			if (cb_getA_conduct_w == null)
				cb_getA_conduct_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_conduct_w);
			return cb_getA_conduct_w;
		}

		static sbyte n_GetA_conduct_w (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for native__this, whose reference stays owned by Java.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A_conduct_w;
		}
#pragma warning restore 0169

		static Delegate cb_setA_conduct_w_B;
#pragma warning disable 0169
		static Delegate GetSetA_conduct_w_BHandler ()
		{
			if (cb_setA_conduct_w_B == null)
				cb_setA_conduct_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_conduct_w_B);
			return cb_setA_conduct_w_B;
		}

		/// <summary>
		/// Java-to-managed path of setA_conduct_w: the byte goes straight into the virtual
		/// property.
		/// </summary>
		static void n_SetA_conduct_w_B (IntPtr jnienv, IntPtr native__this, sbyte a_conduct_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A_conduct_w = a_conduct_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_conduct_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_conduct_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_conduct_w {
			// Getter for Java getA_conduct_w, returning a signed byte.
			[Register ("getA_conduct_w", "()B", "GetGetA_conduct_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_conduct_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setA_conduct_w", "(B)V", "GetSetA_conduct_w_BHandler")]
			set {
				try {
					// A single argument slot; the argument count matches the one parameter in
					// "(B)V".
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_conduct_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getA_modulate_val.
		/// </summary>
		static Delegate cb_getA_modulate_val;
#pragma warning disable 0169
		static Delegate GetGetA_modulate_valHandler ()
		{
			// The delegate wraps n_GetA_modulate_val. Its signature must line up with the native
			// method it is registered for.
			if (cb_getA_modulate_val == null)
				cb_getA_modulate_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_modulate_val);
			return cb_getA_modulate_val;
		}

		static sbyte n_GetA_modulate_val (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed object behind the Java reference.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A_modulate_val;
		}
#pragma warning restore 0169

		static Delegate cb_setA_modulate_val_B;
#pragma warning disable 0169
		static Delegate GetSetA_modulate_val_BHandler ()
		{
			if (cb_setA_modulate_val_B == null)
				cb_setA_modulate_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_modulate_val_B);
			return cb_setA_modulate_val_B;
		}

		/// <summary>
		/// Assigns the value Java passed for A_modulate_val to the managed property.
		/// </summary>
		static void n_SetA_modulate_val_B (IntPtr jnienv, IntPtr native__this, sbyte a_modulate_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A_modulate_val = a_modulate_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_modulate_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_modulate_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_modulate_val {
			// Bridges to Java getA_modulate_val, "()B". The result is sbyte, so 0x80 reads as
			// -128.
			[Register ("getA_modulate_val", "()B", "GetGetA_modulate_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_modulate_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Bridges to Java setA_modulate_val, "(B)V".
			[Register ("setA_modulate_val", "(B)V", "GetSetA_modulate_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_modulate_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getA_modulate_w.
		/// </summary>
		static Delegate cb_getA_modulate_w;
#pragma warning disable 0169
		static Delegate GetGetA_modulate_wHandler ()
		{
			// Lazy creation; the field is only assigned here.
			if (cb_getA_modulate_w == null)
				cb_getA_modulate_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetA_modulate_w);
			return cb_getA_modulate_w;
		}

		static sbyte n_GetA_modulate_w (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of native__this; only the managed peer is fetched.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A_modulate_w;
		}
#pragma warning restore 0169

		static Delegate cb_setA_modulate_w_B;
#pragma warning disable 0169
		static Delegate GetSetA_modulate_w_BHandler ()
		{
			if (cb_setA_modulate_w_B == null)
				cb_setA_modulate_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetA_modulate_w_B);
			return cb_setA_modulate_w_B;
		}

		/// <summary>
		/// Setter callback for A_modulate_w, forwarding the byte unchanged.
		/// </summary>
		static void n_SetA_modulate_w_B (IntPtr jnienv, IntPtr native__this, sbyte a_modulate_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.A_modulate_w = a_modulate_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getA_modulate_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setA_modulate_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte A_modulate_w {
			// Reads Java getA_modulate_w; nothing is cached in managed memory.
			[Register ("getA_modulate_w", "()B", "GetGetA_modulate_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getA_modulate_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setA_modulate_w", "(B)V", "GetSetA_modulate_w_BHandler")]
			set {
				try {
					// Wraps the sbyte for the JNI call. No cleanup is needed afterwards because a
					// primitive carries no reference.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setA_modulate_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// First of the B_ group: callback delegate cache for getB_card_antenna_gain_val.
		/// </summary>
		static Delegate cb_getB_card_antenna_gain_val;
#pragma warning disable 0169
		static Delegate GetGetB_card_antenna_gain_valHandler ()
		{
			// Same lazy construction as the A_ handlers, bound to n_GetB_card_antenna_gain_val.
			if (cb_getB_card_antenna_gain_val == null)
				cb_getB_card_antenna_gain_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetB_card_antenna_gain_val);
			return cb_getB_card_antenna_gain_val;
		}

		static sbyte n_GetB_card_antenna_gain_val (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup for the Java receiver, without transferring the reference.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B_card_antenna_gain_val;
		}
#pragma warning restore 0169

		static Delegate cb_setB_card_antenna_gain_val_B;
#pragma warning disable 0169
		static Delegate GetSetB_card_antenna_gain_val_BHandler ()
		{
			if (cb_setB_card_antenna_gain_val_B == null)
				cb_setB_card_antenna_gain_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetB_card_antenna_gain_val_B);
			return cb_setB_card_antenna_gain_val_B;
		}

		/// <summary>
		/// Applies the byte from setB_card_antenna_gain_val to the managed property.
		/// </summary>
		static void n_SetB_card_antenna_gain_val_B (IntPtr jnienv, IntPtr native__this, sbyte b_card_antenna_gain_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B_card_antenna_gain_val = b_card_antenna_gain_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getB_card_antenna_gain_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setB_card_antenna_gain_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte B_card_antenna_gain_val {
			// Getter for Java getB_card_antenna_gain_val, "()B". It is a separate Java method from
			// the A_ and F_ antenna gain getters.
			[Register ("getB_card_antenna_gain_val", "()B", "GetGetB_card_antenna_gain_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getB_card_antenna_gain_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Setter for Java setB_card_antenna_gain_val, one byte argument.
			[Register ("setB_card_antenna_gain_val", "(B)V", "GetSetB_card_antenna_gain_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setB_card_antenna_gain_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getB_card_antenna_gain_w.
		/// </summary>
		static Delegate cb_getB_card_antenna_gain_w;
#pragma warning disable 0169
		static Delegate GetGetB_card_antenna_gain_wHandler ()
		{
			// The delegate is created on the first handler call and reused afterwards.
			if (cb_getB_card_antenna_gain_w == null)
				cb_getB_card_antenna_gain_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetB_card_antenna_gain_w);
			return cb_getB_card_antenna_gain_w;
		}

		static sbyte n_GetB_card_antenna_gain_w (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer; ownership of native__this stays with Java.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B_card_antenna_gain_w;
		}
#pragma warning restore 0169

		static Delegate cb_setB_card_antenna_gain_w_B;
#pragma warning disable 0169
		static Delegate GetSetB_card_antenna_gain_w_BHandler ()
		{
			if (cb_setB_card_antenna_gain_w_B == null)
				cb_setB_card_antenna_gain_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetB_card_antenna_gain_w_B);
			return cb_setB_card_antenna_gain_w_B;
		}

		/// <summary>
		/// Forwards the byte from Java into B_card_antenna_gain_w.
		/// </summary>
		static void n_SetB_card_antenna_gain_w_B (IntPtr jnienv, IntPtr native__this, sbyte b_card_antenna_gain_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B_card_antenna_gain_w = b_card_antenna_gain_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getB_card_antenna_gain_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setB_card_antenna_gain_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte B_card_antenna_gain_w {
			// Reads Java getB_card_antenna_gain_w as a signed byte.
			[Register ("getB_card_antenna_gain_w", "()B", "GetGetB_card_antenna_gain_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getB_card_antenna_gain_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setB_card_antenna_gain_w", "(B)V", "GetSetB_card_antenna_gain_w_BHandler")]
			set {
				try {
					// One JNI argument slot is enough for the byte being written.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setB_card_antenna_gain_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getB_modulate_val.
		/// </summary>
		static Delegate cb_getB_modulate_val;
#pragma warning disable 0169
		static Delegate GetGetB_modulate_valHandler ()
		{
			// Lazily builds the getter delegate for B_modulate_val.
			if (cb_getB_modulate_val == null)
				cb_getB_modulate_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetB_modulate_val);
			return cb_getB_modulate_val;
		}

		static sbyte n_GetB_modulate_val (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup before the virtual property is read.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B_modulate_val;
		}
#pragma warning restore 0169

		static Delegate cb_setB_modulate_val_B;
#pragma warning disable 0169
		static Delegate GetSetB_modulate_val_BHandler ()
		{
			if (cb_setB_modulate_val_B == null)
				cb_setB_modulate_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetB_modulate_val_B);
			return cb_setB_modulate_val_B;
		}

		/// <summary>
		/// Setter callback for B_modulate_val; the value is not range-checked on this path.
		/// </summary>
		static void n_SetB_modulate_val_B (IntPtr jnienv, IntPtr native__this, sbyte b_modulate_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B_modulate_val = b_modulate_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getB_modulate_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setB_modulate_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte B_modulate_val {
			// Bridges to Java getB_modulate_val, "()B".
			[Register ("getB_modulate_val", "()B", "GetGetB_modulate_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getB_modulate_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Bridges to Java setB_modulate_val, "(B)V".
			[Register ("setB_modulate_val", "(B)V", "GetSetB_modulate_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setB_modulate_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getB_modulate_w.
		/// </summary>
		static Delegate cb_getB_modulate_w;
#pragma warning disable 0169
		static Delegate GetGetB_modulate_wHandler ()
		{
			// Created on demand and then kept in the static field.
			if (cb_getB_modulate_w == null)
				cb_getB_modulate_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetB_modulate_w);
			return cb_getB_modulate_w;
		}

		static sbyte n_GetB_modulate_w (IntPtr jnienv, IntPtr native__this)
		{
			// Maps native__this to the managed wrapper without releasing it.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.B_modulate_w;
		}
#pragma warning restore 0169

		static Delegate cb_setB_modulate_w_B;
#pragma warning disable 0169
		static Delegate GetSetB_modulate_w_BHandler ()
		{
			if (cb_setB_modulate_w_B == null)
				cb_setB_modulate_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetB_modulate_w_B);
			return cb_setB_modulate_w_B;
		}

		/// <summary>
		/// Passes the byte from setB_modulate_w to the managed property.
		/// </summary>
		static void n_SetB_modulate_w_B (IntPtr jnienv, IntPtr native__this, sbyte b_modulate_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.B_modulate_w = b_modulate_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getB_modulate_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setB_modulate_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte B_modulate_w {
			// Getter for Java getB_modulate_w.
			[Register ("getB_modulate_w", "()B", "GetGetB_modulate_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getB_modulate_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setB_modulate_w", "(B)V", "GetSetB_modulate_w_BHandler")]
			set {
				try {
					// Holds the single byte argument for setB_modulate_w.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setB_modulate_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getCard_RxThreshold_val.
		/// </summary>
		static Delegate cb_getCard_RxThreshold_val;
#pragma warning disable 0169
		static Delegate GetGetCard_RxThreshold_valHandler ()
		{
			// The handler builds its delegate once; the runtime locates the handler by the name in
			// the Register attribute.
			if (cb_getCard_RxThreshold_val == null)
				cb_getCard_RxThreshold_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCard_RxThreshold_val);
			return cb_getCard_RxThreshold_val;
		}

		static sbyte n_GetCard_RxThreshold_val (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the calling Java object.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Card_RxThreshold_val;
		}
#pragma warning restore 0169

		static Delegate cb_setCard_RxThreshold_val_B;
#pragma warning disable 0169
		static Delegate GetSetCard_RxThreshold_val_BHandler ()
		{
			if (cb_setCard_RxThreshold_val_B == null)
				cb_setCard_RxThreshold_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCard_RxThreshold_val_B);
			return cb_setCard_RxThreshold_val_B;
		}

		/// <summary>
		/// Setter callback: the byte Java passed becomes the Card_RxThreshold_val value.
		/// </summary>
		static void n_SetCard_RxThreshold_val_B (IntPtr jnienv, IntPtr native__this, sbyte card_RxThreshold_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Card_RxThreshold_val = card_RxThreshold_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getCard_RxThreshold_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setCard_RxThreshold_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Card_RxThreshold_val {
			// Reads Java getCard_RxThreshold_val, "()B". This value is distinct from the A_ and F_
			// RxThreshold values.
			[Register ("getCard_RxThreshold_val", "()B", "GetGetCard_RxThreshold_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getCard_RxThreshold_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setCard_RxThreshold_val with one byte.
			[Register ("setCard_RxThreshold_val", "(B)V", "GetSetCard_RxThreshold_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCard_RxThreshold_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getCard_RxThreshold_w.
		/// </summary>
		static Delegate cb_getCard_RxThreshold_w;
#pragma warning disable 0169
		static Delegate GetGetCard_RxThreshold_wHandler ()
		{
			// Lazy delegate creation, the same as for the other sbyte getters.
			if (cb_getCard_RxThreshold_w == null)
				cb_getCard_RxThreshold_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCard_RxThreshold_w);
			return cb_getCard_RxThreshold_w;
		}

		static sbyte n_GetCard_RxThreshold_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup; nothing is released here.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Card_RxThreshold_w;
		}
#pragma warning restore 0169

		static Delegate cb_setCard_RxThreshold_w_B;
#pragma warning disable 0169
		static Delegate GetSetCard_RxThreshold_w_BHandler ()
		{
			if (cb_setCard_RxThreshold_w_B == null)
				cb_setCard_RxThreshold_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCard_RxThreshold_w_B);
			return cb_setCard_RxThreshold_w_B;
		}

		/// <summary>
		/// Forwards the byte from Java into Card_RxThreshold_w.
		/// </summary>
		static void n_SetCard_RxThreshold_w_B (IntPtr jnienv, IntPtr native__this, sbyte card_RxThreshold_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Card_RxThreshold_w = card_RxThreshold_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getCard_RxThreshold_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setCard_RxThreshold_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Card_RxThreshold_w {
			// Getter for Java getCard_RxThreshold_w, signed byte result.
			[Register ("getCard_RxThreshold_w", "()B", "GetGetCard_RxThreshold_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getCard_RxThreshold_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setCard_RxThreshold_w", "(B)V", "GetSetCard_RxThreshold_w_BHandler")]
			set {
				try {
					// One argument slot for the byte passed to setCard_RxThreshold_w.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCard_RxThreshold_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getCard_buffer_val, one of the three int-valued properties.
		/// </summary>
		static Delegate cb_getCard_buffer_val;
#pragma warning disable 0169
		static Delegate GetGetCard_buffer_valHandler ()
		{
			// The delegate returns int, not sbyte. Copying a neighbouring sbyte pattern here would
			// not match the "()I" native method.
			if (cb_getCard_buffer_val == null)
				cb_getCard_buffer_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCard_buffer_val);
			return cb_getCard_buffer_val;
		}

		static int n_GetCard_buffer_val (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup for the Java receiver, with borrowed ownership.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed value as a 32-bit Java int; the full int range passes through
			// unchanged.
			return __this.Card_buffer_val;
		}
#pragma warning restore 0169

		static Delegate cb_setCard_buffer_val_I;
#pragma warning disable 0169
		static Delegate GetSetCard_buffer_val_IHandler ()
		{
			if (cb_setCard_buffer_val_I == null)
				cb_setCard_buffer_val_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCard_buffer_val_I);
			return cb_setCard_buffer_val_I;
		}

		/// <summary>
		/// The Java int arrives as a C# int; both are signed 32-bit, so 70000 stays 70000.
		/// </summary>
		static void n_SetCard_buffer_val_I (IntPtr jnienv, IntPtr native__this, int card_buffer_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Card_buffer_val = card_buffer_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getCard_buffer_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setCard_buffer_val' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Card_buffer_val {
			// Maps to Java getCard_buffer_val with descriptor "()I": no arguments, int result.
			[Register ("getCard_buffer_val", "()I", "GetGetCard_buffer_valHandler")]
			get {
				try {
					// InvokeVirtualInt32Method is used here because the result is a Java int; the
					// byte variant would not match this descriptor.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getCard_buffer_val.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Maps to Java setCard_buffer_val, "(I)V", which takes an int argument.
			[Register ("setCard_buffer_val", "(I)V", "GetSetCard_buffer_val_IHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					// JniArgumentValue here takes the int overload, so all 32 bits are passed.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCard_buffer_val.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getCard_buffer_w. Unlike Card_buffer_val, this one is a
		/// byte.
		/// </summary>
		static Delegate cb_getCard_buffer_w;
#pragma warning disable 0169
		static Delegate GetGetCard_buffer_wHandler ()
		{
			// The Func returns sbyte, mirroring "()B", while its _val partner uses int.
			if (cb_getCard_buffer_w == null)
				cb_getCard_buffer_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCard_buffer_w);
			return cb_getCard_buffer_w;
		}

		static sbyte n_GetCard_buffer_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed peer.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Card_buffer_w;
		}
#pragma warning restore 0169

		static Delegate cb_setCard_buffer_w_B;
#pragma warning disable 0169
		static Delegate GetSetCard_buffer_w_BHandler ()
		{
			if (cb_setCard_buffer_w_B == null)
				cb_setCard_buffer_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCard_buffer_w_B);
			return cb_setCard_buffer_w_B;
		}

		/// <summary>
		/// Setter callback carrying one byte for Card_buffer_w.
		/// </summary>
		static void n_SetCard_buffer_w_B (IntPtr jnienv, IntPtr native__this, sbyte card_buffer_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Card_buffer_w = card_buffer_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getCard_buffer_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setCard_buffer_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Card_buffer_w {
			// Reads Java getCard_buffer_w as a signed byte, range -128 to 127.
			[Register ("getCard_buffer_w", "()B", "GetGetCard_buffer_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getCard_buffer_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setCard_buffer_w", "(B)V", "GetSetCard_buffer_w_BHandler")]
			set {
				try {
					// Packs the single byte argument for setCard_buffer_w.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCard_buffer_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getCard_type_check_val.
		/// </summary>
		static Delegate cb_getCard_type_check_val;
#pragma warning disable 0169
		static Delegate GetGetCard_type_check_valHandler ()
		{
			// Built on first request, then reused.
			if (cb_getCard_type_check_val == null)
				cb_getCard_type_check_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCard_type_check_val);
			return cb_getCard_type_check_val;
		}

		static sbyte n_GetCard_type_check_val (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java receiver to its managed peer without taking the reference.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Card_type_check_val;
		}
#pragma warning restore 0169

		static Delegate cb_setCard_type_check_val_B;
#pragma warning disable 0169
		static Delegate GetSetCard_type_check_val_BHandler ()
		{
			if (cb_setCard_type_check_val_B == null)
				cb_setCard_type_check_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCard_type_check_val_B);
			return cb_setCard_type_check_val_B;
		}

		/// <summary>
		/// Assigns the byte Java passed to Card_type_check_val.
		/// </summary>
		static void n_SetCard_type_check_val_B (IntPtr jnienv, IntPtr native__this, sbyte card_type_check_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Card_type_check_val = card_type_check_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getCard_type_check_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setCard_type_check_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Card_type_check_val {
			// Getter for Java getCard_type_check_val, "()B".
			[Register ("getCard_type_check_val", "()B", "GetGetCard_type_check_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getCard_type_check_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Setter for Java setCard_type_check_val, "(B)V".
			[Register ("setCard_type_check_val", "(B)V", "GetSetCard_type_check_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCard_type_check_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getCard_type_check_w.
		/// </summary>
		static Delegate cb_getCard_type_check_w;
#pragma warning disable 0169
		static Delegate GetGetCard_type_check_wHandler ()
		{
			// Lazy creation of the sbyte-returning delegate.
			if (cb_getCard_type_check_w == null)
				cb_getCard_type_check_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCard_type_check_w);
			return cb_getCard_type_check_w;
		}

		static sbyte n_GetCard_type_check_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup; Java still owns native__this.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Card_type_check_w;
		}
#pragma warning restore 0169

		static Delegate cb_setCard_type_check_w_B;
#pragma warning disable 0169
		static Delegate GetSetCard_type_check_w_BHandler ()
		{
			if (cb_setCard_type_check_w_B == null)
				cb_setCard_type_check_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCard_type_check_w_B);
			return cb_setCard_type_check_w_B;
		}

		/// <summary>
		/// Forwards the byte from setCard_type_check_w into the managed property.
		/// </summary>
		static void n_SetCard_type_check_w_B (IntPtr jnienv, IntPtr native__this, sbyte card_type_check_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Card_type_check_w = card_type_check_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getCard_type_check_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setCard_type_check_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Card_type_check_w {
			// Reads Java getCard_type_check_w.
			[Register ("getCard_type_check_w", "()B", "GetGetCard_type_check_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getCard_type_check_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setCard_type_check_w", "(B)V", "GetSetCard_type_check_w_BHandler")]
			set {
				try {
					// One stack slot for the byte argument.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCard_type_check_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getDrvDate. Its Func returns IntPtr because a Java String is
		/// returned as a JNI reference, not as a value.
		/// </summary>
		static Delegate cb_getDrvDate;
#pragma warning disable 0169
		static Delegate GetGetDrvDateHandler ()
		{
			// Builds a delegate shaped (IntPtr, IntPtr) -> IntPtr to match "()Ljava/lang/String;".
			if (cb_getDrvDate == null)
				cb_getDrvDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDrvDate);
			return cb_getDrvDate;
		}

		static IntPtr n_GetDrvDate (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer whose DrvDate is to be reported back to Java.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java String from the managed value and returns its local reference.
			// Returning it hands the reference to the Java caller, so it is not deleted here.
			return JNIEnv.NewString (__this.DrvDate);
		}
#pragma warning restore 0169

		static Delegate cb_setDrvDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDrvDate_Ljava_lang_String_Handler ()
		{
			if (cb_setDrvDate_Ljava_lang_String_ == null)
				cb_setDrvDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDrvDate_Ljava_lang_String_);
			return cb_setDrvDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the new value as a String reference in native_drvDate.
		/// </summary>
		static void n_SetDrvDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drvDate)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java characters into a managed string. DoNotTransfer is used because the
			// argument reference belongs to the Java caller.
			string drvDate = JNIEnv.GetString (native_drvDate, JniHandleOwnership.DoNotTransfer);
			// The managed setter receives a managed string; it no longer needs the Java reference.
			__this.DrvDate = drvDate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getDrvDate' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setDrvDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string DrvDate {
			// Getter for Java getDrvDate, "()Ljava/lang/String;". The result is an object
			// reference that has to be converted and released.
			[Register ("getDrvDate", "()Ljava/lang/String;", "GetGetDrvDateHandler")]
			get {
				try {
					// InvokeVirtualObjectMethod returns a JniObjectReference; its Handle is the
					// local reference to the Java String.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDrvDate.()Ljava/lang/String;", this, null);
					// TransferLocalRef makes GetString delete the local reference after copying
					// the text, so repeated reads do not pile up local references in the current
					// JNI frame.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setter for Java setDrvDate, "(Ljava/lang/String;)V".
			[Register ("setDrvDate", "(Ljava/lang/String;)V", "GetSetDrvDate_Ljava_lang_String_Handler")]
			set {
				// The Java String is created before the try so that the finally has a reference to
				// delete even when setDrvDate throws.
				var native_value = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Passes the String reference as the single object argument.
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDrvDate.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the local reference from NewString. If setDrvDate kept the string,
					// Java holds it through its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getDrvVer, the second string-valued property.
		/// </summary>
		static Delegate cb_getDrvVer;
#pragma warning disable 0169
		static Delegate GetGetDrvVerHandler ()
		{
			// Lazily creates the delegate that returns a JNI String reference.
			if (cb_getDrvVer == null)
				cb_getDrvVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDrvVer);
			return cb_getDrvVer;
		}

		static IntPtr n_GetDrvVer (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed peer that supplies DrvVer.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string to a new Java String whose local reference goes back to
			// Java as the return value.
			return JNIEnv.NewString (__this.DrvVer);
		}
#pragma warning restore 0169

		static Delegate cb_setDrvVer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDrvVer_Ljava_lang_String_Handler ()
		{
			if (cb_setDrvVer_Ljava_lang_String_ == null)
				cb_setDrvVer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDrvVer_Ljava_lang_String_);
			return cb_setDrvVer_Ljava_lang_String_;
		}

		/// <summary>
		/// Java supplies the new DrvVer as a String reference.
		/// </summary>
		static void n_SetDrvVer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drvVer)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string into managed memory, leaving the argument reference with its
			// Java owner.
			string drvVer = JNIEnv.GetString (native_drvVer, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual setter, so a managed override receives the converted text.
			__this.DrvVer = drvVer;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getDrvVer' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setDrvVer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string DrvVer {
			// Getter for Java getDrvVer. It returns a string, not a byte, unlike most members
			// here.
			[Register ("getDrvVer", "()Ljava/lang/String;", "GetGetDrvVerHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDrvVer.()Ljava/lang/String;", this, null);
					// Converts the returned Java String and releases its local reference in one
					// step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setter for Java setDrvVer, one String argument.
			[Register ("setDrvVer", "(Ljava/lang/String;)V", "GetSetDrvVer_Ljava_lang_String_Handler")]
			set {
				// Allocates the Java String first, so the finally can always release it.
				var native_value = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Calls setDrvVer with the String reference.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDrvVer.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Releases the temporary local reference whether or not setDrvVer threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Start of the F_ group: callback delegate cache for getF_card_RxThreshold_val.
		/// </summary>
		static Delegate cb_getF_card_RxThreshold_val;
#pragma warning disable 0169
		static Delegate GetGetF_card_RxThreshold_valHandler ()
		{
			// Same on-demand delegate creation as in the A_ and B_ groups.
			if (cb_getF_card_RxThreshold_val == null)
				cb_getF_card_RxThreshold_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_card_RxThreshold_val);
			return cb_getF_card_RxThreshold_val;
		}

		static sbyte n_GetF_card_RxThreshold_val (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed object behind native__this.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_card_RxThreshold_val;
		}
#pragma warning restore 0169

		static Delegate cb_setF_card_RxThreshold_val_B;
#pragma warning disable 0169
		static Delegate GetSetF_card_RxThreshold_val_BHandler ()
		{
			if (cb_setF_card_RxThreshold_val_B == null)
				cb_setF_card_RxThreshold_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_card_RxThreshold_val_B);
			return cb_setF_card_RxThreshold_val_B;
		}

		/// <summary>
		/// Hands the byte from setF_card_RxThreshold_val to the managed property.
		/// </summary>
		static void n_SetF_card_RxThreshold_val_B (IntPtr jnienv, IntPtr native__this, sbyte f_card_RxThreshold_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_card_RxThreshold_val = f_card_RxThreshold_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_card_RxThreshold_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_card_RxThreshold_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_card_RxThreshold_val {
			// Reads Java getF_card_RxThreshold_val, "()B".
			[Register ("getF_card_RxThreshold_val", "()B", "GetGetF_card_RxThreshold_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_card_RxThreshold_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setF_card_RxThreshold_val, "(B)V".
			[Register ("setF_card_RxThreshold_val", "(B)V", "GetSetF_card_RxThreshold_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_card_RxThreshold_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getF_card_RxThreshold_w.
		/// </summary>
		static Delegate cb_getF_card_RxThreshold_w;
#pragma warning disable 0169
		static Delegate GetGetF_card_RxThreshold_wHandler ()
		{
			// Creates the delegate on the first handler call.
			if (cb_getF_card_RxThreshold_w == null)
				cb_getF_card_RxThreshold_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_card_RxThreshold_w);
			return cb_getF_card_RxThreshold_w;
		}

		static sbyte n_GetF_card_RxThreshold_w (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup without taking ownership of the Java reference.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_card_RxThreshold_w;
		}
#pragma warning restore 0169

		static Delegate cb_setF_card_RxThreshold_w_B;
#pragma warning disable 0169
		static Delegate GetSetF_card_RxThreshold_w_BHandler ()
		{
			if (cb_setF_card_RxThreshold_w_B == null)
				cb_setF_card_RxThreshold_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_card_RxThreshold_w_B);
			return cb_setF_card_RxThreshold_w_B;
		}

		/// <summary>
		/// Forwards the byte from Java into F_card_RxThreshold_w.
		/// </summary>
		static void n_SetF_card_RxThreshold_w_B (IntPtr jnienv, IntPtr native__this, sbyte f_card_RxThreshold_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_card_RxThreshold_w = f_card_RxThreshold_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_card_RxThreshold_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_card_RxThreshold_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_card_RxThreshold_w {
			// Getter for Java getF_card_RxThreshold_w, signed byte.
			[Register ("getF_card_RxThreshold_w", "()B", "GetGetF_card_RxThreshold_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_card_RxThreshold_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setF_card_RxThreshold_w", "(B)V", "GetSetF_card_RxThreshold_w_BHandler")]
			set {
				try {
					// One JNI slot for the byte argument.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_card_RxThreshold_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getF_card_antenna_gain_val.
		/// </summary>
		static Delegate cb_getF_card_antenna_gain_val;
#pragma warning disable 0169
		static Delegate GetGetF_card_antenna_gain_valHandler ()
		{
			// Lazily wraps n_GetF_card_antenna_gain_val.
			if (cb_getF_card_antenna_gain_val == null)
				cb_getF_card_antenna_gain_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_card_antenna_gain_val);
			return cb_getF_card_antenna_gain_val;
		}

		static sbyte n_GetF_card_antenna_gain_val (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the calling Java object.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_card_antenna_gain_val;
		}
#pragma warning restore 0169

		static Delegate cb_setF_card_antenna_gain_val_B;
#pragma warning disable 0169
		static Delegate GetSetF_card_antenna_gain_val_BHandler ()
		{
			if (cb_setF_card_antenna_gain_val_B == null)
				cb_setF_card_antenna_gain_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_card_antenna_gain_val_B);
			return cb_setF_card_antenna_gain_val_B;
		}

		/// <summary>
		/// Setter callback for F_card_antenna_gain_val.
		/// </summary>
		static void n_SetF_card_antenna_gain_val_B (IntPtr jnienv, IntPtr native__this, sbyte f_card_antenna_gain_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_card_antenna_gain_val = f_card_antenna_gain_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_card_antenna_gain_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_card_antenna_gain_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_card_antenna_gain_val {
			// Reads Java getF_card_antenna_gain_val. It is a separate method from the A_ and B_
			// antenna gain getters.
			[Register ("getF_card_antenna_gain_val", "()B", "GetGetF_card_antenna_gain_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_card_antenna_gain_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setF_card_antenna_gain_val.
			[Register ("setF_card_antenna_gain_val", "(B)V", "GetSetF_card_antenna_gain_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_card_antenna_gain_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getF_card_antenna_gain_w.
		/// </summary>
		static Delegate cb_getF_card_antenna_gain_w;
#pragma warning disable 0169
		static Delegate GetGetF_card_antenna_gain_wHandler ()
		{
			// Built once on demand.
			if (cb_getF_card_antenna_gain_w == null)
				cb_getF_card_antenna_gain_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_card_antenna_gain_w);
			return cb_getF_card_antenna_gain_w;
		}

		static sbyte n_GetF_card_antenna_gain_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup; native__this stays owned by Java.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_card_antenna_gain_w;
		}
#pragma warning restore 0169

		static Delegate cb_setF_card_antenna_gain_w_B;
#pragma warning disable 0169
		static Delegate GetSetF_card_antenna_gain_w_BHandler ()
		{
			if (cb_setF_card_antenna_gain_w_B == null)
				cb_setF_card_antenna_gain_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_card_antenna_gain_w_B);
			return cb_setF_card_antenna_gain_w_B;
		}

		/// <summary>
		/// Forwards the byte from setF_card_antenna_gain_w.
		/// </summary>
		static void n_SetF_card_antenna_gain_w_B (IntPtr jnienv, IntPtr native__this, sbyte f_card_antenna_gain_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_card_antenna_gain_w = f_card_antenna_gain_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_card_antenna_gain_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_card_antenna_gain_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_card_antenna_gain_w {
			// Getter for Java getF_card_antenna_gain_w.
			[Register ("getF_card_antenna_gain_w", "()B", "GetGetF_card_antenna_gain_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_card_antenna_gain_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setF_card_antenna_gain_w", "(B)V", "GetSetF_card_antenna_gain_w_BHandler")]
			set {
				try {
					// Single byte argument slot.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_card_antenna_gain_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getF_conduct_val.
		/// </summary>
		static Delegate cb_getF_conduct_val;
#pragma warning disable 0169
		static Delegate GetGetF_conduct_valHandler ()
		{
			// Lazy delegate creation for the F_conduct_val getter.
			if (cb_getF_conduct_val == null)
				cb_getF_conduct_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_conduct_val);
			return cb_getF_conduct_val;
		}

		static sbyte n_GetF_conduct_val (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup before the virtual read.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_conduct_val;
		}
#pragma warning restore 0169

		static Delegate cb_setF_conduct_val_B;
#pragma warning disable 0169
		static Delegate GetSetF_conduct_val_BHandler ()
		{
			if (cb_setF_conduct_val_B == null)
				cb_setF_conduct_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_conduct_val_B);
			return cb_setF_conduct_val_B;
		}

		/// <summary>
		/// Setter callback: the byte from Java is assigned to F_conduct_val.
		/// </summary>
		static void n_SetF_conduct_val_B (IntPtr jnienv, IntPtr native__this, sbyte f_conduct_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_conduct_val = f_conduct_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_conduct_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_conduct_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_conduct_val {
			// Reads Java getF_conduct_val, "()B".
			[Register ("getF_conduct_val", "()B", "GetGetF_conduct_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_conduct_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setF_conduct_val, "(B)V".
			[Register ("setF_conduct_val", "(B)V", "GetSetF_conduct_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_conduct_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getF_conduct_w.
		/// </summary>
		static Delegate cb_getF_conduct_w;
#pragma warning disable 0169
		static Delegate GetGetF_conduct_wHandler ()
		{
			// Created on first request and reused after that.
			if (cb_getF_conduct_w == null)
				cb_getF_conduct_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_conduct_w);
			return cb_getF_conduct_w;
		}

		static sbyte n_GetF_conduct_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed peer.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_conduct_w;
		}
#pragma warning restore 0169

		static Delegate cb_setF_conduct_w_B;
#pragma warning disable 0169
		static Delegate GetSetF_conduct_w_BHandler ()
		{
			if (cb_setF_conduct_w_B == null)
				cb_setF_conduct_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_conduct_w_B);
			return cb_setF_conduct_w_B;
		}

		/// <summary>
		/// Forwards the byte from setF_conduct_w.
		/// </summary>
		static void n_SetF_conduct_w_B (IntPtr jnienv, IntPtr native__this, sbyte f_conduct_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_conduct_w = f_conduct_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_conduct_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_conduct_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_conduct_w {
			// Getter for Java getF_conduct_w.
			[Register ("getF_conduct_w", "()B", "GetGetF_conduct_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_conduct_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setF_conduct_w", "(B)V", "GetSetF_conduct_w_BHandler")]
			set {
				try {
					// One argument slot for the byte.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_conduct_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getF_modulate_val.
		/// </summary>
		static Delegate cb_getF_modulate_val;
#pragma warning disable 0169
		static Delegate GetGetF_modulate_valHandler ()
		{
			// Lazily builds the sbyte-returning delegate.
			if (cb_getF_modulate_val == null)
				cb_getF_modulate_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_modulate_val);
			return cb_getF_modulate_val;
		}

		static sbyte n_GetF_modulate_val (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for native__this.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_modulate_val;
		}
#pragma warning restore 0169

		static Delegate cb_setF_modulate_val_B;
#pragma warning disable 0169
		static Delegate GetSetF_modulate_val_BHandler ()
		{
			if (cb_setF_modulate_val_B == null)
				cb_setF_modulate_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_modulate_val_B);
			return cb_setF_modulate_val_B;
		}

		/// <summary>
		/// Setter callback for F_modulate_val; the byte is not range-checked on this path.
		/// </summary>
		static void n_SetF_modulate_val_B (IntPtr jnienv, IntPtr native__this, sbyte f_modulate_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_modulate_val = f_modulate_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_modulate_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_modulate_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_modulate_val {
			// Reads Java getF_modulate_val.
			[Register ("getF_modulate_val", "()B", "GetGetF_modulate_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_modulate_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setF_modulate_val.
			[Register ("setF_modulate_val", "(B)V", "GetSetF_modulate_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_modulate_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getF_modulate_w.
		/// </summary>
		static Delegate cb_getF_modulate_w;
#pragma warning disable 0169
		static Delegate GetGetF_modulate_wHandler ()
		{
			// On-demand delegate creation.
			if (cb_getF_modulate_w == null)
				cb_getF_modulate_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetF_modulate_w);
			return cb_getF_modulate_w;
		}

		static sbyte n_GetF_modulate_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.F_modulate_w;
		}
#pragma warning restore 0169

		static Delegate cb_setF_modulate_w_B;
#pragma warning disable 0169
		static Delegate GetSetF_modulate_w_BHandler ()
		{
			if (cb_setF_modulate_w_B == null)
				cb_setF_modulate_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetF_modulate_w_B);
			return cb_setF_modulate_w_B;
		}

		/// <summary>
		/// Forwards the byte from setF_modulate_w into the property.
		/// </summary>
		static void n_SetF_modulate_w_B (IntPtr jnienv, IntPtr native__this, sbyte f_modulate_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.F_modulate_w = f_modulate_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getF_modulate_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setF_modulate_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte F_modulate_w {
			// Getter for Java getF_modulate_w.
			[Register ("getF_modulate_w", "()B", "GetGetF_modulate_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getF_modulate_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setF_modulate_w", "(B)V", "GetSetF_modulate_w_BHandler")]
			set {
				try {
					// Packs the single byte for the call.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setF_modulate_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// M_ group: callback delegate cache for getM_conduct_val.
		/// </summary>
		static Delegate cb_getM_conduct_val;
#pragma warning disable 0169
		static Delegate GetGetM_conduct_valHandler ()
		{
			// Lazily creates the delegate for the M_conduct_val getter.
			if (cb_getM_conduct_val == null)
				cb_getM_conduct_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetM_conduct_val);
			return cb_getM_conduct_val;
		}

		static sbyte n_GetM_conduct_val (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup with borrowed ownership.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.M_conduct_val;
		}
#pragma warning restore 0169

		static Delegate cb_setM_conduct_val_B;
#pragma warning disable 0169
		static Delegate GetSetM_conduct_val_BHandler ()
		{
			if (cb_setM_conduct_val_B == null)
				cb_setM_conduct_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetM_conduct_val_B);
			return cb_setM_conduct_val_B;
		}

		/// <summary>
		/// Setter callback assigning the byte Java passed to M_conduct_val.
		/// </summary>
		static void n_SetM_conduct_val_B (IntPtr jnienv, IntPtr native__this, sbyte m_conduct_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.M_conduct_val = m_conduct_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getM_conduct_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setM_conduct_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte M_conduct_val {
			// Reads Java getM_conduct_val, "()B".
			[Register ("getM_conduct_val", "()B", "GetGetM_conduct_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getM_conduct_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setM_conduct_val, "(B)V".
			[Register ("setM_conduct_val", "(B)V", "GetSetM_conduct_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setM_conduct_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getM_conduct_w.
		/// </summary>
		static Delegate cb_getM_conduct_w;
#pragma warning disable 0169
		static Delegate GetGetM_conduct_wHandler ()
		{
			// Built on first use.
			if (cb_getM_conduct_w == null)
				cb_getM_conduct_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetM_conduct_w);
			return cb_getM_conduct_w;
		}

		static sbyte n_GetM_conduct_w (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without releasing native__this.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.M_conduct_w;
		}
#pragma warning restore 0169

		static Delegate cb_setM_conduct_w_B;
#pragma warning disable 0169
		static Delegate GetSetM_conduct_w_BHandler ()
		{
			if (cb_setM_conduct_w_B == null)
				cb_setM_conduct_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetM_conduct_w_B);
			return cb_setM_conduct_w_B;
		}

		/// <summary>
		/// Forwards the byte from setM_conduct_w.
		/// </summary>
		static void n_SetM_conduct_w_B (IntPtr jnienv, IntPtr native__this, sbyte m_conduct_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.M_conduct_w = m_conduct_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getM_conduct_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setM_conduct_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte M_conduct_w {
			// Getter for Java getM_conduct_w.
			[Register ("getM_conduct_w", "()B", "GetGetM_conduct_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getM_conduct_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setM_conduct_w", "(B)V", "GetSetM_conduct_w_BHandler")]
			set {
				try {
					// Single argument slot for the byte.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setM_conduct_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getPicc_cmd_exchange_set_val.
		/// </summary>
		static Delegate cb_getPicc_cmd_exchange_set_val;
#pragma warning disable 0169
		static Delegate GetGetPicc_cmd_exchange_set_valHandler ()
		{
			// Lazily wraps n_GetPicc_cmd_exchange_set_val.
			if (cb_getPicc_cmd_exchange_set_val == null)
				cb_getPicc_cmd_exchange_set_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetPicc_cmd_exchange_set_val);
			return cb_getPicc_cmd_exchange_set_val;
		}

		static sbyte n_GetPicc_cmd_exchange_set_val (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Picc_cmd_exchange_set_val;
		}
#pragma warning restore 0169

		static Delegate cb_setPicc_cmd_exchange_set_val_B;
#pragma warning disable 0169
		static Delegate GetSetPicc_cmd_exchange_set_val_BHandler ()
		{
			if (cb_setPicc_cmd_exchange_set_val_B == null)
				cb_setPicc_cmd_exchange_set_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetPicc_cmd_exchange_set_val_B);
			return cb_setPicc_cmd_exchange_set_val_B;
		}

		/// <summary>
		/// Setter callback for Picc_cmd_exchange_set_val.
		/// </summary>
		static void n_SetPicc_cmd_exchange_set_val_B (IntPtr jnienv, IntPtr native__this, sbyte picc_cmd_exchange_set_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Picc_cmd_exchange_set_val = picc_cmd_exchange_set_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getPicc_cmd_exchange_set_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setPicc_cmd_exchange_set_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Picc_cmd_exchange_set_val {
			// Reads Java getPicc_cmd_exchange_set_val, signed byte.
			[Register ("getPicc_cmd_exchange_set_val", "()B", "GetGetPicc_cmd_exchange_set_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getPicc_cmd_exchange_set_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setPicc_cmd_exchange_set_val.
			[Register ("setPicc_cmd_exchange_set_val", "(B)V", "GetSetPicc_cmd_exchange_set_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPicc_cmd_exchange_set_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getPicc_cmd_exchange_set_w.
		/// </summary>
		static Delegate cb_getPicc_cmd_exchange_set_w;
#pragma warning disable 0169
		static Delegate GetGetPicc_cmd_exchange_set_wHandler ()
		{
			// On-demand creation of the getter delegate.
			if (cb_getPicc_cmd_exchange_set_w == null)
				cb_getPicc_cmd_exchange_set_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetPicc_cmd_exchange_set_w);
			return cb_getPicc_cmd_exchange_set_w;
		}

		static sbyte n_GetPicc_cmd_exchange_set_w (IntPtr jnienv, IntPtr native__this)
		{
			// Maps native__this to its managed peer.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Picc_cmd_exchange_set_w;
		}
#pragma warning restore 0169

		static Delegate cb_setPicc_cmd_exchange_set_w_B;
#pragma warning disable 0169
		static Delegate GetSetPicc_cmd_exchange_set_w_BHandler ()
		{
			if (cb_setPicc_cmd_exchange_set_w_B == null)
				cb_setPicc_cmd_exchange_set_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetPicc_cmd_exchange_set_w_B);
			return cb_setPicc_cmd_exchange_set_w_B;
		}

		/// <summary>
		/// Forwards the byte from setPicc_cmd_exchange_set_w.
		/// </summary>
		static void n_SetPicc_cmd_exchange_set_w_B (IntPtr jnienv, IntPtr native__this, sbyte picc_cmd_exchange_set_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Picc_cmd_exchange_set_w = picc_cmd_exchange_set_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getPicc_cmd_exchange_set_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setPicc_cmd_exchange_set_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Picc_cmd_exchange_set_w {
			// Getter for Java getPicc_cmd_exchange_set_w.
			[Register ("getPicc_cmd_exchange_set_w", "()B", "GetGetPicc_cmd_exchange_set_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getPicc_cmd_exchange_set_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setPicc_cmd_exchange_set_w", "(B)V", "GetSetPicc_cmd_exchange_set_w_BHandler")]
			set {
				try {
					// One JNI argument slot.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPicc_cmd_exchange_set_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getProtocol_layer_fwt_set_val, the second int-valued
		/// property.
		/// </summary>
		static Delegate cb_getProtocol_layer_fwt_set_val;
#pragma warning disable 0169
		static Delegate GetGetProtocol_layer_fwt_set_valHandler ()
		{
			// Uses Func returning int to match "()I"; its _w partner below returns sbyte.
			if (cb_getProtocol_layer_fwt_set_val == null)
				cb_getProtocol_layer_fwt_set_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetProtocol_layer_fwt_set_val);
			return cb_getProtocol_layer_fwt_set_val;
		}

		static int n_GetProtocol_layer_fwt_set_val (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed peer.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the 32-bit value to Java unchanged.
			return __this.Protocol_layer_fwt_set_val;
		}
#pragma warning restore 0169

		static Delegate cb_setProtocol_layer_fwt_set_val_I;
#pragma warning disable 0169
		static Delegate GetSetProtocol_layer_fwt_set_val_IHandler ()
		{
			if (cb_setProtocol_layer_fwt_set_val_I == null)
				cb_setProtocol_layer_fwt_set_val_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetProtocol_layer_fwt_set_val_I);
			return cb_setProtocol_layer_fwt_set_val_I;
		}

		/// <summary>
		/// The Java int arrives as a C# int; for example, 100000 stays 100000, since both types are
		/// signed 32-bit.
		/// </summary>
		static void n_SetProtocol_layer_fwt_set_val_I (IntPtr jnienv, IntPtr native__this, int protocol_layer_fwt_set_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Protocol_layer_fwt_set_val = protocol_layer_fwt_set_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getProtocol_layer_fwt_set_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setProtocol_layer_fwt_set_val' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Protocol_layer_fwt_set_val {
			// Maps to Java getProtocol_layer_fwt_set_val with descriptor "()I".
			[Register ("getProtocol_layer_fwt_set_val", "()I", "GetGetProtocol_layer_fwt_set_valHandler")]
			get {
				try {
					// The Int32 invoker matches the int result; the key string carries the same
					// "()I" descriptor.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getProtocol_layer_fwt_set_val.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Maps to Java setProtocol_layer_fwt_set_val, "(I)V".
			[Register ("setProtocol_layer_fwt_set_val", "(I)V", "GetSetProtocol_layer_fwt_set_val_IHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Wraps the int using the 32-bit JniArgumentValue overload.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setProtocol_layer_fwt_set_val.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getProtocol_layer_fwt_set_w, a byte unlike its int partner.
		/// </summary>
		static Delegate cb_getProtocol_layer_fwt_set_w;
#pragma warning disable 0169
		static Delegate GetGetProtocol_layer_fwt_set_wHandler ()
		{
			// sbyte-returning delegate, matching "()B".
			if (cb_getProtocol_layer_fwt_set_w == null)
				cb_getProtocol_layer_fwt_set_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetProtocol_layer_fwt_set_w);
			return cb_getProtocol_layer_fwt_set_w;
		}

		static sbyte n_GetProtocol_layer_fwt_set_w (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup with borrowed ownership.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Protocol_layer_fwt_set_w;
		}
#pragma warning restore 0169

		static Delegate cb_setProtocol_layer_fwt_set_w_B;
#pragma warning disable 0169
		static Delegate GetSetProtocol_layer_fwt_set_w_BHandler ()
		{
			if (cb_setProtocol_layer_fwt_set_w_B == null)
				cb_setProtocol_layer_fwt_set_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetProtocol_layer_fwt_set_w_B);
			return cb_setProtocol_layer_fwt_set_w_B;
		}

		/// <summary>
		/// Setter callback forwarding one byte.
		/// </summary>
		static void n_SetProtocol_layer_fwt_set_w_B (IntPtr jnienv, IntPtr native__this, sbyte protocol_layer_fwt_set_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Protocol_layer_fwt_set_w = protocol_layer_fwt_set_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getProtocol_layer_fwt_set_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setProtocol_layer_fwt_set_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Protocol_layer_fwt_set_w {
			// Reads Java getProtocol_layer_fwt_set_w, range -128 to 127.
			[Register ("getProtocol_layer_fwt_set_w", "()B", "GetGetProtocol_layer_fwt_set_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getProtocol_layer_fwt_set_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setProtocol_layer_fwt_set_w", "(B)V", "GetSetProtocol_layer_fwt_set_w_BHandler")]
			set {
				try {
					// Single byte argument slot.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setProtocol_layer_fwt_set_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getUser_control_key_val.
		/// </summary>
		static Delegate cb_getUser_control_key_val;
#pragma warning disable 0169
		static Delegate GetGetUser_control_key_valHandler ()
		{
			// Lazily creates the getter delegate.
			if (cb_getUser_control_key_val == null)
				cb_getUser_control_key_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetUser_control_key_val);
			return cb_getUser_control_key_val;
		}

		static sbyte n_GetUser_control_key_val (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java receiver.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.User_control_key_val;
		}
#pragma warning restore 0169

		static Delegate cb_setUser_control_key_val_B;
#pragma warning disable 0169
		static Delegate GetSetUser_control_key_val_BHandler ()
		{
			if (cb_setUser_control_key_val_B == null)
				cb_setUser_control_key_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetUser_control_key_val_B);
			return cb_setUser_control_key_val_B;
		}

		/// <summary>
		/// Assigns the byte Java passed to User_control_key_val.
		/// </summary>
		static void n_SetUser_control_key_val_B (IntPtr jnienv, IntPtr native__this, sbyte user_control_key_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.User_control_key_val = user_control_key_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getUser_control_key_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setUser_control_key_val' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte User_control_key_val {
			// Reads Java getUser_control_key_val, "()B". Its partner below is named
			// User_control_w, not User_control_key_w.
			[Register ("getUser_control_key_val", "()B", "GetGetUser_control_key_valHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getUser_control_key_val.()B", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes Java setUser_control_key_val.
			[Register ("setUser_control_key_val", "(B)V", "GetSetUser_control_key_val_BHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUser_control_key_val.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getUser_control_w.
		/// </summary>
		static Delegate cb_getUser_control_w;
#pragma warning disable 0169
		static Delegate GetGetUser_control_wHandler ()
		{
			// Built on demand and kept.
			if (cb_getUser_control_w == null)
				cb_getUser_control_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetUser_control_w);
			return cb_getUser_control_w;
		}

		static sbyte n_GetUser_control_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed peer lookup.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.User_control_w;
		}
#pragma warning restore 0169

		static Delegate cb_setUser_control_w_B;
#pragma warning disable 0169
		static Delegate GetSetUser_control_w_BHandler ()
		{
			if (cb_setUser_control_w_B == null)
				cb_setUser_control_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetUser_control_w_B);
			return cb_setUser_control_w_B;
		}

		/// <summary>
		/// Forwards the byte from setUser_control_w.
		/// </summary>
		static void n_SetUser_control_w_B (IntPtr jnienv, IntPtr native__this, sbyte user_control_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.User_control_w = user_control_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getUser_control_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setUser_control_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte User_control_w {
			// Getter for Java getUser_control_w.
			[Register ("getUser_control_w", "()B", "GetGetUser_control_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getUser_control_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUser_control_w", "(B)V", "GetSetUser_control_w_BHandler")]
			set {
				try {
					// One argument slot.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUser_control_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getWait_retry_limit_val, the third int-valued property.
		/// </summary>
		static Delegate cb_getWait_retry_limit_val;
#pragma warning disable 0169
		static Delegate GetGetWait_retry_limit_valHandler ()
		{
			// Func returning int, matching "()I".
			if (cb_getWait_retry_limit_val == null)
				cb_getWait_retry_limit_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWait_retry_limit_val);
			return cb_getWait_retry_limit_val;
		}

		static int n_GetWait_retry_limit_val (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup without taking the reference.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Wait_retry_limit_val;
		}
#pragma warning restore 0169

		static Delegate cb_setWait_retry_limit_val_I;
#pragma warning disable 0169
		static Delegate GetSetWait_retry_limit_val_IHandler ()
		{
			if (cb_setWait_retry_limit_val_I == null)
				cb_setWait_retry_limit_val_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWait_retry_limit_val_I);
			return cb_setWait_retry_limit_val_I;
		}

		/// <summary>
		/// Receives a 32-bit int from Java and assigns it unchanged.
		/// </summary>
		static void n_SetWait_retry_limit_val_I (IntPtr jnienv, IntPtr native__this, int wait_retry_limit_val)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Wait_retry_limit_val = wait_retry_limit_val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getWait_retry_limit_val' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setWait_retry_limit_val' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Wait_retry_limit_val {
			// Maps to Java getWait_retry_limit_val, "()I".
			[Register ("getWait_retry_limit_val", "()I", "GetGetWait_retry_limit_valHandler")]
			get {
				try {
					// Int32 invoker to match the int result type.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getWait_retry_limit_val.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Maps to Java setWait_retry_limit_val, "(I)V".
			[Register ("setWait_retry_limit_val", "(I)V", "GetSetWait_retry_limit_val_IHandler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Passes all 32 bits of the int.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setWait_retry_limit_val.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getWait_retry_limit_w, a byte.
		/// </summary>
		static Delegate cb_getWait_retry_limit_w;
#pragma warning disable 0169
		static Delegate GetGetWait_retry_limit_wHandler ()
		{
			// sbyte-returning delegate for "()B".
			if (cb_getWait_retry_limit_w == null)
				cb_getWait_retry_limit_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetWait_retry_limit_w);
			return cb_getWait_retry_limit_w;
		}

		static sbyte n_GetWait_retry_limit_w (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed lookup of the managed peer.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Wait_retry_limit_w;
		}
#pragma warning restore 0169

		static Delegate cb_setWait_retry_limit_w_B;
#pragma warning disable 0169
		static Delegate GetSetWait_retry_limit_w_BHandler ()
		{
			if (cb_setWait_retry_limit_w_B == null)
				cb_setWait_retry_limit_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetWait_retry_limit_w_B);
			return cb_setWait_retry_limit_w_B;
		}

		/// <summary>
		/// Forwards the byte from setWait_retry_limit_w.
		/// </summary>
		static void n_SetWait_retry_limit_w_B (IntPtr jnienv, IntPtr native__this, sbyte wait_retry_limit_w)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Wait_retry_limit_w = wait_retry_limit_w;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getWait_retry_limit_w' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setWait_retry_limit_w' and count(parameter)=1 and parameter[1][@type='byte']]"
		public virtual unsafe sbyte Wait_retry_limit_w {
			// Getter for Java getWait_retry_limit_w.
			[Register ("getWait_retry_limit_w", "()B", "GetGetWait_retry_limit_wHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getWait_retry_limit_w.()B", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setWait_retry_limit_w", "(B)V", "GetSetWait_retry_limit_w_BHandler")]
			set {
				try {
					// Single byte argument slot.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setWait_retry_limit_w.(B)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getReserved. It is paired with a plain method rather than a
		/// property, so it is registered on GetReserved itself.
		/// </summary>
		static Delegate cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			// Builds a delegate returning IntPtr, because the byte[] goes back to Java as an array
			// reference.
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReserved);
			return cb_getReserved;
		}

		static IntPtr n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer whose GetReserved result is wanted.
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed array from GetReserved into a new Java byte[] and returns its
			// reference. Later changes Java makes to that array do not reach the managed copy.
			return JNIEnv.NewArray (__this.GetReserved ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='getReserved' and count(parameter)=0]"
		[Register ("getReserved", "()[B", "GetGetReservedHandler")]
		public virtual unsafe byte[] GetReserved ()
		{
			// getReserved, "()[B", returns an array reference and not a value.
			try {
				// InvokeVirtualObjectMethod yields the local reference to the Java array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getReserved.()[B", this, null);
				// GetArray copies the Java byte[] into a new managed byte[] and, through
				// TransferLocalRef, frees the local reference. The bits stay the same but are read
				// as unsigned, so a Java element of -1 appears as 255, unlike the sbyte
				// properties.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for setReserved; arrayB names the byte[] parameter.
		/// </summary>
		static Delegate cb_setReserved_arrayB;
#pragma warning disable 0169
		static Delegate GetSetReserved_arrayBHandler ()
		{
			// Action over three IntPtr values: env, receiver and the array reference.
			if (cb_setReserved_arrayB == null)
				cb_setReserved_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReserved_arrayB);
			return cb_setReserved_arrayB;
		}

		/// <summary>
		/// Java passes the array to set as native_reserved.
		/// </summary>
		static void n_SetReserved_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_reserved)
		{
			global::Com.Jalrera.Dal.Entity.PiccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed byte[] and leaves the argument reference with
			// its Java owner.
			byte[] reserved = (byte[]) JNIEnv.GetArray (native_reserved, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the virtual SetReserved, so a managed override receives the copied array.
			__this.SetReserved (reserved);
			// Writes the managed array back into the Java array, so element changes made by the
			// override reach the Java caller. With a null array there is nothing to copy.
			if (reserved != null)
				JNIEnv.CopyArray (reserved, native_reserved);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PiccPara']/method[@name='setReserved' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setReserved", "([B)V", "GetSetReserved_arrayBHandler")]
		public virtual unsafe void SetReserved (byte[] reserved)
		{
			// Copies the caller's array into a new Java byte[], so Java works on a copy and not on
			// managed memory.
			var native_reserved = JNIEnv.NewArray (reserved);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_reserved);
				// Calls setReserved, "([B)V", with the array reference.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setReserved.([B)V", this, __args);
			} finally {
				// Only when an array was passed is there a Java copy to sync back and release.
				if (reserved != null) {
					// Copies the Java array back into the caller's array. If setReserved changes
					// elements in place, for example setting index 0 to 5, then reserved[0] reads
					// 5 afterwards.
					JNIEnv.CopyArray (native_reserved, reserved);
					// Releases the local reference; if Java stored the array, it keeps its own
					// reference.
					JNIEnv.DeleteLocalRef (native_reserved);
				}
			}
		}

		/// <summary>
		/// Binds this type to the Java class name, and every Java call in the class goes through
		/// it. As a static readonly initializer it is set before its first use, and that includes
		/// the constructors and class_ref.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/entity/PiccPara", typeof (PiccPara));
	}
}
