// Stand-in for the Google Cloud Messaging client component (Gcm.Client): the stand-in device always has GCM and a
// correct manifest; registering prints the sender ids it registers for ("[gcm] registering with sender id <id>").
using Android.Content;

namespace Gcm.Client
{
	public static class GcmClient
	{
		public static void CheckDevice (Context context) { }

		public static void CheckManifest (Context context) { }

		public static void Register (Context context, params string [] senderIds)
		{
			Android.App.StandInDevice.Current.Print ("gcm", $"registering with sender id {string.Join (",", senderIds)}");
		}
	}
}
