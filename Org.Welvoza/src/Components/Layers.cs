/*
 * Layers is a managed wrapper around the Java class org/welvoza/components/Layers, which holds a
 * list of Layer objects and a LayerVector. Each public member builds a JNI argument array and asks
 * the shared _members table to call the Java method named by a "name.signature" key. Calls also
 * run the other way. For every overridable method, a lazily created static delegate and an n_
 * callback let Java reach the managed member, so a managed subclass override runs even when Java
 * is the caller. A wrapper must be bound to a Java object before any member is used, either by a
 * constructor or by the runtime wrapping an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Components {


	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']"
	[global::Android.Runtime.Register ("org/welvoza/components/Layers", DoNotGenerateAcw=true)]
	public class Layers : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for the Java-to-managed getAll callback. It stays null until
		/// GetGetAllHandler is first asked for it.
		/// </summary>
		static Delegate cb_getAll;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the All getter names this method as its connector. It builds
		/// the delegate once, on first request, and every later request returns the same cached
		/// instance.
		/// </summary>
		static Delegate GetGetAllHandler ()
		{
			if (cb_getAll == null)
				cb_getAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAll);
			return cb_getAll;
		}

		/// <summary>
		/// Entry point when Java calls getAll on this object. DoNotTransfer is used because the
		/// incoming reference belongs to the JNI caller. The result is handed back as a new local
		/// reference, which Java then owns.
		/// </summary>
		static IntPtr n_GetAll (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the existing managed peer for the Java object, so a subclass's override of All
			// is the code that runs.
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null All becomes a null Java reference.
			return JNIEnv.ToLocalJniHandle (__this.All);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAll callback. It is filled on first use by the handler method
		/// below.
		/// </summary>
		static Delegate cb_setAll_Lorg_welvoza_layers_LayerVector_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setAll delegate on first request. Later requests return the cached one.
		/// </summary>
		static Delegate GetSetAll_Lorg_welvoza_layers_LayerVector_Handler ()
		{
			if (cb_setAll_Lorg_welvoza_layers_LayerVector_ == null)
				cb_setAll_Lorg_welvoza_layers_LayerVector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAll_Lorg_welvoza_layers_LayerVector_);
			return cb_setAll_Lorg_welvoza_layers_LayerVector_;
		}

		/// <summary>
		/// Called from Java's setAll. Both incoming references stay owned by the JNI caller, so
		/// neither wrapper takes ownership.
		/// </summary>
		static void n_SetAll_Lorg_welvoza_layers_LayerVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layers)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java argument gives a null LayerVector here, which is then assigned
			// unchanged.
			global::Org.Welvoza.Layers.LayerVector layers = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.LayerVector> (native_layers, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so an override in a managed subclass receives the
			// value.
			__this.All = layers;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/field[@name='swigCMemOwn']"
		[Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			// Reads the Java instance field on every access. No managed copy is kept, so changes
			// made on the Java side are seen at once.
			get {
				// The ".Z" suffix is the JNI type code for boolean. It must match the field's
				// declared type for the lookup to succeed.
				return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
			}
			set {
				// Writes straight into the Java field, again keyed by name plus the boolean type
				// code.
				_members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
			}
		}
		
		/// <summary>
		/// Hides the base member so that code using this type gets this Java class's JNI handle,
		/// resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base runtime uses this table to resolve this class's fields and methods, so it has
		/// to return this type's own _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks this class as the boundary the runtime compares
		/// against. It uses that comparison to choose between a virtual and a non-virtual Java
		/// call, which keeps a subclass's base call from looping back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// If a managed subclass's type differs from this value, calls made through _members are
		/// dispatched non-virtually to this class's Java implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by all instances. It binds the Java class name to this managed type and caches
		/// the method and field IDs looked up by the "name.signature" keys used throughout.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/welvoza/components/Layers", typeof (Layers));

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer argument
		/// decides whether this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected Layers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/constructor[@name='Layers' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		public unsafe Layers (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is non-zero here only when the peer was
			// already bound before this body ran. In that case a second Java object must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots in JNI order: cPtr as long ("J") and cMemoryOwn as boolean ("Z"). They
			// match the "(JZ)V" constructor signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// Passing GetType() means a managed subclass gets an instance of its own Java type
			// rather than the base Layers class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			// The handle is set before FinishCreateInstance runs the Java constructor, so any
			// callback from that constructor already finds this instance. TransferLocalRef gives
			// the returned local reference to this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Neither accessor caches anything. Every get and set crosses into Java, so two reads can
		/// return different wrappers if the Java side changed in between.
		/// </summary>
		public virtual unsafe global::Org.Welvoza.Layers.LayerVector All {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='getAll' and count(parameter)=0]"
			[Register ("getAll", "()Lorg/welvoza/layers/LayerVector;", "GetGetAllHandler")]
			get {
				const string __id = "getAll.()Lorg/welvoza/layers/LayerVector;";
				// The local reference returned by the call is passed to the wrapper with
				// TransferLocalRef, so the wrapper owns it and releases it. A null Java result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.LayerVector> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='setAll' and count(parameter)=1 and parameter[1][@type='org.welvoza.layers.LayerVector']]"
			[Register ("setAll", "(Lorg/welvoza/layers/LayerVector;)V", "GetSetAll_Lorg_welvoza_layers_LayerVector_Handler")]
			set {
				const string __id = "setAll.(Lorg/welvoza/layers/LayerVector;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as IntPtr.Zero, which Java receives as null. The cast to
				// Java.Lang.Object is there only to read the Handle.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the add callback. It is built on first request by the handler below.
		/// </summary>
		static Delegate cb_add_Lorg_welvoza_layers_Layer_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the add delegate once, then returns the cached instance.
		/// </summary>
		static Delegate GetAdd_Lorg_welvoza_layers_Layer_Handler ()
		{
			if (cb_add_Lorg_welvoza_layers_Layer_ == null)
				cb_add_Lorg_welvoza_layers_Layer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lorg_welvoza_layers_Layer_);
			return cb_add_Lorg_welvoza_layers_Layer_;
		}

		/// <summary>
		/// Java-side add lands here and is routed through the virtual Add, so a managed override
		/// receives the Layer.
		/// </summary>
		static void n_Add_Lorg_welvoza_layers_Layer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layer)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Layers.Layer layer = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.Layer> (native_layer, JniHandleOwnership.DoNotTransfer);
			__this.Add (layer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='add' and count(parameter)=1 and parameter[1][@type='org.welvoza.layers.Layer']]"
		[Register ("add", "(Lorg/welvoza/layers/Layer;)V", "GetAdd_Lorg_welvoza_layers_Layer_Handler")]
		public virtual unsafe void Add (global::Org.Welvoza.Layers.Layer layer)
		{
			// The key combines the method name with its JNI signature. One Layer argument and a
			// void return must match the Java declaration exactly.
			const string __id = "add.(Lorg/welvoza/layers/Layer;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null is passed through as a Java null. Whether add accepts it is decided by the Java
			// method.
			__args [0] = new JniArgumentValue (layer == null ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the addAll callback.
		/// </summary>
		static Delegate cb_addAll_Lorg_welvoza_layers_LayerVector_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the addAll delegate once, then returns the cached instance.
		/// </summary>
		static Delegate GetAddAll_Lorg_welvoza_layers_LayerVector_Handler ()
		{
			if (cb_addAll_Lorg_welvoza_layers_LayerVector_ == null)
				cb_addAll_Lorg_welvoza_layers_LayerVector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAll_Lorg_welvoza_layers_LayerVector_);
			return cb_addAll_Lorg_welvoza_layers_LayerVector_;
		}

		/// <summary>
		/// Java-side addAll routed to the virtual AddAll. The LayerVector reference stays owned by
		/// the caller.
		/// </summary>
		static void n_AddAll_Lorg_welvoza_layers_LayerVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layers)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Layers.LayerVector layers = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.LayerVector> (native_layers, JniHandleOwnership.DoNotTransfer);
			__this.AddAll (layers);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='org.welvoza.layers.LayerVector']]"
		[Register ("addAll", "(Lorg/welvoza/layers/LayerVector;)V", "GetAddAll_Lorg_welvoza_layers_LayerVector_Handler")]
		public virtual unsafe void AddAll (global::Org.Welvoza.Layers.LayerVector layers)
		{
			// Key for addAll taking a LayerVector and returning void.
			const string __id = "addAll.(Lorg/welvoza/layers/LayerVector;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The whole vector is passed as one Java reference. Its elements are not copied or
			// walked on the managed side.
			__args [0] = new JniArgumentValue (layers == null ? IntPtr.Zero : ((global::Java.Lang.Object) layers).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the clear callback.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// Builds the clear delegate once, then returns the cached instance.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Java-side clear routed to the virtual Clear. It takes no arguments beyond the target
		/// object.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// No arguments, so null is passed in place of an argument array.
			const string __id = "clear.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the count callback.
		/// </summary>
		static Delegate cb_count;
#pragma warning disable 0169
		/// <summary>
		/// Builds the count delegate once. Its Func type returns int to match the Java "I" return.
		/// </summary>
		static Delegate GetCountHandler ()
		{
			if (cb_count == null)
				cb_count = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Count);
			return cb_count;
		}

		/// <summary>
		/// The int result from the managed Count goes back to Java as is.
		/// </summary>
		static int n_Count (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Count ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='count' and count(parameter)=0]"
		[Register ("count", "()I", "GetCountHandler")]
		public virtual unsafe int Count ()
		{
			// The count comes from the Java object on every call. The managed side keeps no
			// running total.
			const string __id = "count.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the delete callback.
		/// </summary>
		static Delegate cb_delete;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delete delegate once, then returns the cached instance.
		/// </summary>
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Java-side delete routed to the virtual Delete.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			// Only forwards to the Java delete method. The managed wrapper and its JNI handle are
			// left as they are.
			const string __id = "delete.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the get(int) callback.
		/// </summary>
		static Delegate cb_get_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the get delegate once. The Func signature carries the int index between the two
		/// handles.
		/// </summary>
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// The index arrives as a plain int and is passed unchanged to Get. The result goes back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (index));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lorg/welvoza/layers/Layer;", "GetGet_IHandler")]
		public virtual unsafe global::Org.Welvoza.Layers.Layer Get (int index)
		{
			// Key for get taking an int ("I") and returning a Layer.
			const string __id = "get.(I)Lorg/welvoza/layers/Layer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The index is passed unchecked. What happens when it is negative or out of range is
			// decided by the Java method.
			__args [0] = new JniArgumentValue (index);
			// The returned local reference is owned by the wrapper through TransferLocalRef. A
			// null result gives null.
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.Layer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.components.Layers']]"
		[Register ("getCPtr", "(Lorg/welvoza/components/Layers;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Components.Layers obj)
		{
			// Static and non-virtual, so it has no connector delegate and is called through
			// StaticMethods with no target instance.
			const string __id = "getCPtr.(Lorg/welvoza/components/Layers;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Casting to object before comparing with null avoids any overloaded equality
			// operator. A null obj is sent to Java as null.
			__args [0] = new JniArgumentValue (((object) obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			return _members.StaticMethods.InvokeInt64Method (__id, __args);
		}

		/// <summary>
		/// Cached delegate for the insert callback.
		/// </summary>
		static Delegate cb_insert_ILorg_welvoza_layers_Layer_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the insert delegate once. It takes an int index followed by a Layer handle.
		/// </summary>
		static Delegate GetInsert_ILorg_welvoza_layers_Layer_Handler ()
		{
			if (cb_insert_ILorg_welvoza_layers_Layer_ == null)
				cb_insert_ILorg_welvoza_layers_Layer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_Insert_ILorg_welvoza_layers_Layer_);
			return cb_insert_ILorg_welvoza_layers_Layer_;
		}

		/// <summary>
		/// Java-side insert routed to the virtual Insert, with the index passed through and the
		/// Layer reference borrowed.
		/// </summary>
		static void n_Insert_ILorg_welvoza_layers_Layer_ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_layer)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Layers.Layer layer = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.Layer> (native_layer, JniHandleOwnership.DoNotTransfer);
			__this.Insert (index, layer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='insert' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.welvoza.layers.Layer']]"
		[Register ("insert", "(ILorg/welvoza/layers/Layer;)V", "GetInsert_ILorg_welvoza_layers_Layer_Handler")]
		public virtual unsafe void Insert (int index, global::Org.Welvoza.Layers.Layer layer)
		{
			// Argument order in the key is int first, then Layer, and the slots below must follow
			// that order.
			const string __id = "insert.(ILorg/welvoza/layers/Layer;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (index);
			// Slot 1 holds the Layer handle, or IntPtr.Zero for null.
			__args [1] = new JniArgumentValue (layer == null ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the remove callback.
		/// </summary>
		static Delegate cb_remove_Lorg_welvoza_layers_Layer_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the remove delegate once. Its Func type returns bool to match the Java "Z"
		/// return.
		/// </summary>
		static Delegate GetRemove_Lorg_welvoza_layers_Layer_Handler ()
		{
			if (cb_remove_Lorg_welvoza_layers_Layer_ == null)
				cb_remove_Lorg_welvoza_layers_Layer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Remove_Lorg_welvoza_layers_Layer_);
			return cb_remove_Lorg_welvoza_layers_Layer_;
		}

		/// <summary>
		/// The managed Remove's boolean result is passed straight back to the Java caller.
		/// </summary>
		static bool n_Remove_Lorg_welvoza_layers_Layer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layer)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Layers.Layer layer = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.Layer> (native_layer, JniHandleOwnership.DoNotTransfer);
			return __this.Remove (layer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='org.welvoza.layers.Layer']]"
		[Register ("remove", "(Lorg/welvoza/layers/Layer;)Z", "GetRemove_Lorg_welvoza_layers_Layer_Handler")]
		public virtual unsafe bool Remove (global::Org.Welvoza.Layers.Layer layer)
		{
			// Key for remove taking a Layer and returning boolean. The result is whatever the Java
			// method reports.
			const string __id = "remove.(Lorg/welvoza/layers/Layer;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null layer is passed to Java as null.
			__args [0] = new JniArgumentValue (layer == null ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the removeAll callback.
		/// </summary>
		static Delegate cb_removeAll_Lorg_welvoza_layers_LayerVector_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the removeAll delegate once, then returns the cached instance.
		/// </summary>
		static Delegate GetRemoveAll_Lorg_welvoza_layers_LayerVector_Handler ()
		{
			if (cb_removeAll_Lorg_welvoza_layers_LayerVector_ == null)
				cb_removeAll_Lorg_welvoza_layers_LayerVector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveAll_Lorg_welvoza_layers_LayerVector_);
			return cb_removeAll_Lorg_welvoza_layers_LayerVector_;
		}

		/// <summary>
		/// Java-side removeAll routed to the virtual RemoveAll. Its boolean result goes back to
		/// Java.
		/// </summary>
		static bool n_RemoveAll_Lorg_welvoza_layers_LayerVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layers)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Layers.LayerVector layers = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.LayerVector> (native_layers, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveAll (layers);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='removeAll' and count(parameter)=1 and parameter[1][@type='org.welvoza.layers.LayerVector']]"
		[Register ("removeAll", "(Lorg/welvoza/layers/LayerVector;)Z", "GetRemoveAll_Lorg_welvoza_layers_LayerVector_Handler")]
		public virtual unsafe bool RemoveAll (global::Org.Welvoza.Layers.LayerVector layers)
		{
			// Key for removeAll taking a LayerVector and returning boolean.
			const string __id = "removeAll.(Lorg/welvoza/layers/LayerVector;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null vector is passed to Java as null. The boolean result comes straight from the
			// Java call.
			__args [0] = new JniArgumentValue (layers == null ? IntPtr.Zero : ((global::Java.Lang.Object) layers).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the set(int, Layer) callback.
		/// </summary>
		static Delegate cb_set_ILorg_welvoza_layers_Layer_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the set delegate once, then returns the cached instance.
		/// </summary>
		static Delegate GetSet_ILorg_welvoza_layers_Layer_Handler ()
		{
			if (cb_set_ILorg_welvoza_layers_Layer_ == null)
				cb_set_ILorg_welvoza_layers_Layer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_Set_ILorg_welvoza_layers_Layer_);
			return cb_set_ILorg_welvoza_layers_Layer_;
		}

		/// <summary>
		/// Java-side set routed to the virtual Set, with the index unchanged and the Layer
		/// reference borrowed.
		/// </summary>
		static void n_Set_ILorg_welvoza_layers_Layer_ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_layer)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Layers.Layer layer = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.Layer> (native_layer, JniHandleOwnership.DoNotTransfer);
			__this.Set (index, layer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='set' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.welvoza.layers.Layer']]"
		[Register ("set", "(ILorg/welvoza/layers/Layer;)V", "GetSet_ILorg_welvoza_layers_Layer_Handler")]
		public virtual unsafe void Set (int index, global::Org.Welvoza.Layers.Layer layer)
		{
			// Argument order in the key is int index first, then Layer, matching the two slots
			// below.
			const string __id = "set.(ILorg/welvoza/layers/Layer;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (index);
			// Replacing with null sends IntPtr.Zero. Whether that is allowed is decided by the
			// Java method.
			__args [1] = new JniArgumentValue (layer == null ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the swigGetRawPtr callback.
		/// </summary>
		static Delegate cb_swigGetRawPtr;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once. Its Func type returns long to match the Java "J" return.
		/// </summary>
		static Delegate GetSwigGetRawPtrHandler ()
		{
			if (cb_swigGetRawPtr == null)
				cb_swigGetRawPtr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SwigGetRawPtr);
			return cb_swigGetRawPtr;
		}

		/// <summary>
		/// The long from the managed SwigGetRawPtr goes back to Java unchanged.
		/// </summary>
		static long n_SwigGetRawPtr (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Components.Layers __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Components.Layers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SwigGetRawPtr ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.components']/class[@name='Layers']/method[@name='swigGetRawPtr' and count(parameter)=0]"
		[Register ("swigGetRawPtr", "()J", "GetSwigGetRawPtrHandler")]
		public virtual unsafe long SwigGetRawPtr ()
		{
			// Instance counterpart of GetCPtr. It reads the long through a virtual call on this
			// object, so an override of the Java method takes effect.
			const string __id = "swigGetRawPtr.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}
	}
}
