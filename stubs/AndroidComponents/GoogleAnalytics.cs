// Stand-in for Google Analytics for Android (Android.Gms.Analytics): no analytics service here, so each hit a
// tracker sends is printed on the stand-in device ("[analytics] <tracking id> screen view <name>",
// "[analytics] <tracking id> event <category>/<action>/<label>").
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics
	{
		static readonly GoogleAnalytics instance = new GoogleAnalytics ();

		public static GoogleAnalytics GetInstance (Context context) => instance;

		public Tracker NewTracker (string trackingId) => new Tracker (trackingId);
	}

	public class Tracker
	{
		readonly string trackingId;
		string screenName;

		internal Tracker (string trackingId) { this.trackingId = trackingId; }

		public void SetScreenName (string screenName) { this.screenName = screenName; }

		public void Send (IDictionary<string, string> hit)
		{
			hit.TryGetValue ("hitType", out var type);
			var text = type == "event"
				? $"event {hit ["category"]}/{hit ["action"]}/{hit ["label"]}"
				: $"screen view {screenName}";
			Android.App.StandInDevice.Current.Print ("analytics", $"{trackingId} {text}");
		}
	}
}

namespace Android.Gms.Analytics.HitBuilders
{
	public class ScreenViewBuilder
	{
		public IDictionary<string, string> Build () => new Dictionary<string, string> { ["hitType"] = "screenview" };
	}

	public class EventBuilder
	{
		/// <summary>
		/// This stub keys hits by hitType, category, action and label, where the SDK's builders use
		/// parameter keys such as &amp;t and &amp;ec; Tracker.Send here reads only these keys.
		/// </summary>
		readonly Dictionary<string, string> hit = new Dictionary<string, string> { ["hitType"] = "event", ["category"] = null, ["action"] = null, ["label"] = null };

		public EventBuilder SetCategory (string category) { hit ["category"] = category; return this; }
		public EventBuilder SetAction (string action) { hit ["action"] = action; return this; }
		public EventBuilder SetLabel (string label) { hit ["label"] = label; return this; }
		public IDictionary<string, string> Build () => new Dictionary<string, string> (hit);
	}
}
