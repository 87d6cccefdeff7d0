/*
 * Wraps the Java class com/mobileapptracker/MATEventQueue and its two runnable inner classes, Add
 * and Dump. Managed code can call into them, and Java can call back into managed overrides. Each
 * outgoing call looks up the Java class once and caches a method ID on first use. It then invokes
 * that method on the wrapped Handle, choosing a virtual or nonvirtual call by comparing the
 * runtime type with ThresholdType. Each incoming call runs from a lazily built delegate to an n_
 * method, which finds the managed wrapper for the Java object and forwards to the matching virtual
 * member. All caches are static fields shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Mobileapptracker
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue']"
	[global::Android.Runtime.Register ("com/mobileapptracker/MATEventQueue", DoNotGenerateAcw=true)]
	public partial class MATEventQueue : global::Java.Lang.Object
	{
		/// <summary>
		/// Set through the ref argument of JNIEnv.FindClass. The `new` hides the base field, so
		/// this type keeps its own class handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Passing the cache field by ref lets later accesses reuse the handle found by the
				// first lookup.
				return JNIEnv.FindClass ("com/mobileapptracker/MATEventQueue", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes ownership of the given JNI reference.
		/// </summary>
		protected MATEventQueue (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Pairs with ThresholdType: members call Java virtually only when the runtime type equals
		/// ThresholdType, and otherwise call this Java class's method nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MATEventQueue); }
		}

		static IntPtr id_ctor_Landroid_content_Context_Lcom_mobileapptracker_MobileAppTracker_;

		/// <summary>
		/// Filled once by GetGetQueueSizeHandler, which the getter's Register attribute names, so
		/// Java calls to getQueueSize on a managed subclass reach n_GetQueueSize.
		/// </summary>
		static Delegate cb_getQueueSize;
#pragma warning disable 0169
		static Delegate GetGetQueueSizeHandler ()
		{
			// Built only on the first request. The static field then returns the same delegate and
			// keeps it reachable while Java may still call it.
			if (cb_getQueueSize == null)
				cb_getQueueSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQueueSize);
			return cb_getQueueSize;
		}

		/// <summary>
		/// Entry point from Java: jnienv and native__this are raw JNI pointers, and the int result
		/// goes back to Java unchanged.
		/// </summary>
		static int n_GetQueueSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the caller, so the
			// wrapper found here does not release it.
			global::Com.Mobileapptracker.MATEventQueue __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a subclass override answers the Java call.
			return __this.QueueSize;
		}

		static Delegate cb_setQueueSize_I;
#pragma warning disable 0169
		static Delegate GetSetQueueSize_IHandler ()
		{
			if (cb_setQueueSize_I == null)
				cb_setQueueSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetQueueSize_I);
			return cb_setQueueSize_I;
		}

		/// <summary>
		/// Same route as n_GetQueueSize but for the setter; p0 is the int Java passed to
		/// setQueueSize.
		/// </summary>
		static void n_SetQueueSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mobileapptracker.MATEventQueue __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.QueueSize = p0;
		}

		/// <summary>
		/// Both IDs stay IntPtr.Zero until the matching accessor first runs.
		/// </summary>
		static IntPtr id_getQueueSize;
		static IntPtr id_setQueueSize_I;
		protected virtual unsafe int QueueSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue']/method[@name='getQueueSize' and count(parameter)=0]"
			[Register ("getQueueSize", "()I", "GetGetQueueSizeHandler")]
			get {
				if (id_getQueueSize == IntPtr.Zero)
					id_getQueueSize = JNIEnv.GetMethodID (class_ref, "getQueueSize", "()I");
				try {

					// With a managed override, a virtual Java call would dispatch back into that
					// override through n_GetQueueSize. The nonvirtual call runs this class's Java
					// code instead, looking up its method ID on every call rather than caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getQueueSize);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getQueueSize", "()I"));
				} finally {
				}
			}
			[Register ("setQueueSize", "(I)V", "GetSetQueueSize_IHandler")]
			set {
				if (id_setQueueSize_I == IntPtr.Zero)
					id_setQueueSize_I = JNIEnv.GetMethodID (class_ref, "setQueueSize", "(I)V");
				try {
					// One-slot argument array on the stack; it holds value for the JNI call and
					// lives only until the setter returns.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// Same virtual-or-nonvirtual choice as the getter, for the same reason.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setQueueSize_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setQueueSize", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getKeyFromQueue_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, one-time delegate caching as the queue-size handlers.
		/// </summary>
		static Delegate GetGetKeyFromQueue_Ljava_lang_String_Handler ()
		{
			if (cb_getKeyFromQueue_Ljava_lang_String_ == null)
				cb_getKeyFromQueue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetKeyFromQueue_Ljava_lang_String_);
			return cb_getKeyFromQueue_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string, calls GetKeyFromQueue, and
		/// returns its result as a new Java string.
		/// </summary>
		static IntPtr n_GetKeyFromQueue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobileapptracker.MATEventQueue __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString makes the Java string that goes back to the caller; the managed result
			// itself is not kept.
			IntPtr __ret = JNIEnv.NewString (__this.GetKeyFromQueue (p0));
			return __ret;
		}

		static IntPtr id_getKeyFromQueue_Ljava_lang_String_;

		static Delegate cb_removeKeyFromQueue_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveKeyFromQueue_Ljava_lang_String_Handler ()
		{
			if (cb_removeKeyFromQueue_Ljava_lang_String_ == null)
				cb_removeKeyFromQueue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveKeyFromQueue_Ljava_lang_String_);
			return cb_removeKeyFromQueue_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java removeKeyFromQueue call with its key converted to a managed string;
		/// nothing is returned.
		/// </summary>
		static void n_RemoveKeyFromQueue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobileapptracker.MATEventQueue __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveKeyFromQueue (p0);
		}

		static IntPtr id_removeKeyFromQueue_Ljava_lang_String_;

		static Delegate cb_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Two arguments arrive in Java order, JSONObject then String, and reach SetQueueItemForKey
		/// in that same order as p0 and p1.
		/// </summary>
		static void n_SetQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Mobileapptracker.MATEventQueue __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject finds or creates the managed Org.Json.JSONObject for this Java reference,
			// again without taking ownership of it.
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetQueueItemForKey (p0, p1);
		}

		static IntPtr id_setQueueItemForKey_Lorg_json_JSONObject_Ljava_lang_String_;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue.Add']"
		[global::Android.Runtime.Register ("com/mobileapptracker/MATEventQueue$Add", DoNotGenerateAcw=true)]
		public class Add : global::Java.Lang.Object, global::Java.Lang.IRunnable
		{
			/// <summary>
			/// Hides the outer class's handle, so Add resolves its own Java class,
			/// MATEventQueue$Add.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/mobileapptracker/MATEventQueue$Add", ref java_class_handle);
				}
			}

			protected Add (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Matches only Add itself, so a managed subclass of Add makes Run take the nonvirtual
			/// path.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MATEventQueue.Add); }
			}

			static IntPtr id_ctor_Lcom_mobileapptracker_MATEventQueue_Lcom_mobileapptracker_MATEventQueue_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Z;

			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// A Java run call on a managed subclass of Add lands here and forwards to the virtual
			/// Run.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Mobileapptracker.MATEventQueue.Add __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventQueue.Add> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue.Add']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				// Add's run method ID is cached in Add's own static field, apart from Dump's.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				try {

					// Calling nonvirtually for subclasses keeps an overriding Run that calls
					// base.Run from looping back through n_Run.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_run);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue.Dump']"
		[global::Android.Runtime.Register ("com/mobileapptracker/MATEventQueue$Dump", DoNotGenerateAcw=true)]
		public class Dump : global::Java.Lang.Object, global::Java.Lang.IRunnable
		{
			/// <summary>
			/// Hides the outer handle as well, so Dump resolves MATEventQueue$Dump.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/mobileapptracker/MATEventQueue$Dump", ref java_class_handle);
				}
			}

			protected Dump (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MATEventQueue.Dump); }
			}

			static IntPtr id_ctor_Lcom_mobileapptracker_MATEventQueue_Lcom_mobileapptracker_MATEventQueue_;

			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Same forwarding as Add.n_Run, but it resolves the wrapper as Dump.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Mobileapptracker.MATEventQueue.Dump __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventQueue.Dump> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATEventQueue.Dump']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				// Dump keeps its own cached ID, because its Java class differs from Add's even
				// though the method name and signature match.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				try {

					// Same virtual-or-nonvirtual choice as Add.Run, made against Dump's
					// ThresholdType.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_run);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
				} finally {
				}
			}

		}
	}
}
