// Stand-in for Android.Runtime (Mono.Android's JNI glue). There is no Java VM here: JNIEnv calls return
// defaults, strings and arrays passed to "Java" are kept by handle so they can be read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] sbyte b;
		[FieldOffset (0)] char c;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (sbyte value) : this () { b = value; }
		public JValue (char value) : this () { c = value; }
		public JValue (short value) : this () { s = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		// Strings and arrays handed to "Java", by handle, until their reference is deleted.
		static readonly Dictionary<IntPtr, object> locals = new Dictionary<IntPtr, object> ();

		static IntPtr Keep (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var h = Java.Lang.Object.NewHandle ();
			lock (locals)
				locals [h] = value;
			return h;
		}

		static object Read (IntPtr handle, JniHandleOwnership transfer)
		{
			lock (locals) {
				if (!locals.TryGetValue (handle, out var v))
					return null;
				if (transfer != JniHandleOwnership.DoNotTransfer)
					locals.Remove (handle);
				return v;
			}
		}

		public static IntPtr NewString (string text) => Keep (text);
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => Read (value, transfer) as string;

		public static IntPtr NewArray<T> (T [] array) => Keep (array?.Clone ());
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => (Read (array_ptr, transfer) as Array)?.Clone () as Array;
		public static T [] GetArray<T> (IntPtr array_ptr) => (Read (array_ptr, JniHandleOwnership.DoNotTransfer) as T [])?.Clone () as T [];
		public static T [] GetArray<T> (IntPtr array_ptr, JniHandleOwnership transfer) => (Read (array_ptr, transfer) as T [])?.Clone () as T [];
		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			if (Read (dest, JniHandleOwnership.DoNotTransfer) is T [] d && src != null)
				Array.Copy (src, d, Math.Min (src.Length, d.Length));
		}
		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			if (Read (src, JniHandleOwnership.DoNotTransfer) is T [] s && dest != null)
				Array.Copy (s, dest, Math.Min (s.Length, dest.Length));
		}

		public static void DeleteLocalRef (IntPtr jobject) => Read (jobject, JniHandleOwnership.TransferLocalRef);
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr FindClass (string classname) => IntPtr.Zero;
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		public static string GetClassNameFromInstance (IntPtr jobject) => Java.Lang.Object.Peek (jobject)?.GetType ().FullName;
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => false;
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static sbyte CallByteMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static sbyte CallByteMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) { }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) => false;
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod) => 0;
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
	}

	/// <summary>java.util.ArrayList peer over a managed list.</summary>
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : Java.Lang.Object, IList<T>
	{
		readonly List<T> items;

		public JavaList () { items = new List<T> (); }
		public JavaList (IEnumerable<T> items) { this.items = new List<T> (items); }

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaList<T>> (handle, transfer);
		public static IntPtr ToLocalJniHandle (IList<T> list)
			=> list == null ? IntPtr.Zero : ((list as IJavaObject) ?? new JavaList<T> (list)).Handle;

		public T this [int index] { get => items [index]; set => items [index] = value; }
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) => items.CopyTo (array, arrayIndex);
		public IEnumerator<T> GetEnumerator () => items.GetEnumerator ();
		public int IndexOf (T item) => items.IndexOf (item);
		public void Insert (int index, T item) => items.Insert (index, item);
		public bool Remove (T item) => items.Remove (item);
		public void RemoveAt (int index) => items.RemoveAt (index);
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
	}

	/// <summary>java.util.HashMap peer over a managed dictionary.</summary>
	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		readonly Dictionary<K, V> items;

		public JavaDictionary () { items = new Dictionary<K, V> (); }
		public JavaDictionary (IDictionary<K, V> items) { this.items = new Dictionary<K, V> (items); }

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaDictionary<K, V>> (handle, transfer);
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
			=> dictionary == null ? IntPtr.Zero : ((dictionary as IJavaObject) ?? new JavaDictionary<K, V> (dictionary)).Handle;

		public V this [K key] { get => items [key]; set => items [key] = value; }
		public ICollection<K> Keys => items.Keys;
		public ICollection<V> Values => items.Values;
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (K key, V value) => items.Add (key, value);
		public void Add (KeyValuePair<K, V> item) => ((IDictionary<K, V>) items).Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (KeyValuePair<K, V> item) => ((IDictionary<K, V>) items).Contains (item);
		public bool ContainsKey (K key) => items.ContainsKey (key);
		public void CopyTo (KeyValuePair<K, V> [] array, int arrayIndex) => ((IDictionary<K, V>) items).CopyTo (array, arrayIndex);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => items.GetEnumerator ();
		public bool Remove (K key) => items.Remove (key);
		public bool Remove (KeyValuePair<K, V> item) => ((IDictionary<K, V>) items).Remove (item);
		public bool TryGetValue (K key, out V value) => items.TryGetValue (key, out value);
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
	}

	public static class Extensions
	{
		/// <summary>No VM to ask: the peer is either already a TResult or the cast fails.</summary>
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
			=> instance == null ? null : (TResult) instance;

		public static T [] ToArray<T> (this Java.Lang.Object value)
			=> value is IEnumerable e ? e.Cast<T> ().ToArray () : null;
	}
}
