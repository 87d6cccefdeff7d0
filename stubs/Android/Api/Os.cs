// Stand-in for Android.OS (Bundle), Android.Util (Log, DisplayMetrics), Android.Net (Uri, connectivity from this
// machine's network interfaces), Android.Provider.Settings.Secure and Android.Telephony (the device's ids),
// Java.Util.Locale (the process culture) and the Android.Runtime attributes of generated code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.OS
{
	public class Bundle
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public bool ContainsKey (string key) => values.ContainsKey (key);
		public void PutString (string key, string value) => values [key] = value;
		public string GetString (string key) => values.TryGetValue (key, out var v) ? v as string : null;
	}
}

namespace Android.Util
{
	public static class Log
	{
		/// <summary>
		/// Returns 0 here, while Android's Log.i returns the number of bytes written.
		/// </summary>
		public static int Info (string tag, string msg) { StandInDevice.Current.Print ("log", $"I/{tag}: {msg}"); return 0; }
	}

	public class DisplayMetrics
	{
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;
		readonly System.Uri uri;

		Uri (string text)
		{
			this.text = text;
			System.Uri.TryCreate (text, UriKind.Absolute, out uri);
		}

		public static Uri Parse (string uriString) => new Uri (uriString);

		public string Scheme => uri?.Scheme;
		public string Host => uri?.Host;
		public string Query => uri?.Query.TrimStart ('?');

		IEnumerable<(string Name, string Value)> Pairs => (Query ?? "").Split ('&', StringSplitOptions.RemoveEmptyEntries)
			.Select (p => p.Split ('=', 2))
			.Select (p => (WebUtility.UrlDecode (p [0]), p.Length > 1 ? WebUtility.UrlDecode (p [1]) : ""));

		public ICollection<string> QueryParameterNames => Pairs.Select (p => p.Name).Distinct ().ToList ();
		public string GetQueryParameter (string key) => Pairs.Where (p => p.Name == key).Select (p => p.Value).FirstOrDefault ();

		public override string ToString () => text;
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		/// <summary>The network in use, or null when the device is offline.</summary>
		public NetworkInfo ActiveNetworkInfo => StandInDevice.Current.IsOnline ? new NetworkInfo () : null;
	}

	public class NetworkInfo
	{
		/// <summary>
		/// Always true in this stub, unlike Android, where a NetworkInfo can describe a network
		/// that is still connecting or is disconnected.
		/// </summary>
		public bool IsConnected => true;
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			public static string GetString (ContentResolver resolver, string name) => name == AndroidId ? StandInDevice.Current.AndroidId : null;
		}
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		public string DeviceId => StandInDevice.Current.DeviceId;
	}
}

namespace Java.Util
{
	public class Locale
	{
		Locale (string language, string country)
		{
			Language = language;
			Country = country;
		}

		/// <summary>The device's locale: StandInDevice.Culture (the invariant culture counts as en_US).</summary>
		public static Locale Default {
			get {
				var culture = StandInDevice.Current.Culture;
				if (culture.Name == "")
					return new Locale ("en", "US");
				var parts = culture.Name.Split ('-');
				return new Locale (culture.TwoLetterISOLanguageName, parts.Length > 1 ? parts [parts.Length - 1].ToUpperInvariant () : "");
			}
		}

		public string Language { get; }
		public string Country { get; }

		public override string ToString () => Country == "" ? Language : Language + "_" + Country;
	}
}

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	/// <summary>Names an assembly's generated Resource class (Resource.designer.cs).</summary>
	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		static bool done;

		/// <summary>Runs the application's Resource.UpdateIdValues once (it gives libraries the app's ids).</summary>
		public static void UpdateIdValues ()
		{
			if (done)
				return;
			done = true;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
				var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute> ();
				if (designer != null && designer.IsApplication)
					assembly.GetType (designer.FullName)?.GetMethod ("UpdateIdValues")?.Invoke (null, null);
			}
		}
	}
}

namespace Android.Database
{
	/// <summary>A query result (the contacts come through Xamarin.Contacts instead).</summary>
	public interface ICursor : Android.Runtime.IJavaObject
	{
	}
}
