/*
 * Launcher activity that shows the splash theme and at once starts MainActivity. NoHistory keeps
 * it off the back stack, so pressing back from MainActivity does not return to the splash.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace BeautyApp.Android
{
	[Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashActivity : Activity
	{
		protected override void OnCreate (Bundle bundle )
		{                                                                                                           
			base.OnCreate (bundle);
			StartActivity (typeof(MainActivity));
		}
	}
}
