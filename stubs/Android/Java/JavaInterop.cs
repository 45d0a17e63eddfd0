// Stand-in for Java.Interop (the JNI layer under Xamarin bindings). There is no Java VM here: every
// call returns the default of its type, unless a stand-in for the Java code behind a binding answers
// it through JniPeerMembers.Backend.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public struct JniObjectReference
	{
		public IntPtr Handle { get; }
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] public readonly bool z;
		[FieldOffset (0)] public readonly sbyte b;
		[FieldOffset (0)] public readonly char c;
		[FieldOffset (0)] public readonly short s;
		[FieldOffset (0)] public readonly int i;
		[FieldOffset (0)] public readonly long j;
		[FieldOffset (0)] public readonly float f;
		[FieldOffset (0)] public readonly double d;
		[FieldOffset (0)] public readonly IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (sbyte value) : this () { b = value; }
		public JniArgumentValue (char value) : this () { c = value; }
		public JniArgumentValue (short value) : this () { s = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) : this () { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
	}

	public sealed class JniType
	{
		public JniObjectReference PeerReference { get; }
		public string Name { get; }
		internal JniType (string name) { Name = name; PeerReference = new JniObjectReference (Java.Lang.Object.NewHandle ()); }
	}

	/// <summary>
	/// The Java code behind a binding: type, "name.(signature)" (or "&lt;init&gt;(signature)" for a
	/// constructor), the object (null for statics) and the arguments. Returns the result or null.
	/// </summary>
	public unsafe delegate object JniBackend (string jniType, string id, IJavaPeerable self, JniArgumentValue* args);

	public class JniPeerMembers
	{
		/// <summary>Stand-ins of the Java side add themselves here; the first non-null answer counts. Without one every call does nothing.</summary>
		public static JniBackend Backend;

		static readonly Dictionary<string, IntPtr> staticObjects = new Dictionary<string, IntPtr> ();

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		unsafe object Ask (string id, IJavaPeerable self, JniArgumentValue* args)
		{
			foreach (JniBackend one in Backend?.GetInvocationList () ?? Array.Empty<Delegate> ())
				if (one (JniPeerTypeName, id, self, args) is object r)
					return r;
			return null;
		}

		unsafe T Call<T> (string id, IJavaPeerable self, JniArgumentValue* args)
			=> Ask (id, self, args) is T t ? t : default;

		unsafe JniObjectReference CallObject (string id, IJavaPeerable self, JniArgumentValue* args)
		{
			var r = Ask (id, self, args);
			if (r is string str)
				return new JniObjectReference (Android.Runtime.JNIEnv.NewString (str));
			return new JniObjectReference (r is Android.Runtime.IJavaObject o ? o.Handle : IntPtr.Zero);
		}

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers m;
			internal JniInstanceMethods (JniPeerMembers members) { m = members; }

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> new JniObjectReference (Java.Lang.Object.NewHandle ());
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
				=> m.Call<object> ("<init>" + constructorSignature, self, parameters);

			public void InvokeVirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<object> (id, self, args);
			public JniObjectReference InvokeVirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.CallObject (id, self, args);
			public bool InvokeVirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<bool> (id, self, args);
			public sbyte InvokeVirtualSByteMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<sbyte> (id, self, args);
			public int InvokeVirtualInt32Method (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<int> (id, self, args);
			public long InvokeVirtualInt64Method (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<long> (id, self, args);
			public float InvokeVirtualSingleMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<float> (id, self, args);
			public double InvokeVirtualDoubleMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<double> (id, self, args);

			public void InvokeAbstractVoidMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<object> (id, self, args);
			public JniObjectReference InvokeAbstractObjectMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.CallObject (id, self, args);
			public bool InvokeAbstractBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<bool> (id, self, args);
			public sbyte InvokeAbstractSByteMethod (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<sbyte> (id, self, args);
			public int InvokeAbstractInt32Method (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<int> (id, self, args);
			public long InvokeAbstractInt64Method (string id, IJavaPeerable self, JniArgumentValue* args) => m.Call<long> (id, self, args);
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers m;
			internal JniStaticMethods (JniPeerMembers members) { m = members; }

			public void InvokeVoidMethod (string id, JniArgumentValue* args) => m.Call<object> (id, null, args);
			public JniObjectReference InvokeObjectMethod (string id, JniArgumentValue* args) => m.CallObject (id, null, args);
			public bool InvokeBooleanMethod (string id, JniArgumentValue* args) => m.Call<bool> (id, null, args);
			public int InvokeInt32Method (string id, JniArgumentValue* args) => m.Call<int> (id, null, args);
			public long InvokeInt64Method (string id, JniArgumentValue* args) => m.Call<long> (id, null, args);
			public float InvokeSingleMethod (string id, JniArgumentValue* args) => m.Call<float> (id, null, args);
			public double InvokeDoubleMethod (string id, JniArgumentValue* args) => m.Call<double> (id, null, args);
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers m;
			internal JniInstanceFields (JniPeerMembers members) { m = members; }

			public unsafe JniObjectReference GetObjectValue (string id, IJavaPeerable self) => m.CallObject ("get:" + id, self, null);
			public unsafe bool GetBooleanValue (string id, IJavaPeerable self) => m.Call<bool> ("get:" + id, self, null);
			public unsafe void SetValue (string id, IJavaPeerable self, bool value) { var a = new JniArgumentValue (value); m.Call<object> ("set:" + id, self, &a); }
			public unsafe void SetValue (string id, IJavaPeerable self, JniObjectReference value) { var a = new JniArgumentValue (value); m.Call<object> ("set:" + id, self, &a); }
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers m;
			internal JniStaticFields (JniPeerMembers members) { m = members; }

			/// <summary>A static field holds one object for the life of the VM, so each field gets one handle.</summary>
			public JniObjectReference GetObjectValue (string id)
			{
				lock (staticObjects) {
					var key = m.JniPeerTypeName + "." + id;
					if (!staticObjects.TryGetValue (key, out var h))
						staticObjects [key] = h = Java.Lang.Object.NewHandle ();
					return new JniObjectReference (h);
				}
			}
		}
	}
}
