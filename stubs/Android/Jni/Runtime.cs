// Stand-in for Mono.Android's Android.Runtime JNI layer (JNIEnv, JValue, [Register], handle
// ownership). No JVM exists here: every call goes to the Java side in Java.Interop.JavaVM.
using System;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// This stub has only boolean, int, double and reference slots, while Mono.Android's JValue
	/// also has byte, char, short, long and float fields and constructors.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal byte z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { z = (byte) (value ? 1 : 0); }
		public JValue (int value) : this () { i = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	/// <summary>
	/// Mono.Android's CreateDelegate wraps the delegate so that a managed exception is handed to
	/// Java, but this stub returns the delegate unchanged.
	/// </summary>
	public static class JNINativeWrapper
	{
		// Only Java would call these delegates back, and the Java side here never does.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = JavaVM.FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr AllocObject (string jniClassName) => JavaVM.AllocObject (jniClassName);

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaVM.GetMemberID (kls, name, signature, false);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => JavaVM.GetMemberID (kls, name, signature, true);
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => JavaVM.GetMemberID (kls, name, signature, false);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.NewLocalRef (JavaVM.Call (jobject, IntPtr.Zero, jmethod, parms));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallObjectMethod (jobject, jmethod, p); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.NewLocalRef (JavaVM.Call (jobject, jclass, jmethod, parms));
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallNonvirtualObjectMethod (jobject, jclass, jmethod, p); }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.NewLocalRef (JavaVM.Call (IntPtr.Zero, jclass, jmethod, parms));

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return Convert.ToInt32 (JavaVM.Call (jobject, IntPtr.Zero, jmethod, p)); }
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return Convert.ToInt32 (JavaVM.Call (jobject, jclass, jmethod, p)); }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.Call (jobject, IntPtr.Zero, jmethod, parms);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) CallVoidMethod (jobject, jmethod, p); }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.Call (jobject, jclass, jmethod, parms);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) CallNonvirtualVoidMethod (jobject, jclass, jmethod, p); }

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => JavaVM.NewLocalRef (JavaVM.GetField (jobject, jfieldID));
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => Convert.ToInt32 (JavaVM.GetField (jobject, jfieldID));
		public static double GetDoubleField (IntPtr jobject, IntPtr jfieldID) => Convert.ToDouble (JavaVM.GetField (jobject, jfieldID));
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => JavaVM.SetField (jobject, jfieldID, JavaVM.Target (val));
		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) => JavaVM.SetField (jobject, jfieldID, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, double val) => JavaVM.SetField (jobject, jfieldID, val);

		public static IntPtr NewString (string text) => JavaVM.NewLocalRef (JavaVM.NewString (text));

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			string text = JavaVM.StringOf (JavaVM.Target (value));
			JavaVM.Release (value, transfer);
			return text;
		}

		public static void DeleteLocalRef (IntPtr jobject) => JavaVM.DeleteRef (jobject, false);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : JavaVM.NewLocalRef (JavaVM.Target (value.Handle));
	}
}
