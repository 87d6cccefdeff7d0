/*
 * Prepares localisation and the local database before building the tab page, and refreshes server
 * data on a background task at start and on each resume.
 */
using System;

using Xamarin.Forms;
using Microsoft.WindowsAzure.MobileServices;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using SQLite.Net;
using Xamarin;
using BeautyApp.Resx;
using System.Globalization;
namespace BeautyApp
{
	public class App : Application
	{

		static System.Action notifyIOS;
		static System.Action notifyAndroid;

		public App (string appPage = null, string pageType = null)
		{

			Endpoints.DiscoverEndpoints(Config.DISCOVER_ENDPOINTS_URL);

			var cult = DependencyService.Get<ILocale> ().GetCurrent ();
			// If the platform locale string is not a name CultureInfo accepts, resources fall back
			// to German ("de").
			try {
				AppResources.Culture = new CultureInfo (cult);
			} catch (Exception) {
				AppResources.Culture = new CultureInfo ("de");
			}
			Loader.InitDB ();

			MainPage = new TabBar (appPage, pageType);
		}

		protected override void OnStart ()
		{

			// The task is never awaited, so Update runs off the UI thread and its exceptions go
			// unobserved here.
			Task.Run (() => {
				Server.Instance.Update();
			});
		}
			
		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
			Task.Run (() => {
				Server.Instance.Update();
			});
		}
	}
}
