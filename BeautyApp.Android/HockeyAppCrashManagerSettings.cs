using HockeyApp.Android;

namespace BeautyApp.Android
{
	/// <summary>
	/// Crash manager settings handed to HockeyApp by MainActivity: crash reports are sent without asking the user.
	/// </summary>
	public class HockeyAppCrashManagerSettings : CrashManagerListener
	{
		public override bool ShouldAutoUploadCrashes ()
		{
			return true;
		}
	}
}
