// Stand-in for the Java.Lang peers of Mono.Android (java.lang.Object, Enum, Throwable, Integer).
// There is no Java VM here: a peer gets a handle of its own that maps back to the managed object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable
	{
		static long lastHandle;
		static readonly Dictionary<IntPtr, WeakReference<IJavaObject>> peers = new Dictionary<IntPtr, WeakReference<IJavaObject>> ();
		// Peers made for handles handed out by the Java side (static fields); Java keeps those alive.
		static readonly List<IJavaObject> kept = new List<IJavaObject> ();
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		static int pruneAt = 1024;

		internal static IntPtr NewHandle () => new IntPtr (Interlocked.Increment (ref lastHandle));

		internal static void Register (IntPtr handle, IJavaObject peer)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (peers) {
				peers [handle] = new WeakReference<IJavaObject> (peer);
				if (peers.Count < pruneAt)
					return;
				// Drops the entries of peers the GC has taken.
				foreach (var dead in peers.Where (e => !e.Value.TryGetTarget (out _)).Select (e => e.Key).ToList ())
					peers.Remove (dead);
				pruneAt = peers.Count * 2 + 1024;
			}
		}

		internal static void Unregister (IntPtr handle)
		{
			lock (peers)
				peers.Remove (handle);
		}

		internal static IJavaObject Peek (IntPtr handle)
		{
			lock (peers)
				return handle != IntPtr.Zero && peers.TryGetValue (handle, out var w) && w.TryGetTarget (out var p) ? p : null;
		}

		public Object ()
		{
			SetHandle (NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new JniObjectReference (Handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Register (value, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
			=> GetObject<T> (handle, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			if (handle == IntPtr.Zero)
				return null;
			if (Peek (handle) is IJavaObject known)
				return known as T;
			if (typeof (T).IsAbstract)
				return null;
			var ctor = typeof (T).GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				return null;
			var peer = (T) ctor.Invoke (new object [] { handle, JniHandleOwnership.DoNotTransfer });
			lock (peers)
				kept.Add ((IJavaObject) peer);
			return peer;
		}

		public static Object FromArray<T> (T [] value) => value == null ? null : new JavaList<T> (value);

		public void Dispose ()
		{
			Dispose (true);
			Unregister (Handle);
			Handle = IntPtr.Zero;
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Enum", typeof (Enum));
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override JniPeerMembers JniPeerMembers => _members;
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int IntValue () => value;
		public static explicit operator Integer (int value) => new Integer (value);
		public static explicit operator int (Integer value) => value.value;
		public override bool Equals (object obj) => obj is Integer i && i.value == value;
		public override int GetHashCode () => value;
		public override string ToString () => value.ToString ();
	}

	/// <summary>java.lang.Throwable: a managed exception that is also a Java peer.</summary>
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public Throwable () { SetHandle (Object.NewHandle (), JniHandleOwnership.TransferLocalRef); }
		public Throwable (string message) : base (message) { SetHandle (Object.NewHandle (), JniHandleOwnership.TransferLocalRef); }
		public Throwable (string message, Throwable cause) : base (message, cause) { SetHandle (Object.NewHandle (), JniHandleOwnership.TransferLocalRef); }
		public Throwable (IntPtr javaReference, JniHandleOwnership transfer) { SetHandle (javaReference, transfer); }

		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new JniObjectReference (Handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Object.Register (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			Object.Unregister (Handle);
			Handle = IntPtr.Zero;
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, Throwable cause) : base (message, cause) { }
		public Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/SecurityException", DoNotGenerateAcw = true)]
	public class SecurityException : RuntimeException
	{
		public SecurityException () { }
		public SecurityException (string message) : base (message) { }
		public SecurityException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
