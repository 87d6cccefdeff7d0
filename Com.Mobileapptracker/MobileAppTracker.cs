/*
 * Binds the Java tracker class for managed use. Init is static: it calls the Java init with a
 * context and two strings and wraps the tracker that Java returns. Each instance member pairs two
 * paths. The outgoing path looks up and caches the Java method ID, marshals the arguments, and
 * calls the method virtually or non-virtually on Handle. The incoming path has a Get...Handler
 * that creates and caches one delegate, plus an n_ method that Java invokes; it finds the managed
 * wrapper for the Java object and calls the managed member, so a managed override runs.
 */
using System;
using Android.Runtime;

namespace Com.Mobileapptracker
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MobileAppTracker']"
	[global::Android.Runtime.Register ("com/mobileapptracker/MobileAppTracker", DoNotGenerateAcw=true)]
	public partial class MobileAppTracker : global::Java.Lang.Object
	{
		/// <summary>
		/// Cache for the Java class reference; FindClass fills it on first use through the ref
		/// argument and returns it after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mobileapptracker/MobileAppTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the bound Java class and this managed type; the
		/// instance calls compare GetType() with ThresholdType to choose virtual or non-virtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MobileAppTracker); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected MobileAppTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID for init, resolved with GetStaticMethodID because init is a static Java
		/// method, unlike the instance setters below, which use GetMethodID.
		/// </summary>
		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MobileAppTracker']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/mobileapptracker/MobileAppTracker;", "")]
		public static unsafe global::Com.Mobileapptracker.MobileAppTracker Init (global::Android.Content.Context context, string advertiserId, string conversionKey)
		{
			if (id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/mobileapptracker/MobileAppTracker;");
			// Both strings get local references that the finally block deletes; the context is
			// passed as its own handle and needs none.
			IntPtr native_advertiserId = JNIEnv.NewString (advertiserId);
			IntPtr native_conversionKey = JNIEnv.NewString (conversionKey);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_advertiserId);
				__args [2] = new JValue (native_conversionKey);
				// The tracker is wrapped from the Java return value with TransferLocalRef, so the
				// wrapper owns that reference; a static call has no virtual or non-virtual choice
				// to make.
				return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MobileAppTracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_advertiserId);
				JNIEnv.DeleteLocalRef (native_conversionKey);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of setExistingUser; it is static so the
		/// delegate is created once and stays referenced.
		/// </summary>
		static Delegate cb_setExistingUser_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the ExistingUser setter; the runtime asks it for the
		/// native callback when a managed subclass overrides that member.
		/// </summary>
		static Delegate GetSetExistingUser_ZHandler ()
		{
			if (cb_setExistingUser_Z == null)
				cb_setExistingUser_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetExistingUser_Z);
			return cb_setExistingUser_Z;
		}

		/// <summary>
		/// DoNotTransfer leaves the this reference with its JNI frame, which frees a native call's
		/// arguments when it returns; the Java boolean arrives here as a bool.
		/// </summary>
		static void n_SetExistingUser_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Mobileapptracker.MobileAppTracker __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MobileAppTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExistingUser = p0;
		}

		static IntPtr id_setExistingUser_Z;
		/// <summary>
		/// Only a setter exists, so managed code can assign the property but cannot read it.
		/// </summary>
		public virtual unsafe bool ExistingUser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MobileAppTracker']/method[@name='setExistingUser' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setExistingUser", "(Z)V", "GetSetExistingUser_ZHandler")]
			set {
				if (id_setExistingUser_Z == IntPtr.Zero)
					id_setExistingUser_Z = JNIEnv.GetMethodID (class_ref, "setExistingUser", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// A bool needs no local reference, so there is nothing to delete afterwards.
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setExistingUser_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExistingUser", "(Z)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_setAndroidId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAndroidId_Ljava_lang_String_Handler ()
		{
			if (cb_setAndroidId_Ljava_lang_String_ == null)
				cb_setAndroidId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAndroidId_Ljava_lang_String_);
			return cb_setAndroidId_Ljava_lang_String_;
		}

		static void n_SetAndroidId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobileapptracker.MobileAppTracker __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MobileAppTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string before SetAndroidId runs, without
			// taking over its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAndroidId (p0);
		}

		static IntPtr id_setAndroidId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MobileAppTracker']/method[@name='setAndroidId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAndroidId", "(Ljava/lang/String;)V", "GetSetAndroidId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAndroidId (string p0)
		{
			// Only the first call looks up setAndroidId on class_ref; on a subclass, the else
			// branch looks up the method on ThresholdClass on every call.
			if (id_setAndroidId_Ljava_lang_String_ == IntPtr.Zero)
				id_setAndroidId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAndroidId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAndroidId_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAndroidId", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceId_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceId_Ljava_lang_String_ == null)
				cb_setDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceId_Ljava_lang_String_);
			return cb_setDeviceId_Ljava_lang_String_;
		}

		static void n_SetDeviceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobileapptracker.MobileAppTracker __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MobileAppTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as setAndroidId: the Java string is converted and then the managed
			// method runs, which is the override when a subclass has one.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceId (p0);
		}

		static IntPtr id_setDeviceId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MobileAppTracker']/method[@name='setDeviceId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDeviceId", "(Ljava/lang/String;)V", "GetSetDeviceId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDeviceId (string p0)
		{
			if (id_setDeviceId_Ljava_lang_String_ == IntPtr.Zero)
				id_setDeviceId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDeviceId_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeviceId", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setReferralSources_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetSetReferralSources_Landroid_app_Activity_Handler ()
		{
			if (cb_setReferralSources_Landroid_app_Activity_ == null)
				cb_setReferralSources_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferralSources_Landroid_app_Activity_);
			return cb_setReferralSources_Landroid_app_Activity_;
		}

		static void n_SetReferralSources_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobileapptracker.MobileAppTracker __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MobileAppTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The activity argument is wrapped through GetObject as well, which returns the
			// existing managed wrapper when one is registered for that Java object.
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReferralSources (p0);
		}

		static IntPtr id_setReferralSources_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MobileAppTracker']/method[@name='setReferralSources' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("setReferralSources", "(Landroid/app/Activity;)V", "GetSetReferralSources_Landroid_app_Activity_Handler")]
		public virtual unsafe void SetReferralSources (global::Android.App.Activity p0)
		{
			if (id_setReferralSources_Landroid_app_Activity_ == IntPtr.Zero)
				id_setReferralSources_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "setReferralSources", "(Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The activity goes in as its handle with no new local reference, so nothing is
				// released afterwards.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setReferralSources_Landroid_app_Activity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReferralSources", "(Landroid/app/Activity;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_measureSession;
#pragma warning disable 0169
		static Delegate GetMeasureSessionHandler ()
		{
			if (cb_measureSession == null)
				cb_measureSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MeasureSession);
			return cb_measureSession;
		}

		/// <summary>
		/// measureSession has no arguments, so the callback only resolves this and calls the
		/// managed method.
		/// </summary>
		static void n_MeasureSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobileapptracker.MobileAppTracker __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MobileAppTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MeasureSession ();
		}

		static IntPtr id_measureSession;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MobileAppTracker']/method[@name='measureSession' and count(parameter)=0]"
		[Register ("measureSession", "()V", "GetMeasureSessionHandler")]
		public virtual unsafe void MeasureSession ()
		{
			// The first call resolves measureSession()V on class_ref and stores it; later calls
			// reuse it.
			if (id_measureSession == IntPtr.Zero)
				id_measureSession = JNIEnv.GetMethodID (class_ref, "measureSession", "()V");
			try {

				// With no arguments, the call passes no JValue array at all.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_measureSession);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "measureSession", "()V"));
			} finally {
			}
		}
	}
}
