/*
 * Sends screen views and events to Google Analytics for shared code that calls IAnalytics. Each
 * call gets a fresh tracker for Config.GOOGLE_ANALYTICS_TRACKING_ID and stores it in Tracker, so
 * the field holds only the tracker from the latest call.
 */
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.Analytics_Android))]
namespace BeautyApp.Android
{
	public class Analytics_Android:IAnalytics
	{
		public Tracker Tracker;

		public Analytics_Android ()
		{
		}

		public void Track(string view)
		{
			Tracker = GoogleAnalytics.GetInstance (Xamarin.Forms.Forms.Context).NewTracker (Config.GOOGLE_ANALYTICS_TRACKING_ID);
			// The screen name is set before the screen-view hit is built, so the hit is reported
			// under this view.
			Tracker.SetScreenName (view);
			Tracker.Send (new ScreenViewBuilder ().Build ());
		}

		public void TrackEvent(string category, string action, string label)
		{
			Tracker = GoogleAnalytics.GetInstance (Xamarin.Forms.Forms.Context).NewTracker (Config.GOOGLE_ANALYTICS_TRACKING_ID);
			var hitBuilder = new EventBuilder ();
			hitBuilder.SetCategory (category).SetAction (action).SetLabel (label);
			var dict = hitBuilder.Build ();
			Tracker.Send (dict);
		}
	}
}
