/*
 * Binds a Java layer class derived from VectorLayer. It exposes getAll and setAll as the All
 * property, add, addAll, clear, remove and removeAll as virtual methods, and two static helpers.
 * Calls from managed code reach the Java object through _members by "name.signature" ids. For
 * calls in the other direction, each overridable member names a Get…Handler in its Register
 * attribute. That handler builds a delegate to an n_… callback on first use and caches it. The
 * callback wraps the JNI handles in managed objects without taking ownership, then calls the
 * virtual member so that a managed override runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Org.Welvoza.Layers {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']"
	[global::Android.Runtime.Register ("org/welvoza/layers/VectorElementLayer", DoNotGenerateAcw=true)]
	public class VectorElementLayer : global::Org.Welvoza.Layers.VectorLayer {
		/// <summary>
		/// Handle of the bound org/welvoza/layers/VectorElementLayer class, used for every JNI
		/// lookup on this type.
		/// </summary>
		internal static IntPtr class_ref {
			// Uses the same lookup as ThresholdClass, so the two cannot disagree.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Replaces the VectorLayer lookup, so members called through this type resolve against
		/// VectorElementLayer and not against the base Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports VectorElementLayer, not VectorLayer, to the base Java.Lang.Object. It is read
		/// from _members, like class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass, also taken from _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called to wrap a Java object that already exists. transfer decides whether the wrapper
		/// owns the reference.
		/// </summary>
		protected VectorElementLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Created once, when the type is first used. Every member below finds its Java counterpart
		/// through it, so the class name must match the Register attribute on the class.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/welvoza/layers/VectorElementLayer", typeof (VectorElementLayer));

		/// <summary>
		/// Creates a new Java object through its (long, boolean) constructor, passing cPtr and
		/// cMemoryOwn unchanged.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		public unsafe VectorElementLayer (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// The same argument block goes to StartCreateInstance and to FinishCreateInstance, so
			// both receive cPtr and cMemoryOwn. GetType() lets a managed subclass be created as
			// its own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			// The handle must be set before FinishCreateInstance runs the constructor on this
			// peer. TransferLocalRef hands the local reference to the wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Delegate for Java calls to getAll. It is kept in a static field so it is built once and
		/// stays referenced for later calls.
		/// </summary>
		static Delegate cb_getAll;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the All getter, so it is found by name and not by a
		/// direct call.
		/// </summary>
		static Delegate GetGetAllHandler ()
		{
			// The delegate is only built on the first request; later requests return the cached
			// one.
			if (cb_getAll == null)
				cb_getAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAll);
			return cb_getAll;
		}

		/// <summary>
		/// Entry point for Java calls to getAll. The incoming reference belongs to the JNI caller,
		/// so it is wrapped with DoNotTransfer.
		/// </summary>
		static IntPtr n_GetAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Layers.VectorElementLayer __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual All property, so a managed override supplies the value.
			// ToLocalJniHandle returns the result to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.All);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setAll, cached in the same way as cb_getAll.
		/// </summary>
		static Delegate cb_setAll_Lorg_welvoza_vectorelements_ElementVector_;
#pragma warning disable 0169
		static Delegate GetSetAll_Lorg_welvoza_vectorelements_ElementVector_Handler ()
		{
			// Built on first use, with the (env, this, elements) shape that setAll's callback
			// needs.
			if (cb_setAll_Lorg_welvoza_vectorelements_ElementVector_ == null)
				cb_setAll_Lorg_welvoza_vectorelements_ElementVector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAll_Lorg_welvoza_vectorelements_ElementVector_);
			return cb_setAll_Lorg_welvoza_vectorelements_ElementVector_;
		}

		/// <summary>
		/// Entry point for Java calls to setAll. Both handles still belong to the caller, so both
		/// are wrapped with DoNotTransfer.
		/// </summary>
		static void n_SetAll_Lorg_welvoza_vectorelements_ElementVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_elements)
		{
			global::Org.Welvoza.Layers.VectorElementLayer __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Vectorelements.ElementVector elements = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.ElementVector> (native_elements, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual setter lets a managed override of All see the value.
			__this.All = elements;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='getAll' and count(parameter)=0]"
		public virtual unsafe global::Org.Welvoza.Vectorelements.ElementVector All {
			// Calls Java getAll on this object and wraps the returned object, taking over its
			// local reference.
			[Register ("getAll", "()Lorg/welvoza/vectorelements/ElementVector;", "GetGetAllHandler")]
			get {
				const string __id = "getAll.()Lorg/welvoza/vectorelements/ElementVector;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.ElementVector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter's Register attribute names the same handler method that builds the setAll
			// callback.
			[Register ("setAll", "(Lorg/welvoza/vectorelements/ElementVector;)V", "GetSetAll_Lorg_welvoza_vectorelements_ElementVector_Handler")]
			set {
				const string __id = "setAll.(Lorg/welvoza/vectorelements/ElementVector;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate for Java calls to add, built on first use and cached.
		/// </summary>
		static Delegate cb_add_Lorg_welvoza_vectorelements_Element_;
#pragma warning disable 0169
		static Delegate GetAdd_Lorg_welvoza_vectorelements_Element_Handler ()
		{
			if (cb_add_Lorg_welvoza_vectorelements_Element_ == null)
				cb_add_Lorg_welvoza_vectorelements_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lorg_welvoza_vectorelements_Element_);
			return cb_add_Lorg_welvoza_vectorelements_Element_;
		}

		/// <summary>
		/// Entry point for Java calls to add. It wraps the caller's handles without taking
		/// ownership, then calls the virtual Add.
		/// </summary>
		static void n_Add_Lorg_welvoza_vectorelements_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_element)
		{
			global::Org.Welvoza.Layers.VectorElementLayer __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Vectorelements.Element element = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Element> (native_element, JniHandleOwnership.DoNotTransfer);
			__this.Add (element);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='add' and count(parameter)=1 and parameter[1][@type='org.welvoza.vectorelements.Element']]"
		[Register ("add", "(Lorg/welvoza/vectorelements/Element;)V", "GetAdd_Lorg_welvoza_vectorelements_Element_Handler")]
		public virtual unsafe void Add (global::Org.Welvoza.Vectorelements.Element element)
		{
			// The id's signature takes one Element and returns nothing, so exactly one argument
			// slot is filled.
			const string __id = "add.(Lorg/welvoza/vectorelements/Element;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null element is sent as a zero handle.
			__args [0] = new JniArgumentValue ((element == null) ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for Java calls to addAll, cached like the others.
		/// </summary>
		static Delegate cb_addAll_Lorg_welvoza_vectorelements_ElementVector_;
#pragma warning disable 0169
		static Delegate GetAddAll_Lorg_welvoza_vectorelements_ElementVector_Handler ()
		{
			if (cb_addAll_Lorg_welvoza_vectorelements_ElementVector_ == null)
				cb_addAll_Lorg_welvoza_vectorelements_ElementVector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAll_Lorg_welvoza_vectorelements_ElementVector_);
			return cb_addAll_Lorg_welvoza_vectorelements_ElementVector_;
		}

		/// <summary>
		/// Entry point for Java calls to addAll. The ElementVector handle stays owned by the caller
		/// and is only wrapped here.
		/// </summary>
		static void n_AddAll_Lorg_welvoza_vectorelements_ElementVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_elements)
		{
			global::Org.Welvoza.Layers.VectorElementLayer __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Vectorelements.ElementVector elements = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.ElementVector> (native_elements, JniHandleOwnership.DoNotTransfer);
			__this.AddAll (elements);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='org.welvoza.vectorelements.ElementVector']]"
		[Register ("addAll", "(Lorg/welvoza/vectorelements/ElementVector;)V", "GetAddAll_Lorg_welvoza_vectorelements_ElementVector_Handler")]
		public virtual unsafe void AddAll (global::Org.Welvoza.Vectorelements.ElementVector elements)
		{
			// Passes the whole ElementVector as one object argument; the Java method receives the
			// collection itself.
			const string __id = "addAll.(Lorg/welvoza/vectorelements/ElementVector;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((elements == null) ? IntPtr.Zero : ((global::Java.Lang.Object) elements).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for Java calls to clear, whose callback takes only the environment and the
		/// object.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Entry point for Java calls to clear. There is no argument to wrap besides the object.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Welvoza.Layers.VectorElementLayer __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// "()V" declares no parameters, so null is passed for the argument block.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='org.welvoza.layers.VectorElementLayer']]"
		[Register ("getCPtr", "(Lorg/welvoza/layers/VectorElementLayer;)J", "")]
		public static unsafe long GetCPtr (global::Org.Welvoza.Layers.VectorElementLayer obj)
		{
			// Static call. A null obj is sent as a zero handle, and the long that Java returns is
			// passed back unchanged.
			const string __id = "getCPtr.(Lorg/welvoza/layers/VectorElementLayer;)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='newInstanceWithPolymorphic' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register ("newInstanceWithPolymorphic", "(JZ)Lorg/welvoza/layers/VectorElementLayer;", "")]
		public static unsafe global::Org.Welvoza.Layers.VectorElementLayer NewInstanceWithPolymorphic (long cPtr, bool cMemoryOwn)
		{
			// Calls the static Java factory with cPtr and cMemoryOwn. It wraps the returned object
			// as a VectorElementLayer and takes over its local reference.
			const string __id = "newInstanceWithPolymorphic.(JZ)Lorg/welvoza/layers/VectorElementLayer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to remove. Its Func shape ends in bool because the callback
		/// returns a result to Java.
		/// </summary>
		static Delegate cb_remove_Lorg_welvoza_vectorelements_Element_;
#pragma warning disable 0169
		static Delegate GetRemove_Lorg_welvoza_vectorelements_Element_Handler ()
		{
			if (cb_remove_Lorg_welvoza_vectorelements_Element_ == null)
				cb_remove_Lorg_welvoza_vectorelements_Element_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Remove_Lorg_welvoza_vectorelements_Element_);
			return cb_remove_Lorg_welvoza_vectorelements_Element_;
		}

		/// <summary>
		/// Entry point for Java calls to remove. Whatever the virtual Remove returns is sent back
		/// to Java as the JNI boolean.
		/// </summary>
		static bool n_Remove_Lorg_welvoza_vectorelements_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_element)
		{
			global::Org.Welvoza.Layers.VectorElementLayer __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Vectorelements.Element element = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.Element> (native_element, JniHandleOwnership.DoNotTransfer);
			return __this.Remove (element);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='org.welvoza.vectorelements.Element']]"
		[Register ("remove", "(Lorg/welvoza/vectorelements/Element;)Z", "GetRemove_Lorg_welvoza_vectorelements_Element_Handler")]
		public virtual unsafe bool Remove (global::Org.Welvoza.Vectorelements.Element element)
		{
			const string __id = "remove.(Lorg/welvoza/vectorelements/Element;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((element == null) ? IntPtr.Zero : ((global::Java.Lang.Object) element).Handle);
			// The boolean returned by Java is passed straight back to the caller.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate for Java calls to removeAll, returning bool like remove.
		/// </summary>
		static Delegate cb_removeAll_Lorg_welvoza_vectorelements_ElementVector_;
#pragma warning disable 0169
		static Delegate GetRemoveAll_Lorg_welvoza_vectorelements_ElementVector_Handler ()
		{
			if (cb_removeAll_Lorg_welvoza_vectorelements_ElementVector_ == null)
				cb_removeAll_Lorg_welvoza_vectorelements_ElementVector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveAll_Lorg_welvoza_vectorelements_ElementVector_);
			return cb_removeAll_Lorg_welvoza_vectorelements_ElementVector_;
		}

		/// <summary>
		/// Entry point for Java calls to removeAll. It wraps the caller's handles without taking
		/// ownership and returns RemoveAll's result to Java.
		/// </summary>
		static bool n_RemoveAll_Lorg_welvoza_vectorelements_ElementVector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_elements)
		{
			global::Org.Welvoza.Layers.VectorElementLayer __this = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Layers.VectorElementLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Welvoza.Vectorelements.ElementVector elements = global::Java.Lang.Object.GetObject<global::Org.Welvoza.Vectorelements.ElementVector> (native_elements, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveAll (elements);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.welvoza.layers']/class[@name='VectorElementLayer']/method[@name='removeAll' and count(parameter)=1 and parameter[1][@type='org.welvoza.vectorelements.ElementVector']]"
		[Register ("removeAll", "(Lorg/welvoza/vectorelements/ElementVector;)Z", "GetRemoveAll_Lorg_welvoza_vectorelements_ElementVector_Handler")]
		public virtual unsafe bool RemoveAll (global::Org.Welvoza.Vectorelements.ElementVector elements)
		{
			const string __id = "removeAll.(Lorg/welvoza/vectorelements/ElementVector;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null collection is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((elements == null) ? IntPtr.Zero : ((global::Java.Lang.Object) elements).Handle);
			// Java's boolean result becomes this method's return value unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	}
}
