// Stand-in for the Java peers of android.content.Context and android.app.Activity (JNI side only):
// Java.Lang.Objects with handles, so they can be passed through JNI. The Android API members of
// these classes live in stubs/Android/Api/ partial files.
namespace Android.Content
{
	[Android.Runtime.Register ("android/content/Context", DoNotGenerateAcw=true)]
	public partial class Context : Java.Lang.Object
	{
		public Context () {}
		protected Context (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.App
{
	[Android.Runtime.Register ("android/app/Activity", DoNotGenerateAcw=true)]
	public partial class Activity : Android.Content.Context
	{
		public Activity () {}
		protected Activity (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
