// Stand-in for Android.Content (Context members, Intent, ContentResolver, dialog click args), Android.Content.PM
// (the manifest's package name and versionName, the [Activity] enums) and Android.Content.Res (display metrics,
// assets read from the device's assets folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
	public partial class Context
	{
		public const string TelephonyService = "phone";
		public const string ConnectivityService = "connectivity";
		public const string NotificationService = "notification";

		public Context ApplicationContext => StandInDevice.Current.ApplicationContext;
		public AssetManager Assets { get; } = new AssetManager ();
		public Resources Resources { get; } = new Resources ();
		public PackageManager PackageManager { get; } = new PackageManager ();
		public string PackageName => PackageManager.Manifest.Attribute ("package")?.Value;
		public ContentResolver ContentResolver { get; } = new ContentResolver ();

		/// <summary>The device's service of that name, one per device.</summary>
		public Java.Lang.Object GetSystemService (string name) => StandInDevice.Current.Service (name);

		public virtual void StartActivity (Intent intent) => StandInDevice.Current.Start (null, intent, -1);
		public void StartActivity (Type type) => StartActivity (new Intent (this, type));
	}

	public class Intent
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionPick = "android.intent.action.PICK";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { ComponentType = type; }

		/// <summary>The activity class an explicit intent names.</summary>
		public Type ComponentType { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString => Data?.ToString ();
		public string Type { get; private set; }
		public Bundle Extras { get; } = new Bundle ();

		public Intent SetType (string type) { Type = type; return this; }
		public Intent PutExtra (string name, string value) { Extras.PutString (name, value); return this; }
		public bool HasExtra (string name) => Extras.ContainsKey (name);
		public string GetStringExtra (string name) => Extras.GetString (name);
	}

	/// <summary>
	/// Empty in this stub, unlike Android's ContentResolver, which queries and opens content
	/// providers.
	/// </summary>
	public class ContentResolver
	{
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

	[Flags]
	public enum PackageInfoFlags { Activities = 1 }

	public class PackageInfo
	{
		public string VersionName { get; set; }
	}

	public class PackageManager
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		internal XElement Manifest => XDocument.Load (StandInDevice.Current.ManifestPath).Root;

		/// <summary>The installed package's manifest versionName.</summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			var manifest = Manifest;
			if (manifest.Attribute ("package")?.Value != packageName)
				throw new InvalidOperationException ("NameNotFoundException: " + packageName);
			return new PackageInfo { VersionName = manifest.Attribute (android + "versionName")?.Value };
		}
	}
}

namespace Android.Content.Res
{
	public class Resources
	{
		public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics {
			WidthPixels = StandInDevice.Current.WidthPixels,
			HeightPixels = StandInDevice.Current.HeightPixels,
			Density = StandInDevice.Current.Density,
		};
	}

	public class AssetManager
	{
		/// <summary>Opens a file of the app's Assets folder.</summary>
		public Stream Open (string fileName)
		{
			var path = Path.Combine (StandInDevice.Current.AssetsPath, fileName);
			if (!File.Exists (path))
				throw new Java.IO.IOException (fileName);
			return File.OpenRead (path);
		}
	}
}
