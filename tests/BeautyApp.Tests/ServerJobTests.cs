/*
 * Drives the started app through the jobs that call the backend the Phone fixture started: push
 * tracking, the sync, ordering, user data and mail confirmation, coupons, party and consultant
 * requests, voting and beauty cards. Each test taps and types on the Screen like a user, then
 * waits with Phone.Until, because server calls run in the background, until the backend's Store
 * has recorded the request under its API name, and checks fields of its JSON body. As all tests
 * share one app and database, most start with SetUser and a Launch whose "param" extra opens a
 * known page.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace BeautyApp.Tests
{
	/// <summary>The jobs that run against the backend.</summary>
	[Collection("phone")]
	public class ServerJobTests
	{
		readonly Phone phone;

		public ServerJobTests(Phone phone)
		{
			this.phone = phone;
		}

		/// <summary>
		/// Yields a body field as text, or null when the key is absent, so numbers are compared as
		/// strings such as "1".
		/// </summary>
		static string S(JsonObject body, string key) => body[key]?.ToString();

		// The pages that follow the store's changes.
		static int StoreHandlers() => (typeof(DataStore).GetField("PropertyChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(DataStore.Instance) as Delegate)?.GetInvocationList().Length ?? 0;

		[Fact]
		public void APushMessageIsReportedToTheBackend()
		{
			// The "msg" extra carries the push text; the report reaches the backend in the
			// background, so the test waits for a trackreceivedpush body holding that text.
			phone.Launch(Phone.ToMain().PutExtra("msg", "Neue Angebote"));
			Phone.Until(() => phone.Received("trackreceivedpush").Any(r => r.Body.ToJsonString().Contains("Neue Angebote")));
		}

		[Fact]
		public void SyncStoresTheTablesAndWarnsOfAnOutdatedVersion()
		{
			// These counts come from the backend's seed, stored by the sync of the first start: 3
			// party types, 2 tips and 2 COLOR products.
			Assert.Equal(3, DataStore.Instance.GetPartyTypes().Count);
			Assert.Equal(2, DataStore.Instance.GetBeautyTipList().Count);
			Assert.Equal(2, DataStore.Instance.GetProductList((int)Config.ShopCategory.COLOR, "").Count);
			// The lock on Store keeps the backend from reading the seed while rows are appended.
			lock (phone.Store)
			{
				((JsonArray)phone.Store.Seed["tables"]["AppVersion"]).Add(new JsonObject { ["Id"] = 9, ["LatestVersionAndroid"] = "9.0", ["LatestVersioniOS"] = "9.0", ["LastUpdate"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ") });
				((JsonArray)phone.Store.Seed["tables"]["Product"]).Add(new JsonObject { ["Id"] = "40009", ["Name_DE"] = "Nagellack Koralle", ["Category"] = 3, ["IsDeleted"] = 0, ["LastUpdate"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ") });
			}
			// A relaunch runs a new sync; it is done once the new product 40009 is stored and a
			// notification has been printed, the warning raised by the AppVersion row of 9.0
			// against the installed 1.0.
			var printed = phone.Run(() => { phone.Launch(); Phone.Until(() => DataStore.Instance.GetProductWithCode("40009") != null && phone.Printed.Contains("[notification]")); });
			Assert.Contains("ELSANEX Beauty App: Im Store gibt es eine neue Version", phone.Printed);
			// The new row with Category 3 is listed under COLOR, raising the count from 2 to 3.
			Assert.Equal(3, DataStore.Instance.GetProductList((int)Config.ShopCategory.COLOR, "").Count);
		}

		[Fact]
		public void AnOrderReachesTheBackendAndEmptiesTheBasket()
		{
			phone.SetUser();
			// An empty basket makes the order hold only product 10001 and lets the final check
			// wait for a count of zero.
			DataStore.Instance.EmptyBasket();
			phone.Launch(Phone.ToMain().PutExtra("param", "6"));
			// Counts the PropertyChanged subscribers before the order's pages open, to compare
			// once they are gone.
			var handlers = StoreHandlers();
			Screen.Tap("Feuchtigkeitscreme");
			// The detail page loads the high-resolution image in the background; waiting for it
			// keeps the next tap from running before the page is complete.
			Phone.Until(() => DataStore.Instance.GetProductWithCode("10001").Base64HiResImage != null);
			Screen.Tap("In den Warenkorb");
			Screen.Tap("Warenkorb");
			Screen.Tap("Feuchtigkeitscreme");
			phone.On<BasketDetail>();
			phone.Device.Back();
			Screen.Tap("Jetzt bestellen");
			Screen.Tap("Beraterin wählen");
			phone.On<ConsulantList>();
			Phone.Until(() => phone.Texts.Contains("- Anna Berger"));
			Screen.Tap("Anna Berger");
			Screen.Tap("Beraterin wählen");
			// While the order is being sent, its button cannot send it again.
			lock (phone.Store)
			{
				// Both taps happen while this test holds the Store lock, which Received also
				// takes, so the first send has not finished when the second tap finds the button
				// not tappable and Screen.Tap throws.
				Screen.Tap("Jetzt zahlungspflichtig bestellen");
				Assert.Throws<InvalidOperationException>(() => Screen.Tap("Jetzt zahlungspflichtig bestellen"));
			}
			Phone.Until(() => phone.Received("checkout2").Any());
			// Single proves the second tap sent nothing: exactly one checkout2 request arrived.
			var order = phone.Received("checkout2").Single().Body;
			// DE1001 is Anna Berger, chosen above.
			Assert.Equal("DE1001", S(order, "ConsulantId"));
			Assert.Contains("10001", order.ToJsonString());
			// The basket empties only after the backend has accepted the order, hence the wait.
			Phone.Until(() => DataStore.Instance.GetBasketItems().Count == 0);
			// Back at the start, the pages left behind no longer follow the store.
			Phone.Until(() => StoreHandlers() == handlers);
		}

		[Fact]
		public void UserDataIsCheckedSavedAndItsMailConfirmed()
		{
			var user = DataStore.Instance.GetAppUser();
			// Clearing zip, GUID and both confirmations makes the form behave as for a new user,
			// and its save must create the user on the backend.
			user.Zip = null; user.UserGuid = null; user.HasConfirmedMail = 0; user.HasConfirmedTerms = 0;
			DataStore.Instance.UpdateAppUser(user);
			phone.Launch();
			Screen.Tap("Mehr");
			Screen.Tap("Gutschein einlösen");
			Screen.Type("Vorname", "Eva"); Screen.Type("Nachname", "Berg"); Screen.Type("E-Mail", "eva.neu@example.org");
			Screen.Tap("Beraterin wählen");
			// The first save is refused because PLZ is empty, the second because the terms are not
			// accepted until Screen.Toggle switches them on.
			Assert.Contains("[alert] Fehler: Bitte fülle alle Pflichtfelder aus.", phone.Printed);
			Screen.Type("PLZ", "10115");
			Screen.Tap("Beraterin wählen");
			Assert.Contains("[alert] Fehler: Bitte akzeptiere die AGB.", phone.Printed);
			Screen.Toggle();
			Screen.Tap("Beraterin wählen");
			Phone.Until(() => phone.Page.GetType().Name == "Coupon");
			Assert.Contains("[alert] E-Mail bestätigen: Wir haben dir eine E-Mail geschickt", phone.Printed);
			// The GUID the backend gave the user is the key of Store.Users, which shows the typed
			// mail arrived.
			var guid = DataStore.Instance.GetAppUser().UserGuid;
			Assert.Equal("eva.neu@example.org", S(phone.Store.Users[guid], "Mail"));

			// Saving the own data again while unconfirmed offers to send the mail again.
			phone.Device.Answers.Enqueue("Ja");
			// The "Ja" queued above answers the dialog that the save below shows for the still
			// unconfirmed mail.
			phone.Device.Back();
			phone.Device.Back();
			Screen.Tap("Deine Daten");
			Screen.Tap("Speichern");
			Phone.Until(() => phone.Page is More);
			// The resend goes out as a sendappuser call with OnlyResendConfirmation set to "1".
			Assert.Contains(phone.Received("sendappuser"), r => S(r.Body, "OnlyResendConfirmation") == "1");

			// Calling the backend's confirm address for this GUID marks the mail confirmed; only
			// then does CheckMailConfirmation return true and the user count as valid.
			new HttpClient().GetAsync(phone.Backend.Urls.First() + "/confirm/" + guid).Result.EnsureSuccessStatusCode();
			Assert.True(Server.Instance.CheckMailConfirmation(DataStore.Instance.GetAppUser()).Result);
			Assert.True(DataStore.Instance.IsValidUser());
		}

		[Fact]
		public void ACouponIsCheckedAndRequestedAtItsConsultant()
		{
			phone.SetUser();
			phone.Launch(Phone.ToMain().PutExtra("param", "2"));
			Screen.Tap("Beraterin wählen");
			Phone.Until(() => phone.Page.GetType().Name == "Coupon");
			Screen.Tap("Gutschein einlösen");
			// An empty code is refused on the phone: the alert is printed at once, without waiting
			// for the backend.
			Assert.Contains("[alert] Fehler: Bitte gib einen Gutscheincode ein.", phone.Printed);
			Screen.Type("Gutschein einlösen", "NOPE");
			Screen.Tap("Gutschein einlösen");
			// The backend's answers differ by code: NOPE is unknown, WINTER15 already redeemed,
			// and SPRING16 goes on to the consultant list.
			Phone.Until(() => phone.Printed.Contains("[alert] Fehler: Dieser Gutscheincode ist ungültig."));
			Screen.Type("Gutschein einlösen", "WINTER15");
			Screen.Tap("Gutschein einlösen");
			Phone.Until(() => phone.Printed.Contains("[alert] Fehler: Dieser Gutschein wurde bereits eingelöst."));
			Screen.Type("Gutschein einlösen", "SPRING16");
			Screen.Tap("Gutschein einlösen");
			phone.On<ConsulantList>();
			Phone.Until(() => phone.Texts.Any(t => t.StartsWith("- ")));
			// For a coupon the list starts with Petra Schulz, whose Id DE1002 the request must
			// carry.
			Assert.Equal("- Petra Schulz", phone.Texts.First(t => t.StartsWith("- ")));
			Screen.Tap("Petra Schulz");
			Screen.Tap("Gutschein hier einlösen");
			Phone.Until(() => phone.Received("sendrequest").Any(r => S(r.Body, "CouponCode") == "SPRING16"));
			Assert.Equal("DE1002", S(phone.Received("sendrequest").Last().Body, "ConsulantId"));
			Phone.Until(() => phone.Printed.Contains("[alert] Deine Anfrage: Vielen Dank"));
		}

		[Fact]
		public void APartyRequestShowsTheConsultantsOffersAndArrives()
		{
			phone.SetUser();
			phone.Launch(Phone.ToMain().PutExtra("param", "3"));
			Screen.Tap("Jetzt Party machen");
			// The date is typed in the de-DE format and arrives as a DateTime at midnight,
			// "24.12.2026 00:00:00".
			Screen.Pick("date", "24.12.2026");
			Screen.Tap("Beraterin wählen");
			Screen.Tap("Beraterin wählen");
			phone.On<ConsulantList>();
			Phone.Until(() => phone.Texts.Contains("- Anna Berger"));
			Screen.Tap("Anna Berger");
			var offers = phone.Texts.Where(t => t.StartsWith("- ")).ToList();
			Assert.NotEmpty(offers);
			// Each offer shown for the consultant must be the name of one of the synced party
			// types.
			Assert.All(offers, o => Assert.Contains(DataStore.Instance.GetPartyTypes(), p => "- " + p.Name == o));
			Screen.Tap("Jetzt Party machen");
			Phone.Until(() => phone.Received("sendrequest").Any(r => S(r.Body, "DesiredDate") == "24.12.2026 00:00:00"));
			// A party request is sent with RequestType "1"; becoming a consultant uses "3" and a
			// vote "4".
			Assert.Equal("1", S(phone.Received("sendrequest").Last().Body, "RequestType"));
			Phone.Until(() => phone.Printed.Contains("[alert] Deine Anfrage: Vielen Dank"));
		}

		[Fact]
		public void BecomingAConsultantGoesToAManagerAndThanks()
		{
			phone.SetUser();
			phone.Launch(Phone.ToMain().PutExtra("param", "4"));
			Screen.Tap("Beraterin wählen");
			phone.On<ConsulantList>();
			Phone.Until(() => phone.Texts.Contains("- Lena Wolf"));
			// The list for becoming a consultant shows Lena Wolf but not Anna Berger, unlike the
			// lists of the other jobs.
			Assert.DoesNotContain("- Anna Berger", phone.Texts);
			Screen.Tap("Lena Wolf");
			Screen.Tap("Beraterin werden");
			phone.On<MakeMoneyCheckout>();
			// No wait is needed: MakeMoneyCheckout only shows once the request has been recorded.
			Assert.Equal("3", S(phone.Received("sendrequest").Last().Body, "RequestType"));
			Screen.Tap("> FAQ");
			phone.On<FAQ>();
		}

		[Fact]
		public void TheConsultantListHonoursZipTermFavouriteAndVoting()
		{
			phone.SetUser();
			var byZip = DataStore.Instance.GetConsulantList("", false, false).Result;
			// The zip 10115 set by SetUser gives DE1001, DE1002 and DE_ELSANEX, while the term
			// "Hofmann" gives DE1004 and DE_ELSANEX; DE_ELSANEX is in both and listed last.
			Assert.Equal(new[] { "DE1001", "DE1002", "DE_ELSANEX" }, byZip.Select(c => c.Id));
			var byTerm = DataStore.Instance.GetConsulantList("Hofmann", false, false).Result;
			Assert.Equal(new[] { "DE1004", "DE_ELSANEX" }, byTerm.Select(c => c.Id));

			// The list is loaded first so the DE1002 row exists locally before it is read.
			DataStore.Instance.GetConsulantList("", false, false).Wait();
			// ToggleFavoriteConsulant flips the flag, so it is called only when DE1002 is not yet
			// a favourite.
			if (DataStore.Instance.GetConsulantWithId("DE1002").IsFavorite == 0)
				DataStore.Instance.ToggleFavoriteConsulant("DE1002");
			DataStore.Instance.EnableVotingForConsulant("DE1001");
			var favouriteFirst = DataStore.Instance.GetConsulantList("", false, false).Result;
			// The favourite now comes before DE1001, and DE_ELSANEX stays last.
			Assert.Equal(new[] { "DE1002", "DE1001", "DE_ELSANEX" }, favouriteFirst.Select(c => c.Id));
			// With the second argument true, only consultants open for voting are listed, such as
			// DE1001 enabled above, and never DE_ELSANEX.
			var votingOnly = DataStore.Instance.GetConsulantList("", true, false).Result;
			Assert.Contains("DE1001", votingOnly.Select(c => c.Id));
			Assert.DoesNotContain("DE_ELSANEX", votingOnly.Select(c => c.Id));
			// Flips DE1002 back to not being a favourite for the other tests.
			DataStore.Instance.ToggleFavoriteConsulant("DE1002");
		}

		[Fact]
		public void ConsultantDetailTogglesTheFavouriteFetchesThePictureAndReportsAProblem()
		{
			phone.SetUser();
			// The list is loaded so DE1001 exists locally with its favourite flag.
			DataStore.Instance.GetConsulantList("", false, false).Wait();
			phone.Launch(Phone.ToMain().PutExtra("param", "13"));
			Screen.Tap("Weiter");
			phone.On<ConsulantList>();
			Phone.Until(() => phone.Texts.Contains("- Anna Berger"));
			Screen.Tap("Anna Berger");
			// The detail page fetches the picture in the background into Base64Image.
			Phone.Until(() => DataStore.Instance.GetConsulantWithId("DE1001").Base64Image != null);
			var before = DataStore.Instance.GetConsulantWithId("DE1001").IsFavorite;
			// The heart shows the state, filled for a favourite and hollow otherwise; tapping it
			// flips IsFavorite.
			Screen.Tap(before == 1 ? "\u2665" : "\u2661");
			Assert.NotEqual(before, DataStore.Instance.GetConsulantWithId("DE1001").IsFavorite);
			var share = phone.Run(() => Screen.Tap("Freundin einladen"));
			// A single share tap must start exactly one FacebookActivity.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(share, @"\[activity\] FacebookActivity"));
			phone.Device.Back();
			phone.On<ConsulantDetail>();
			Screen.Tap("Problem melden");
			// The first tap opens the report form, the second sends it empty and is refused.
			Screen.Tap("Problem melden");
			Assert.Contains("[alert] Fehler: * Pflichtfelder", phone.Printed);
			// The report text field has no label, so it is typed into by an empty name.
			Screen.Type("", "Kein Rückruf");
			Screen.Tap("Problem melden");
			Phone.Until(() => phone.Printed.Contains("[alert] Deine Anfrage: Danke für deine Meldung."));
			Assert.Contains(phone.Received("reportproblem"), r => S(r.Body, "ReportText") == "Kein Rückruf");
		}

		[Fact]
		public void AVoteClosesVotingAndRaisesTheRating()
		{
			phone.SetUser();
			DataStore.Instance.GetConsulantList("", false, false).Wait();
			// Voting is enabled so DE1002 shows when the list is limited to the last activity.
			DataStore.Instance.EnableVotingForConsulant("DE1002");
			var rating = DataStore.Instance.GetConsulantWithId("DE1002").Rating;
			phone.Launch();
			Screen.Tap("Mehr");
			Screen.Tap("Bewerten");
			phone.On<Voting>();
			Screen.Tap("Nur letzte Aktivität");
			Phone.Until(() => phone.Texts.Contains("- Petra Schulz"));
			Screen.Tap("Petra Schulz");
			Screen.Tap("Bewerten");
			Phone.Until(() => DataStore.Instance.GetConsulantWithId("DE1002").CanBeVoted == 0);
			// A vote raises Rating by exactly one and closes voting by setting CanBeVoted to 0.
			Assert.Equal(rating + 1, DataStore.Instance.GetConsulantWithId("DE1002").Rating);
			Assert.Equal("4", S(phone.Received("sendrequest").Last().Body, "RequestType"));
			phone.On<More>();
		}

		[Fact]
		public void ABeautyCardGoesToAValidRecipient()
		{
			phone.SetUser();
			phone.Launch(Phone.ToMain().PutExtra("param", "12"));
			// The swipe moves to the second card, which is sent as "BeautyCard2".
			Screen.Swipe();
			Screen.Tap("Weiter");
			// An address without "@" is refused with the same alert as missing fields.
			Screen.Type("Email", "freundin-at-example");
			Screen.Tap("Senden");
			Assert.Contains("[alert] Fehler: Bitte fülle alle Pflichtfelder aus.", phone.Printed);
			Screen.Type("Email", "freundin@example.org");
			Screen.Type("", "Alles Gute!");
			Screen.Tap("Senden");
			// "Reciepient" is the field name as the app sends it.
			Phone.Until(() => phone.Received("sendbeautycard").Any(r => S(r.Body, "Reciepient") == "freundin@example.org"));
			var card = phone.Received("sendbeautycard").Last().Body;
			Assert.Equal("BeautyCard2", S(card, "Card"));
			Assert.Equal("Alles Gute!", S(card, "Message"));
		}
	}
}
