// Stand-in for the HockeyApp crash reporting SDK (HockeyApp.Android): no crash service here; registering prints
// the app key and whether the listener lets crashes be sent without asking ("[crashes] crash manager registered ...").
using Android.Content;

namespace HockeyApp.Android
{
	// Base of an app's crash manager settings; override what differs from the defaults.
	public abstract class CrashManagerListener
	{
		public virtual bool ShouldAutoUploadCrashes () => false;
	}

	public static class CrashManager
	{
		public static void Register (Context context, string appIdentifier, CrashManagerListener listener)
		{
			var auto = listener != null && listener.ShouldAutoUploadCrashes ();
			global::Android.App.StandInDevice.Current.Print ("crashes", $"crash manager registered for {appIdentifier} (auto upload {(auto ? "on" : "off")})");
		}
	}
}
