/*
 * Runs the app's start and the pages that need no backend call of their own: the first start and
 * its database copy, launches by notification param or deep link, Home and its landing page, the
 * product world, More, the legal pages, the address book, analytics and the entertainment pages.
 * Checks go by the page type on screen and by what the device printed during a Run or Launch, so
 * they hold whatever the other tests in the shared app did before.
 */
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace BeautyApp.Tests
{
	/// <summary>The jobs of the app's start and its pages that need no backend call of their own.</summary>
	[Collection("phone")]
	public class StartJobTests
	{
		readonly Phone phone;

		public StartJobTests(Phone phone)
		{
			this.phone = phone;
		}

		[Fact]
		public void FirstStartCopiesTheDatabaseAndShowsTheTabs()
		{
			// FirstStart and DatabaseWasMissing were captured by the fixture before any test ran,
			// so this test does not depend on running first.
			var start = phone.FirstStart;
			Assert.True(phone.DatabaseWasMissing);
			Assert.True(File.Exists(Path.Combine(phone.Device.AppDataPath, "BeautyAppSQLite.db3")));
			Assert.Contains("[activity] SplashActivity", start);
			Assert.Contains("[gcm] registering", start);
			Assert.Contains("[crashes] crash manager registered", start);
			Assert.Contains("measureSession() ", start);
			// The bundled database already holds the content that Home's info panel shows.
			Assert.Contains(phone.FirstScreen, t => t.Contains("Frühlingskollektion"));
			// A first start is no existing user; a later one is.
			Assert.DoesNotContain("existingUser=true", start);
			// Launching the same app again prints existingUser=true.
			Assert.Contains("existingUser=true", phone.Launch());
			var tabs = (TabbedPage)Application.Current.MainPage;
			Assert.Equal(new[] { "Home", "Shop", "Zur Party", "Produktwelt", "Mehr" }, tabs.Children.Select(c => c.Title));
			Assert.IsType<Home>(phone.Page);
		}

		// MainActivity's deep link: the scheme and host of its intent filter.
		static Intent DeepLink(string query)
		{
			// The link is built from MainActivity's IntentFilter attribute, so it keeps matching
			// when the scheme or host changes.
			var filter = System.Reflection.CustomAttributeExtensions.GetCustomAttribute<IntentFilterAttribute>(typeof(BeautyApp.Android.MainActivity));
			return new Intent(Intent.ActionView, global::Android.Net.Uri.Parse($"{filter.DataScheme}://{filter.DataHost}?{query}"));
		}

		[Fact]
		public void LaunchOpensThePageANotificationOrDeepLinkNames()
		{
			// Param 5 opens Entertainment directly.
			phone.Launch(Phone.ToMain().PutExtra("param", "5"));
			Assert.IsType<Entertainment>(phone.Page);
			// The page stands above Home in Home's tab: a flow's pop to root lands on Home, and Back there leaves the app.
			phone.Device.Run(() => phone.Page.Navigation.PopToRootAsync());
			Assert.IsType<Home>(phone.Page);
			Assert.Contains("[finish] MainActivity", phone.Run(() => phone.Device.Back()));

			// pageType 1 with pid 1 opens LandingPage2; pageType 0 with pid 7 opens a ProductList.
			phone.Launch(DeepLink("pid=1&pageType=1"));
			Assert.IsType<LandingPage2>(phone.Page);

			// App Links data: the link's query is read by the app-link parser.
			phone.Launch(DeepLink("pid=7&pageType=0").PutExtra("al_applink_data", "{}"));
			Assert.IsType<ProductList>(phone.Page);

			// Without both values the app opens on Home.
			phone.Launch(DeepLink("pid=3"));
			Assert.IsType<Home>(phone.Page);
		}

		[Fact]
		public void HomeShowsTheInfoPanelAndItsLandingPageLeadsToBecomingAConsultant()
		{
			phone.Launch();
			Assert.Contains(phone.Texts, t => t.Contains("Frühlingskollektion"));
			// The info panel has no text label, so it is tapped by an empty name.
			Screen.Tap("");
			Assert.IsType<LandingPage1>(phone.Page);
			Screen.Tap("X");
			Assert.IsType<Home>(phone.Page);

			// Opens the landing page again, then taps its own unlabelled button.
			Screen.Tap("");
			Screen.Tap("");
			// The landing page replaces the tabs with new ones opened on page 4 (become a consultant).
			var user = phone.On<AppUserDetail>();
			Assert.Equal("Deine Daten", user.Title);
		}

		[Fact]
		public void ProductWorldShowsEachCatalogImageFromTheAssets()
		{
			phone.Launch();
			var shown = phone.Run(() => Screen.Tap("Produktwelt"));
			Assert.IsType<CatalogPage>(phone.Page);
			// The first catalog image is loaded from the app's assets; a swipe loads the second.
			Assert.Contains("Catalog01.jpg", shown);
			Assert.Contains("file:///android_asset/Catalog/", shown);
			Assert.Contains("Catalog02.jpg", phone.Run(() => Screen.Swipe()));
		}

		[Fact]
		public void MoreListsItsEntriesAndOpensThem()
		{
			phone.Launch();
			Screen.Tap("Mehr");
			var texts = phone.Texts;
			foreach (var entry in new[] { "Gutschein einlösen", "Beraterin werden", "Deine Daten", "AGB", "Impressum", "Datenschutz", "Bewerten" })
				Assert.Contains("- " + entry, texts);
			// The app version, 1.0, appears among More's texts.
			Assert.Contains(texts, t => t.Contains("1.0"));
			Screen.Tap("Impressum");
			Assert.IsType<Imprint>(phone.Page);
		}

		[Fact]
		public void LegalPagesFollowTheUsersCountryAndAskForOneFirst()
		{
			var user = DataStore.Instance.GetAppUser();
			// Without a country, the legal page opened by param 17 first shows the user-data form.
			user.Country = null;
			DataStore.Instance.UpdateAppUser(user);
			phone.Launch(Phone.ToMain().PutExtra("param", "17"));
			var form = phone.On<AppUserDetail>();
			Assert.Contains("Speichern", phone.Texts);

			Screen.Pick("Land", "Österreich");
			Screen.Tap("Speichern");
			phone.On<Terms>();
			// Choosing Österreich stores AT, and the terms then show the Austrian company.
			Assert.Contains(phone.Texts, t => t.Contains("ELSANEX Österreich GmbH"));
		}

		[Fact]
		public void AddressBookListsContactsWithAMailByLastName()
		{
			phone.SetUser();
			phone.Launch(Phone.ToMain().PutExtra("param", "12"));
			Screen.Tap("Adressbuch");
			phone.On<AddressList>();
			Phone.Until(() => phone.Texts.Any(t => t.StartsWith("- ")));
			// Otto Ohnemail has no mail and is left out; the others are sorted by last name and
			// shown as last then first name.
			Assert.Equal(new[] { "- Adler Anke", "- Zander Zoe" }, phone.Texts.Where(t => t.StartsWith("- ")));
			// A list bound to the view model before the contacts arrive shows them too.
			var contacts = new ContactViewModel();
			var bound = new ListView { BindingContext = contacts };
			bound.SetBinding(ListView.ItemsSourceProperty, nameof(ContactViewModel.ContactList));
			// BindContacts fills ContactList after the binding was set, and the bound list still
			// shows both contacts.
			contacts.BindContacts().Wait();
			Assert.Equal(2, bound.ItemsSource.Cast<object>().Count());
			Screen.Tap("Zander Zoe");
			phone.On<BeautyCardMessage>();
			// Of Zoe's two addresses, the Home one becomes the recipient.
			Assert.Equal("zoe@home.example", DataStore.Instance.GetBeautyCard().Reciepient);
		}

		[Fact]
		public void PageViewsAndTheBeautyTipEventReachTheAnalyticsTracker()
		{
			var printed = phone.Run(() =>
			{
				phone.Launch(Phone.ToMain().PutExtra("param", "10"));
				Screen.Tap(DataStore.Instance.GetBeautyTipList()[0].Title);
			});
			// The launch with param 10 passes through Home before the tip list, so both screen
			// views are tracked, followed by the event named after the tapped tip.
			Assert.Contains("[analytics] YOUR_GOOGLE_ANALYTICS_TRACKING_ID screen view Startseite (Home)", printed);
			Assert.Contains("screen view Beauty Tipp Liste", printed);
			Assert.Contains("event BeautyTip/View/" + DataStore.Instance.GetBeautyTipList()[0].Title, printed);
		}

		[Fact]
		public void EntertainmentShowsTheMirrorTheTipPageAndTellAFriend()
		{
			phone.SetUser();
			// Param 11 starts MirrorActivity, which opens the front camera.
			var mirror = phone.Run(() => { phone.Launch(Phone.ToMain().PutExtra("param", "11")); });
			Assert.Contains("[activity] MirrorActivity", mirror);
			Assert.Contains("[camera]", mirror);
			Assert.Contains("front", mirror);
			phone.Device.Back();

			var tip = DataStore.Instance.GetBeautyTipList()[0];
			var page = phone.Run(() => { phone.Launch(Phone.ToMain().PutExtra("param", "10")); Screen.Tap(tip.Title); });
			// The tip page loads the server root plus BeautyTips/Index/ and the tip's Id; fetching
			// that address directly returns a page holding the tip's title.
			var url = Config.BEAUTY_APP_ROOT_SERVER_PATH + "BeautyTips/Index/" + tip.Id;
			Assert.Contains("[webview] " + url, page);
			Assert.Contains(tip.Title, new System.Net.Http.HttpClient().GetStringAsync(url).Result);

			// Param 13 shows the tell-a-friend intro with its German image.
			var intro = phone.Run(() => phone.Launch(Phone.ToMain().PutExtra("param", "13")));
			Assert.Contains("tellafriendinfo_DE.png", intro);
		}
	}
}
