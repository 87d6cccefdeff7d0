// Stand-in for Xamarin.Forms.Platform.Android's Forms class: Forms.Init gives Xamarin.Forms its platform on the
// stand-in device (Device.PlatformServices, Device.Info, the idiom, an ISystemResourcesProvider, the renderers and
// dependencies of the loaded assemblies) and answers the alerts and action sheets pages show (see
// StandInDevice.Answers), printing them.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using AContext = global::Android.Content.Context;
using ADevice = global::Android.App.StandInDevice;

namespace Xamarin.Forms
{
	public static class Forms
	{
		static readonly object alertSubscriber = new object ();

		public static AContext Context { get; private set; }
		public static bool IsInitialized { get; private set; }

		public static void Init (AContext activity, global::Android.OS.Bundle bundle)
		{
			Context = activity;
			var metrics = activity.Resources.DisplayMetrics;
			Device.PlatformServices = new Platform.Android.AndroidPlatformServices ();
			Device.Info = new Platform.Android.AndroidDeviceInfo (metrics);
			Device.SetIdiom (Math.Min (metrics.WidthPixels, metrics.HeightPixels) / metrics.Density >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, Platform.Android.ResourcesProvider> ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
			if (!IsInitialized) {
				MessagingCenter.Subscribe<Page, AlertArguments> (alertSubscriber, Page.AlertSignalName, (page, a) => {
					var choice = ADevice.Current.Answer ("alert", a.Title, a.Message, a.Accept, a.Cancel);
					a.SetResult (a.Accept != null && choice == a.Accept);
				});
				MessagingCenter.Subscribe<Page, ActionSheetArguments> (alertSubscriber, Page.ActionSheetSignalName, (page, a) =>
					a.SetResult (ADevice.Current.Answer ("actionsheet", a.Title, "", a.Buttons.Concat (new [] { a.Destruction, a.Cancel }).ToArray ())));
			}
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	class AndroidPlatformServices : IPlatformServices
	{
		/// <summary>
		/// Always false in this stub, so nothing is ever marshalled; Xamarin.Forms on Android
		/// reports true off the main looper thread.
		/// </summary>
		public bool IsInvokeRequired => false;
		public string RuntimePlatform => Device.Android;
		/// <summary>
		/// Fixed at Light here; Xamarin.Forms on Android reads the night mode of the configuration.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		// The main thread is the device's looper.
		public void BeginInvokeOnMainThread (Action action) => ADevice.Current.Post (action);

		public Ticker CreateTicker () => new TimerTicker ();
		public Assembly [] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();
		public string GetHash (string input) => GetMD5Hash (input);
		public string GetMD5Hash (string input) => string.Concat (MD5.HashData (Encoding.UTF8.GetBytes (input)).Select (b => b.ToString ("x2")));

		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes) => size switch {
			NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
			NamedSize.Body => 16, NamedSize.Caption => 12, NamedSize.Header => 96, NamedSize.Title => 24, NamedSize.Subtitle => 16,
			_ => 14,
		};

		public Color GetNamedColor (string name) => Color.Default;

		public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
		{
			using var client = new HttpClient ();
			var response = await client.GetAsync (uri, cancellationToken);
			return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync () : null;
		}

		/// <summary>
		/// Throws in this stub; Xamarin.Forms on Android returns the application's isolated store.
		/// </summary>
		public IIsolatedStorageFile GetUserStoreForApplication () => throw new NotSupportedException ("no isolated storage on the stand-in device");

		/// <summary>
		/// Only prints the address; Xamarin.Forms on Android starts an activity to view it.
		/// </summary>
		public void OpenUriAction (Uri uri) => ADevice.Current.Print ("browser", uri.ToString ());

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			// The callback runs on a thread-pool timer here, not on the main looper as in
			// Xamarin.Forms on Android.
			timer = new Timer (_ => { if (!callback ()) timer.Dispose (); }, null, interval, interval);
		}

		public void QuitApplication () => ADevice.Current.TopActivity?.Finish ();

		// Native views measure to their constraint, at most a line of 40 by 100 units.
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
			=> new SizeRequest (new Size (Math.Min (widthConstraint, 100), Math.Min (heightConstraint, 40)));
	}

	class TimerTicker : Ticker
	{
		Timer timer;

		protected override void EnableTimer () => timer = new Timer (_ => SendSignals (-1), null, 16, 16);

		protected override void DisableTimer ()
		{
			timer?.Dispose ();
			timer = null;
		}
	}

	class AndroidDeviceInfo : DeviceInfo
	{
		public AndroidDeviceInfo (global::Android.Util.DisplayMetrics metrics)
		{
			PixelScreenSize = new Size (metrics.WidthPixels, metrics.HeightPixels);
			ScalingFactor = metrics.Density;
			ScaledScreenSize = new Size (metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
			CurrentOrientation = metrics.HeightPixels >= metrics.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
		}

		public override Size PixelScreenSize { get; }
		public override Size ScaledScreenSize { get; }
		public override double ScalingFactor { get; }
	}

	/// <summary>The Device.Styles a phone's theme gives.</summary>
	class ResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources ()
		{
			var resources = new ResourceDictionary ();
			foreach (var (key, size) in new [] {
				(Device.Styles.TitleStyleKey, 24.0), (Device.Styles.SubtitleStyleKey, 16.0), (Device.Styles.BodyStyleKey, 16.0),
				(Device.Styles.ListItemTextStyleKey, 16.0), (Device.Styles.ListItemDetailTextStyleKey, 14.0), (Device.Styles.CaptionStyleKey, 12.0) })
				resources [key] = new Style (typeof (Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
			return resources;
		}
	}
}
