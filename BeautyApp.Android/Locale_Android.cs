/*
 * Maps the Android default locale onto the cultures the app supports (German, French and Dutch
 * with certain countries) and applies the result to the current thread. SetLocale and GetCurrent
 * both set CurrentCulture and CurrentUICulture from AdjustCultureInfo. GetCurrent also returns a
 * language tag limited to nl, fr or de.
 */
using System;

using Java.Util;
using System.Threading;
using System.Globalization;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.Locale_Android))]
namespace BeautyApp.Android
{
	public class Locale_Android:ILocale
	{
		public Locale_Android ()
		{
		}

		public void SetLocale() 
		{
			var lang = Locale.Default;
			// Android writes locales as "de_AT", so the underscore is replaced and CultureInfo
			// receives "de-AT".
			var androidLanguage = lang.ToString().Replace("_", "-");
			CultureInfo ci = new CultureInfo(AdjustCultureInfo(androidLanguage));
			Thread.CurrentThread.CurrentCulture = ci;
			Thread.CurrentThread.CurrentUICulture = ci;
		}
		public string GetCurrent() 
		{
			var lang = Locale.Default;
			var language = lang.Language.Replace("_", "-");
			var androidLanguage = lang.ToString().Replace("_", "-");
			CultureInfo ci = new CultureInfo(AdjustCultureInfo(androidLanguage));
			Thread.CurrentThread.CurrentCulture = ci;
			Thread.CurrentThread.CurrentUICulture = ci;

			// The unadjusted tag is returned when it starts with nl, fr or de, so "fr_CA" gives
			// "fr-CA"; any other language gives "de".
			if (!androidLanguage.StartsWith("nl") && !androidLanguage.StartsWith("fr") && !androidLanguage.StartsWith("de")) {
				androidLanguage = "de";
			}

			return androidLanguage;
		}

		public string GetCountry() 
		{
			var lang = Locale.Default;
			var androidLanguage = lang.ToString();
			// Takes the last two characters, so "de_AT" yields "AT".
			return androidLanguage.Substring(androidLanguage.Length - 2);
		}
			
		private string AdjustCultureInfo(string cultureInfo) {
			// Tags shorter than five characters, such as a bare "de", fall back to "de-DE".
			if (String.IsNullOrEmpty (cultureInfo) || cultureInfo.Length < 5) {
				return "de-DE";
			}

			string language = cultureInfo.Substring (0, 2);
			string country = cultureInfo.Substring (cultureInfo.Length - 2);

			// A supported language and country pair is kept as it is; otherwise the language's
			// main country is used. "fr-CA" becomes "fr-FR", and any other language, such as
			// "en-US", becomes "de-DE".
			switch (language) {
				case "fr":
					if (country == "FR" || country == "BE")
					{
						return cultureInfo;
					}
					else
					{
						return "fr-FR";						
					}
				case "nl":
					if (country == "NL" || country == "BE")
					{
						return cultureInfo;
					}
					else
					{
						return "nl-NL";						
					}
				case "de":
					if (country == "DE" || country == "AT" || country == "CH" || country == "BE")
					{
						return cultureInfo;
					}
					else
					{
						return "de-DE";						
					}
				default:
					return "de-DE";	
			}
		}
	}
}
