/*
 * Checks the rules the jobs rest on inside the one app the shared Phone fixture started: device
 * locale mapping, the version check, legal pages chosen by country, the sync's resume stamp,
 * product search and mail validation. Every test class in the "phone" collection shares this app,
 * its database and its thread culture, so tests that change the device culture or the stored
 * user's country put them back in a finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

namespace BeautyApp.Tests
{
	/// <summary>Rules the jobs rest on, run in the started app.</summary>
	[Collection("phone")]
	public class RulesTests
	{
		readonly Phone phone;

		public RulesTests(Phone phone)
		{
			this.phone = phone;
		}

		[Fact]
		public void TheDeviceLocaleMapsToASupportedCulture()
		{
			var locale = new BeautyApp.Android.Locale_Android();
			// Sets the device culture, then joins three results in one string: the culture
			// Locale_Android reports, the thread culture it leaves behind and the country; for
			// it-IT that is "de de-DE IT", so the language falls back to German while the country
			// stays IT.
			string Current(string device)
			{
				phone.Device.Culture = new CultureInfo(device);
				return locale.GetCurrent() + " " + Thread.CurrentThread.CurrentCulture.Name + " " + locale.GetCountry();
			}
			try
			{
				Assert.Equal("fr-CA fr-FR CA", Current("fr-CA"));
				Assert.Equal("nl-BE nl-BE BE", Current("nl-BE"));
				Assert.Equal("de-CH de-CH CH", Current("de-CH"));
				Assert.Equal("de de-DE IT", Current("it-IT"));
			}
			finally
			{
				// German must be back on device and thread, since the other tests look for German
				// texts and dates.
				phone.Device.Culture = Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			}
		}

		[Fact]
		public void TheAppVersionIsUpToDateOnlyWhenTheInstalledOneIsNotOlder()
		{
			bool UpToDate(string android)
			{
				DataStore.Instance.UpdateAppVersion(new AppVersion { LatestVersionAndroid = android, LatestVersioniOS = "1.0", LastUpdate = new DateTime(2016, 1, 1) });
				return DataStore.Instance.IsAppVersionUpToDate();
			}
			// The manifest's versionName is 1.0.
			Assert.True(UpToDate("1.0"));
			// The argument is the latest version in store; with 1.0 installed, an older or equal
			// latest counts as up to date, a newer one or none at all does not.
			Assert.True(UpToDate("0.9.9"));
			Assert.False(UpToDate("1.0.1"));
			Assert.False(UpToDate(null));
		}

		[Fact]
		public void LegalPagesAreChosenByTheUsersCountry()
		{
			string Imprint(string country)
			{
				var user = DataStore.Instance.GetAppUser();
				user.Country = country;
				DataStore.Instance.UpdateAppUser(user);
				return DataStore.Instance.LoadHtmlContent("Imprint");
			}
			try
			{
				Assert.Contains("ELSANEX Schweiz AG", Imprint("CH"));
				Assert.Contains("ELSANEX Österreich GmbH", Imprint("AT"));
				Assert.Contains("Voorbeeldstraat", Imprint("NL"));
				// A user without a country gets the German company's imprint.
				Assert.Contains("ELSANEX Deutschland GmbH", Imprint(null));
				Assert.Contains("ELSANEX bringt Kosmetik", DataStore.Instance.LoadHtmlContent("AboutElsanex"));
			}
			finally
			{
				// Puts the country back to DE for the tests that follow.
				Imprint("DE");
			}
		}

		[Fact]
		public void TheSyncResumesFromTheOlderOfItsStampAndTheNewestRow()
		{
			var newest = DataStore.Instance.GetSQLiteConnection().Table<Product>().OrderByDescending(o => o.LastUpdate).First().LastUpdate;
			// A stamp after the newest Product row is capped to that row's LastUpdate, while one
			// before it is returned unchanged, so the older of the two wins.
			DataStore.Instance.SetLastUpdate("Product", newest.AddDays(1));
			Assert.Equal(newest, DataStore.Instance.GetLastUpdate("Product"));
			DataStore.Instance.SetLastUpdate("Product", newest.AddDays(-1));
			Assert.Equal(newest.AddDays(-1), DataStore.Instance.GetLastUpdate("Product"));

			var stamp = new DateTime(2016, 5, 1, 8, 0, 0);
			// For a table with no rows the stamp is returned as set; a name never set yields 1
			// January 2015.
			DataStore.Instance.SetLastUpdate("NoSuchTable", stamp);
			Assert.Equal(stamp, DataStore.Instance.GetLastUpdate("NoSuchTable"));
			Assert.Equal(new DateTime(2015, 1, 1), DataStore.Instance.GetLastUpdate("NeverSynced"));
		}

		[Fact]
		public void ProductSearchMatchesNamesAndCodesOfTheCategoryOnly()
		{
			// "creme" matches a name and "1000" matches codes 10001 and 10002, both within FACE;
			// the same term in BODY finds nothing.
			Assert.Equal(new[] { "10001" }, DataStore.Instance.GetProductList((int)Config.ShopCategory.FACE, "creme").Select(p => p.Id));
			Assert.Equal(new[] { "10001", "10002" }, DataStore.Instance.GetProductList((int)Config.ShopCategory.FACE, "1000").Select(p => p.Id));
			// A deleted product is never listed.
			Assert.DoesNotContain("40003", DataStore.Instance.GetProductList((int)Config.ShopCategory.COLOR, "").Select(p => p.Id));
			Assert.Empty(DataStore.Instance.GetProductList((int)Config.ShopCategory.BODY, "creme"));
		}

		[Fact]
		public void IsValidEmailAcceptsOnlyPlainAddresses()
		{
			Assert.True(Helper.IsValidEmail("eva.berg-1@example.co.uk"));
			Assert.True(Helper.IsValidEmail("eva@example.info"));
			Assert.False(Helper.IsValidEmail("eva@example"));
			Assert.False(Helper.IsValidEmail("eva example.org"));
			// Null is rejected rather than thrown on.
			Assert.False(Helper.IsValidEmail(null));
		}
	}
}
