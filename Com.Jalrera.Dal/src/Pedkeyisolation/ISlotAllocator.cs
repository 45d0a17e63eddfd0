/*
 * Bridges a Java slot allocator interface to C# in both directions through JNI. ISlotAllocator
 * declares five int-returning operations, each bound by its Register attribute to a Java name,
 * signature and handler. ISlotAllocatorInvoker wraps a Java object: it checks the reference, keeps
 * a global reference to the object's class, caches one method ID per operation on first use, packs
 * int arguments into JValue arrays and returns the Java int as is. The static n_ methods serve
 * calls from Java into a managed implementation, found from the Java reference and called with the
 * same arguments. The getters of IPedSlotAllocatorManager return this interface.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']"
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocator", DoNotGenerateAcw=true)]
	public partial interface ISlotAllocator : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deallocate", "(I)I", "GetDeallocate_IHandler")]
		int Deallocate (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='deallocateAll' and count(parameter)=0]"
		[Register ("deallocateAll", "()I", "GetDeallocateAllHandler")]
		int DeallocateAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='find' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("find", "(I)I", "GetFind_IHandler")]
		int Find (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='preallocate' and count(parameter)=0]"
		[Register ("preallocate", "()I", "GetPreallocateHandler")]
		int Preallocate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='setAllocated' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAllocated", "(II)I", "GetSetAllocated_IIHandler")]
		int SetAllocated (int p0, int p1);
	}

	/// <summary>
	/// Managed wrapper over a Java object implementing ISlotAllocator. No Java wrapper class is
	/// produced because the Java type already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocator", DoNotGenerateAcw=true)]
	internal class ISlotAllocatorInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator {

		/// <summary>
		/// Holds the JNI interface name and managed type, shared by all wrappers and used for the
		/// interface class reference in Validate.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/jalrera/dal/pedkeyisolation/ISlotAllocator", typeof (ISlotAllocatorInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class. All method IDs are resolved against
		/// it, and it is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle whose object does not implement the Java interface before the base
		/// constructor stores it, throwing InvalidCastException that names the actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.pedkeyisolation.ISlotAllocator"));
			return handle;
		}

		/// <summary>
		/// The zero check and reset let Dispose run twice without deleting the global reference
		/// twice; base.Dispose then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISlotAllocatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one kept for the wrapper's life,
			// then the local one is freed immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_deallocate_I;

#pragma warning disable 0169
		static Delegate GetDeallocate_IHandler ()
		{
			if (cb_deallocate_I == null)
				cb_deallocate_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Deallocate_I);
			return cb_deallocate_I;
		}

		/// <summary>
		/// Entry from Java: finds the managed implementation without taking ownership of the Java
		/// reference and returns its int result directly.
		/// </summary>
		static int n_Deallocate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Deallocate (p0);
		}
#pragma warning restore 0169

		IntPtr id_deallocate_I;
		/// <summary>
		/// Looks up deallocate once per wrapper, then passes p0 as the only JValue; the int result
		/// comes back unchanged.
		/// </summary>
		public unsafe int Deallocate (int p0)
		{
			if (id_deallocate_I == IntPtr.Zero)
				id_deallocate_I = JNIEnv.GetMethodID (class_ref, "deallocate", "(I)I");
			// The argument array lives on the stack only for this call, which is enough because
			// CallIntMethod finishes before return.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod  (Handle, id_deallocate_I, __args);
		}

		static Delegate cb_deallocateAll;
		static Delegate GetDeallocateAllHandler ()
		{
			if (cb_deallocateAll == null)
				cb_deallocateAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DeallocateAll);
			return cb_deallocateAll;
		}

		static int n_DeallocateAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeallocateAll ();
		}

		/// <summary>
		/// No arguments, so CallIntMethod is used without an argument array.
		/// </summary>
		IntPtr id_deallocateAll;
		public int DeallocateAll ()
		{
			if (id_deallocateAll == IntPtr.Zero)
				id_deallocateAll = JNIEnv.GetMethodID (class_ref, "deallocateAll", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_deallocateAll);
		}

		static Delegate cb_find_I;

#pragma warning disable 0169
		static Delegate GetFind_IHandler ()
		{
			if (cb_find_I == null)
				cb_find_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Find_I);
			return cb_find_I;
		}

		static int n_Find_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Find (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern as Deallocate for find. The int argument and result are passed through
		/// without interpretation.
		/// </summary>
		IntPtr id_find_I;
		public unsafe int Find (int p0)
		{
			if (id_find_I == IntPtr.Zero)
				id_find_I = JNIEnv.GetMethodID (class_ref, "find", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallIntMethod  (Handle, id_find_I, __args);
		}

		static Delegate cb_preallocate;
		static Delegate GetPreallocateHandler ()
		{
			if (cb_preallocate == null)
				cb_preallocate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Preallocate);
			return cb_preallocate;
		}

		static int n_Preallocate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Preallocate ();
		}

		/// <summary>
		/// Calls preallocate with no arguments and returns whatever int the Java side produces.
		/// </summary>
		IntPtr id_preallocate;
		public int Preallocate ()
		{
			if (id_preallocate == IntPtr.Zero)
				id_preallocate = JNIEnv.GetMethodID (class_ref, "preallocate", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_preallocate);
		}

		static Delegate cb_setAllocated_II;

#pragma warning disable 0169
		static Delegate GetSetAllocated_IIHandler ()
		{
			if (cb_setAllocated_II == null)
				cb_setAllocated_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_SetAllocated_II);
			return cb_setAllocated_II;
		}

		/// <summary>
		/// Java's two ints arrive in declaration order and reach the managed SetAllocated in that
		/// same order.
		/// </summary>
		static int n_SetAllocated_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetAllocated (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setAllocated_II;
		public unsafe int SetAllocated (int p0, int p1)
		{
			if (id_setAllocated_II == IntPtr.Zero)
				id_setAllocated_II = JNIEnv.GetMethodID (class_ref, "setAllocated", "(II)I");
			// Two slots for the (II) signature: __args [0] carries p0 and __args [1] carries p1.
			// Swapping them would send each value to the other Java parameter.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.CallIntMethod  (Handle, id_setAllocated_II, __args);
		}

	}
}
