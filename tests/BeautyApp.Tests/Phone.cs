using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeautyApp.Tests
{
	/// <summary>
	/// One phone for all job tests, as a person's phone runs one app process: the stand-in device with a fresh app
	/// data folder and contacts, the backend replacement on a free loopback port, and the app started once from its
	/// launcher (FirstStart holds what that start printed, FirstScreen what it showed).
	/// </summary>
	public sealed class Phone : IDisposable
	{
		readonly StringWriter output = new StringWriter();
		public readonly StandInDevice Device;
		public readonly WebApplication Backend;
		public readonly global::Backend.Store Store;
		public readonly string FirstStart;
		public readonly List<string> FirstScreen;
		public readonly bool DatabaseWasMissing;
		readonly string folder;

		public Phone()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			folder = Path.Combine(Path.GetTempPath(), "beautyapp-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "contacts.json"), "[{\"FirstName\":\"Zoe\",\"LastName\":\"Zander\",\"Emails\":[{\"Type\":\"Work\",\"Address\":\"zoe@work.example\"},{\"Type\":\"Home\",\"Address\":\"zoe@home.example\"}]},"
				+ "{\"FirstName\":\"Otto\",\"LastName\":\"Ohnemail\"},{\"FirstName\":\"Anke\",\"LastName\":\"Adler\",\"Emails\":[{\"Address\":\"anke@example.org\"}]}]");
			Xamarin.Contacts.AddressBook.ContactsFile = Path.Combine(folder, "contacts.json");
			File.WriteAllBytes(Path.Combine(folder, "photo.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="));

			Backend = global::Backend.BackendHost.Start("http://127.0.0.1:0");
			Store = Backend.Services.GetRequiredService<global::Backend.Store>();
			Environment.SetEnvironmentVariable("BEAUTYAPP_ENDPOINTS_URL", Backend.Urls.First() + "/config/production.json");

			Device = new StandInDevice { AppDataPath = Path.Combine(folder, "data"), PhotoPath = Path.Combine(folder, "photo.png"), Culture = new CultureInfo("de-DE"), Online = true, Out = TextWriter.Synchronized(output) };
			DatabaseWasMissing = !File.Exists(Path.Combine(Device.AppDataPath, "BeautyAppSQLite.db3"));
			FirstStart = Run(() => Device.Launch(typeof(BeautyApp.Android.MainActivity).Assembly));
			FirstScreen = Screen.Texts();
			// The first sync ends before the jobs start, as a later start's sync is skipped while one runs.
			var syncing = typeof(Server).GetField("isRunningUpdates", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			Until(() => !(bool)syncing.GetValue(null));
		}

		public string Printed => output.ToString();

		/// <summary>What the device printed while the action ran.</summary>
		public string Run(Action action)
		{
			var mark = Printed.Length;
			action();
			return Printed.Substring(mark);
		}

		/// <summary>Starts MainActivity as a notification, deep link or the launcher would; what it printed.</summary>
		public string Launch(Intent intent = null) => Run(() => Device.Launch(typeof(BeautyApp.Android.MainActivity).Assembly, intent));

		public static Intent ToMain() => new Intent(null, typeof(BeautyApp.Android.MainActivity));

		public Page Page => Screen.Current;

		public List<string> Texts => Screen.Texts();

		/// <summary>Waits for what the app does in the background (server calls, the sync).</summary>
		public static void Until(Func<bool> condition, int milliseconds = 15000)
		{
			var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
			while (!condition())
			{
				Assert.True(DateTime.UtcNow < end, "timed out waiting");
				Thread.Sleep(50);
			}
		}

		/// <summary>Waits until this page type is on screen.</summary>
		public T On<T>() where T : Page
		{
			Until(() => Page is T);
			return (T)Page;
		}

		/// <summary>Stores the user as the user-data form would have, confirmed or not.</summary>
		public AppUser SetUser(string country = "DE", string zip = "10115", bool confirmed = true, bool withGuid = true)
		{
			var user = DataStore.Instance.GetAppUser();
			user.FirstName = "Eva"; user.LastName = "Berg"; user.Street = "Hauptstr. 1"; user.Zip = zip; user.City = "Berlin";
			user.Mail = "eva@example.org"; user.Country = country; user.HasConfirmedTerms = 1; user.HasConfirmedMail = confirmed ? 1 : 0;
			if (withGuid && user.UserGuid == null)
				Until(() => System.Threading.Tasks.Task.Run(() => Server.Instance.SendAppUser(user)).Result);
			DataStore.Instance.UpdateAppUser(user);
			return user;
		}

		public List<(string Api, System.Text.Json.Nodes.JsonObject Body)> Received(string api)
		{
			lock (Store)
				return Store.Received.Where(r => r.Api == api).ToList();
		}

		public void Dispose()
		{
			Backend.DisposeAsync().AsTask().Wait();
			Directory.Delete(folder, true);
		}
	}

	[CollectionDefinition("phone")]
	public class PhoneCollection : ICollectionFixture<Phone>
	{
	}
}
