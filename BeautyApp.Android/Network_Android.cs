/*
 * Tells shared code whether the device currently has a network connection.
 */
using Android.Net;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.Network_Android))]
namespace BeautyApp.Android
{
	public class Network_Android : INetwork
	{
		public Network_Android ()
		{
		}
		public bool IsInternet()
		{
			var connectivityManager = (ConnectivityManager) Xamarin.Forms.Forms.Context.GetSystemService(global::Android.Content.Context.ConnectivityService);
			var activeConnection = connectivityManager.ActiveNetworkInfo;
			// Returns false when there is no active network, and also when one exists but is not
			// connected.
			return ( (activeConnection != null) && activeConnection.IsConnected);
		}
	}
}
