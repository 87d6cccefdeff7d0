/*
 * Wraps three Java methods of the event queue object: read a string by key, remove a key, and
 * store a JSON object under a key. Each method looks up its Java method ID once and keeps it in a
 * static field. It turns each string argument into a JNI local reference and frees that reference
 * in finally, whether or not the call throws. When the instance's runtime type is exactly
 * MATEventQueue, the Java method is called virtually. For a managed subclass it is called
 * non-virtually on the bound Java class, so a subclass override that calls base does not land back
 * in itself.
 */
using System;
using Android.Runtime;

namespace Com.Mobileapptracker
{
	// The bound queue methods of MATEventQueue that its callbacks (MATEventQueue.cs) dispatch to.
	public partial class MATEventQueue
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue']/method[@name='getKeyFromQueue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getKeyFromQueue", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetKeyFromQueue_Ljava_lang_String_Handler")]
		protected virtual unsafe string GetKeyFromQueue (string p0)
		{
			// Looked up on the first call and kept, since a JNI method ID stays valid while its
			// class is loaded.
			if (id_getKeyFromQueue_Ljava_lang_String_ == IntPtr.Zero)
				id_getKeyFromQueue_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getKeyFromQueue", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// TransferLocalRef hands the returned Java string's local reference to GetString,
				// which converts the string and releases the reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getKeyFromQueue_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyFromQueue", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue']/method[@name='removeKeyFromQueue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeKeyFromQueue", "(Ljava/lang/String;)V", "GetRemoveKeyFromQueue_Ljava_lang_String_Handler")]
		protected virtual unsafe void RemoveKeyFromQueue (string p0)
		{
			if (id_removeKeyFromQueue_Ljava_lang_String_ == IntPtr.Zero)
				id_removeKeyFromQueue_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeKeyFromQueue", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeKeyFromQueue_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeKeyFromQueue", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue']/method[@name='setQueueItemForKey' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("setQueueItemForKey", "(Lorg/json/JSONObject;Ljava/lang/String;)V", "GetSetQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetQueueItemForKey (global::Org.Json.JSONObject p0, string p1)
		{
			if (id_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_ == IntPtr.Zero)
				id_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setQueueItemForKey", "(Lorg/json/JSONObject;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				// The JSONObject goes in as the managed wrapper's own handle, so only the key
				// string needs a local reference created and deleted here.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setQueueItemForKey", "(Lorg/json/JSONObject;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
