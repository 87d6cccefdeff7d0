// Stand-in for Mono.Android's Java.Lang.Object (the managed peer of a Java object, holding a global
// reference to it), Java.Lang.IRunnable, the Java exceptions 002 catches, and the org.json.JSONObject
// binding. The Java objects themselves live in Java.Interop.JavaVM.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public partial class Object : IJavaObject, IDisposable
	{
		// Managed peer of each Java object, so that GetObject gives back the same wrapper.
		static readonly Dictionary<JavaInstance, WeakReference<Object>> peers = new Dictionary<JavaInstance, WeakReference<Object>> ();

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		IntPtr handle;

		/// <summary>A managed object made with new gets a fresh Java peer of its Java class.</summary>
		public Object () : this (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {}

		protected Object (IntPtr javaReference, JniHandleOwnership transfer)
		{
			if (javaReference == IntPtr.Zero) {
				javaReference = JavaVM.AllocObject (JavaVM.ClassNameOf (GetType ()));
				transfer = JniHandleOwnership.TransferLocalRef;
			}
			handle = transfer == JniHandleOwnership.TransferGlobalRef ? javaReference : JavaVM.NewGlobalRef (javaReference);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (javaReference);
			lock (peers)
				peers [JavaVM.Target (handle)] = new WeakReference<Object> (this);
		}

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass => class_ref;
		protected virtual Type ThresholdType => typeof (Object);

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		/// <summary>The managed peer of a Java object: the existing one, else a new wrapper made with T's (IntPtr, JniHandleOwnership) constructor.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (peers)
				if (peers.TryGetValue (JavaVM.Target (handle), out var peer) && peer.TryGetTarget (out var existing) && existing is T t) {
					JavaVM.Release (handle, transfer);
					return t;
				}
			var ctor = typeof (T).GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new NotSupportedException ($"{typeof (T)} has no (IntPtr, JniHandleOwnership) constructor");
			return (T) ctor.Invoke (new object [] { handle, transfer });
		}

		static IntPtr id_toString;
		public override string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (peers)
				peers.Remove (JavaVM.Target (handle));
			JavaVM.DeleteRef (handle, true);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Runnable")]
	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public class Throwable : System.Exception
	{
		public Throwable (string message) : base (message) {}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public class Exception : Throwable
	{
		public Exception (string message) : base (message) {}
	}
}

namespace Java.IO
{
	[Register ("java/io/IOException", DoNotGenerateAcw=true)]
	public class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message) {}
	}
}

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw=true)]
	public class JSONObject : Java.Lang.Object
	{
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
