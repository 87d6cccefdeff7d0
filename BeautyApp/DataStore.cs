/*
 * Keeps the app's local SQLite cache and in-memory session state behind one lazily created
 * singleton. Every database read and write runs inside the same static lock that guards creation,
 * so calls from different threads never touch the connection at once. Consultant lists come from
 * the server. They are rewritten into the Consulant table, and favourite and voting flags are
 * restored from ConsulantMeta, which is never wiped and so carries user choices across reloads.
 * The basket and the beauty card request live only in memory. Sync methods replace rows by
 * deleting and re-inserting them, and GetLastUpdate tells the sync code where to resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.IO;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.InteropServices;
using SQLite.Net;

namespace BeautyApp {
	public sealed class DataStore: INotifyPropertyChanged {		
		/// <summary>
		/// Shared by the singleton check and by every database access below, so one lock serializes
		/// all SQLite work for the whole app.
		/// </summary>
		static object mutex = new object();
		/// <summary>
		/// volatile so a thread that skips the lock in Instance sees a fully constructed object.
		/// </summary>
		static volatile DataStore instance;

		SQLiteConnection db;
		List<Basket> basketItems;
		/// <summary>
		/// One request is reused between sends; BeautyCardReset clears only message and recipient,
		/// so the card and sender stay for the next card.
		/// </summary>
		BeautyCardRequest beautyCardRequest = new BeautyCardRequest();

		DataStore() {
			db = DependencyService.Get<ISQLite> ().GetConnection();
			basketItems = new List<Basket> ();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public static DataStore Instance {
			get {
				// Double-checked locking: the outer test avoids taking the lock on every access,
				// and the inner test stops two threads that both saw null from creating two
				// instances.
				if (instance == null) {
					lock (mutex) {
						if (instance == null)
							instance = new DataStore();
					}
				}
				return instance;
			}
		}

		public SQLiteConnection GetSQLiteConnection(){
			return db;
		}

		#region general

		void OnPropertyChanged([CallerMemberName] string propertyName = null){
			// Copied to a local so a handler removed on another thread between the null test and
			// the call cannot cause a null invocation.
			var eh = PropertyChanged;
			if (eh != null)
				eh (this, new PropertyChangedEventArgs (propertyName));
		} 

		#endregion

		#region beauty card

		public void SetBeautyCardCard(String Cardname){
			beautyCardRequest.Card = Cardname;
		}

		public BeautyCardRequest GetBeautyCard(){
			return beautyCardRequest;
		}

		public void SetBeautyCardMail(String Mail){
			beautyCardRequest.Reciepient = Mail;
		}

		public void SetBeautyCardMessage(String message){
			if (message == null) {
				message = String.Empty;
			}
			beautyCardRequest.Message = message;
		}

		public void BeautyCardReset(){
			beautyCardRequest.Message =  String.Empty;
			beautyCardRequest.Reciepient =  String.Empty;
		}

		public async Task<bool> BeautyCardSend(){
			// The sender and language are taken from the stored app user only when no valid sender
			// is set yet, so a valid sender set earlier is kept.
			if (beautyCardRequest.Sender == null || !Helper.IsValidEmail (beautyCardRequest.Sender)) {
				AppUser user = GetAppUser ();
				beautyCardRequest.Sender = user.Mail;
				beautyCardRequest.Language = user.Language;
			}

			return await Server.Instance.SendBeautyCard (beautyCardRequest);
		}
		#endregion

		#region user

		/// <summary>
		/// A user counts as valid only if a user row exists and HasConfirmedMail is nonzero.
		/// </summary>
		public bool IsValidUser(){
			AppUser user = GetAppUser ();
			if (user == null || user.HasConfirmedMail == 0) {
				return false;
			} else {
				return true;
			}
		}
			
		#endregion

		#region product

		public async Task<List<Consulant>> GetConsulantList(string searchTerm, bool showVotingOnly, bool showManagerOnly, string topConsulantId = null) {
			// An empty or blank term falls back to the user's zip code, so the server always gets
			// a location.
			searchTerm = searchTerm.Trim ();
			AppUser appUser = GetAppUser ();

			if (string.IsNullOrEmpty (searchTerm))
				searchTerm = appUser.Zip;

			ConsulantViewModel consultantsViewModel;

			if (showManagerOnly) {
				// Manager-only searches managers within 120, otherwise consultants of any kind within the default radius.
				consultantsViewModel = await Server.Instance.LoadConsulantList (searchTerm, appUser.Country, 120, true);
			} else {
				consultantsViewModel = await Server.Instance.LoadConsulantList (searchTerm, appUser.Country, Config.DEFAULT_RADIUS, false);
			}
			List<Consulant> consulantList = consultantsViewModel.ConsulantList;

			lock (mutex) {
				// In LIKE, '_' matches any single character, so every Id with at least one
				// character before ELSANEX survives the wipe. All other consultants are rebuilt
				// from this response.
				db.Execute ("DELETE FROM Consulant WHERE Id NOT LIKE '%_ELSANEX';");				
				// The ELSANEX entry from the response replaces its stored row. Stored ELSANEX rows
				// for other ids, such as other countries, stay from earlier responses.
				var elsanexConsultant = consulantList.FirstOrDefault (o => o.Id.EndsWith("ELSANEX"));
				if (elsanexConsultant != null) {
					db.Delete<Consulant> (elsanexConsultant.Id);
					db.Insert (elsanexConsultant);
				}
				// ELSANEX entries are kept out of the main list. One is added back at the end when
				// voting is not filtered.
				consulantList.RemoveAll (o => o.Id.EndsWith("ELSANEX"));
				// The true argument makes InsertAll run as a single transaction, so the reload is
				// not committed row by row.
				db.InsertAll (consulantList, true);

				//add meta entries for consultants not yet known
				List<Consulant> nonExistentList = consulantList.Where (o => {
					// Each listed consultant is checked against all meta rows. It gets a new meta
					// row only if none has its Id, so existing meta flags are never overwritten.
					return db.Table<ConsulantMeta> ().All (x => {
						return x.Id != o.Id;
					});
				}).ToList();

				foreach (Consulant consulant in nonExistentList) {					
					db.Insert (new ConsulantMeta () {
						Id = consulant.Id
					});
				}

				// Consulant was just wiped, so favourite and vote flags are restored from
				// ConsulantMeta into the rows and the listed consultants. Only meta rows with a flag
				// set need copying.
				var existingMetaIds = consulantList.Select (o => o.Id).ToList();
				List<ConsulantMeta> metaList = db.Table<ConsulantMeta> ().Where (o => existingMetaIds.Contains (o.Id) && (o.IsFavorite == 1 || o.CanBeVoted == 1 || o.InitialVoteDone == 1)).ToList ();
				foreach (ConsulantMeta meta in metaList) {
					db.Execute ("UPDATE Consulant SET CanBeVoted = ?, InitialVoteDone = ?, IsFavorite = ? WHERE Id = ?", meta.CanBeVoted, meta.InitialVoteDone, meta.IsFavorite, meta.Id);
					// First cannot fail here, because metaList was filtered to ids taken from
					// consulantList.
					var listed = consulantList.First (o => o.Id == meta.Id);
					listed.CanBeVoted = meta.CanBeVoted;
					listed.InitialVoteDone = meta.InitialVoteDone;
					listed.IsFavorite = meta.IsFavorite;
				}
			}

			lock (mutex) {
				// Party offers are replaced wholesale by the ones in this response; offers for
				// consultants not in it are dropped.
				db.Execute ("DELETE FROM ConsulantPartyOffer;");
				foreach (ConsulantPartyOffer offer in consultantsViewModel.PartyOfferList) {
					db.Insert (offer);
				}
			}

			//Order
			consulantList = consulantList.Where (o => (o.CanBeVoted == 1 || !showVotingOnly) && (o.IsManager == 1 || !showManagerOnly)).OrderByDescending(o=>o.IsFavorite).ThenByDescending(o=>o.Rating).ToList();

			//move top consultant to front
			if (topConsulantId != null) {
				// The top consultant is removed from the filtered list and re-inserted from the
				// database. It therefore appears even if the voting or manager filter excluded it.
				var index = consulantList.FindIndex (o => o.Id.Equals (topConsulantId));
				if (index != -1)
					consulantList.RemoveAt (index);
				Consulant topConsulant;			
				lock (mutex) {
					topConsulant = db.Table<Consulant> ().FirstOrDefault (o => o.Id.Equals (topConsulantId));
				}
				if (topConsulant != null)
					consulantList.Insert (0, topConsulant);
			}

			//favorite
			var favoriteIndex = consulantList.FindIndex (o => o.IsFavorite == 1);
			if (favoriteIndex != -1)
				consulantList.RemoveAt (favoriteIndex);
			Consulant favoriteConsulant;
			lock (mutex) {
				favoriteConsulant = db.Table<Consulant> ().FirstOrDefault (o => o.IsFavorite == 1);
			}
			if (favoriteConsulant != null)
				consulantList.Insert (0, favoriteConsulant);

			if (!showVotingOnly) {
				lock (mutex) {
					// The own ELSANEX entry for the user's country is preferred, and any ELSANEX
					// row is used otherwise. It is appended after sorting, so it always comes
					// last.
					Consulant own = db.Table<Consulant> ().FirstOrDefault (o => o.Id.EndsWith ("ELSANEX") && o.Country == appUser.Country);
					if (own == null)
						own = db.Table<Consulant> ().FirstOrDefault (o => o.Id.EndsWith ("ELSANEX"));
					consulantList.Add (own);
				}
			}

			return consulantList;
		}

		public Consulant GetConsulantWithId(string id) {
			Consulant consulant = null;
			lock(mutex) {
				consulant = db.Table<Consulant> ().FirstOrDefault(o => o.Id == id);
			}
			return consulant;
		}

		/// <summary>
		/// Updating ConsulantMeta as well as Consulant is what keeps the flag after the next
		/// GetConsulantList wipe. Either row may be missing, and a missing row is simply skipped.
		/// </summary>
		public void EnableVotingForConsulant(string id) {
			lock(mutex) {
				var consulant = db.Table<Consulant> ().FirstOrDefault(o => o.Id == id);
				if (consulant != null) {
					consulant.CanBeVoted = 1;
					db.Delete<Consulant> (consulant.Id);
					db.Insert (consulant);
				}

				var meta = db.Table<ConsulantMeta> ().FirstOrDefault(o => o.Id == id);
				if (meta != null) {
					meta.CanBeVoted = 1;
					db.Delete<ConsulantMeta> (meta.Id);
					db.Insert (meta);
				}
			}
		}

		/// <summary>
		/// Disabling also marks the initial vote as done, in both tables, so the state survives a
		/// list reload.
		/// </summary>
		public void DisableVotingForConsulant(string id) {
			lock(mutex) {
				var consulant = db.Table<Consulant> ().FirstOrDefault(o => o.Id == id);
				if (consulant != null) {
					consulant.CanBeVoted = 0;
					consulant.InitialVoteDone = 1;
					db.Delete<Consulant> (consulant.Id);
					db.Insert (consulant);
				}

				var meta = db.Table<ConsulantMeta> ().FirstOrDefault(o => o.Id == id);
				if (meta != null) {
					meta.CanBeVoted = 0;
					meta.InitialVoteDone = 1;
					db.Delete<ConsulantMeta> (meta.Id);
					db.Insert (meta);
				}
			}
		}

		/// <summary>
		/// Only the cached Consulant row changes. ConsulantMeta holds no rating, so for consultants
		/// in the next server response the reload brings the server's rating back.
		/// </summary>
		public void IncrementRating(string id) {
			lock(mutex) {
				var consulant = db.Table<Consulant> ().FirstOrDefault(o => o.Id == id);
				if (consulant != null) {
					consulant.Rating++;
					db.Delete<Consulant> (consulant.Id);
					db.Insert (consulant);
				}
			}
		}

		/// <summary>
		/// At most one consultant is favourite. Setting one first clears every other flag, and
		/// toggling an existing favourite just clears it. Consulant and ConsulantMeta are toggled
		/// separately, each by its own current flag.
		/// </summary>
		public bool ToggleFavoriteConsulant(string id) {
			Consulant consulant;
			lock(mutex) {
				consulant = db.Table<Consulant> ().FirstOrDefault (o => o.Id == id);

				if (consulant.IsFavorite == 0) {					
					db.Execute ("UPDATE Consulant SET IsFavorite = 0 WHERE IsFavorite = 1;");
					db.Execute ("UPDATE Consulant SET IsFavorite = 1 WHERE Id = ?", id);
					consulant.IsFavorite = 1;
				} else {					
					db.Execute ("UPDATE Consulant SET IsFavorite = 0 WHERE Id = ?", id);
					consulant.IsFavorite = 0;
				}
					
				ConsulantMeta meta = db.Table<ConsulantMeta> ().FirstOrDefault(o => o.Id == id);
				if (meta.IsFavorite == 0) {
					db.Execute ("UPDATE ConsulantMeta SET IsFavorite = 0 WHERE IsFavorite = 1;");
					db.Execute ("UPDATE ConsulantMeta SET IsFavorite = 1 WHERE Id = ?", id);
					meta.IsFavorite = 1;
				} else {
					db.Execute ("UPDATE ConsulantMeta SET IsFavorite = 0 WHERE Id = ?", id);
					meta.IsFavorite = 0;				
				}
			}

			// The result is the new Consulant flag: true means the consultant is now the
			// favourite.
			return Convert.ToBoolean (consulant.IsFavorite);
		}

		#endregion

		#region products

		public List<ConsulantPartyOffer> GetConsulantPartyOffers(string id) {
			List<ConsulantPartyOffer> offers = null;
			lock(mutex) {
				offers = db.Table<ConsulantPartyOffer> ().Where (o => o.ConsulantId == id).ToList ();
			}
			return offers;
		}

		public List<PartyType> GetPartyTypes() {
			List<PartyType> partyTypeList = null;
			lock(mutex) {
				partyTypeList = db.Table<PartyType> ().Where (o => o.IsDeleted == 0).ToList ();
			}
			return partyTypeList;
		}

		public List<Product> GetProductList(int category, String searchTerm) {
			List<Product> productList = null;
			lock(mutex) {
				// Contains is matched against the German name, the English name and the product
				// code. Results are limited to one category and to rows not marked deleted, and
				// are ordered by the OrderBy column.
				productList = db.Table<Product> ().Where (o => o.Category == category && o.IsDeleted == 0 && (o.Name_DE.Contains (searchTerm) || o.Name_EN.Contains (searchTerm) || o.Id.Contains(searchTerm))).OrderBy (o => o.OrderBy).ToList ();
			}
			return productList;
		}

		public Product GetProductWithCode(String code) {
			Product product = null;
			lock(mutex) {
				product = db.Table<Product> ().FirstOrDefault(o => o.Id == code);
			}
			return product;
		}

		#endregion

		#region basket 

		/// <summary>
		/// The basket lives only in memory and is not written to SQLite. The returned list is the
		/// live one, so callers see later changes.
		/// </summary>
		public List<Basket> GetBasketItems() {
			return basketItems;
		}

		public void AddToBasket(Basket item) {
			// Items are merged by product Id. Adding a product already in the basket raises its
			// Amount by exactly one, whatever Amount the new item carried.
			Basket existingBasketItem = basketItems.FirstOrDefault (o => o.Product.Id == item.Product.Id);
			if (existingBasketItem != null) {
				existingBasketItem.Amount++;
			} else {
				basketItems.Add (item);
			}
		}

		public void RemoveFromBasket(Product product) {
			Basket existingBasketItem = basketItems.FirstOrDefault (o => o.Product.Id == product.Id);
			if (existingBasketItem != null) {
				basketItems.Remove (existingBasketItem);
			}
			// Listeners are notified even when the product was not in the basket. Adding or
			// emptying the basket raises no event.
			OnPropertyChanged (Config.PROPERTY_KEY_BASKET);
		}

		public void EmptyBasket() {
			// A new list is assigned rather than cleared, so lists fetched earlier through
			// GetBasketItems keep their old items.
			basketItems = new List<Basket> ();
		}
		#endregion

		#region app  user

		public AppUser GetAppUser() {
			AppUser appUser = null;
			lock(mutex) {
				// Only the first row is read, so the AppUser table is treated as holding a single
				// user.
				appUser = db.Table<AppUser> ().FirstOrDefault ();
			}
			return appUser;
		}

		public void UpdateAppUser(AppUser appUser) {
			lock(mutex) {
				db.Delete<AppUser>(appUser.Id);
				db.Insert(appUser);
			}
		}

		#endregion

		#region html content


		public string LoadHtmlContent(string name) {			
			String content = string.Empty;
			String lang = Config.Instance.GetShortLanguage ();
			String countrySuffix = string.Empty;

			// Only legal pages are localized by country. Swiss users get the -CH file in German or
			// French, and other countries use their lower-cased country code as the language. For
			// example, name Privacy, country CH and language en load
			// BeautyApp.Html.Privacy_de-CH.html, and country AT loads Privacy_at.
			if (name == "Imprint" || name == "Privacy" || name == "Terms") {

				if (Instance.GetAppUser () != null) {
					if (!String.IsNullOrEmpty(Instance.GetAppUser ().Country)) {
						if (Instance.GetAppUser ().Country == "CH") {
							countrySuffix = "-CH";
							if (lang != "de" && lang != "fr") {
								lang = "de";
							}
						} else {
							lang = Instance.GetAppUser ().Country.ToLower ();
						}
					}
				}
			}

			// A missing resource gives a null stream, which makes the StreamReader throw. The
			// exception is caught and the empty string is returned.
			try {
				var assembly = typeof(DataStore).GetTypeInfo().Assembly;
				Stream stream = assembly.GetManifestResourceStream("BeautyApp.Html."+name+"_"+lang+countrySuffix+".html");
				using (var reader = new System.IO.StreamReader(stream))
				{
					content = reader.ReadToEnd();
				}
			} catch (Exception) {
			}
			return content;
		}

		#endregion

		#region beautytip


		public List<BeautyTip> GetBeautyTipList() {
			List<BeautyTip> beautyTipList = null;
			String lang = Config.Instance.GetShortLanguage ();

			lock(mutex) {
				// Tips in the current language are used when any exist. Otherwise the German tips
				// are the fallback.
				if (db.Table<BeautyTip> ().Where (b => b.IsDeleted == 0 && b.Language == lang).Count() > 0) {
					beautyTipList = db.Table<BeautyTip> ().Where (o => o.IsDeleted == 0 && o.Language == lang).OrderBy (o => o.OrderBy).ToList ();
				} else {
					beautyTipList = db.Table<BeautyTip> ().Where (o => o.IsDeleted == 0 && o.Language == "de").OrderBy (o => o.OrderBy).ToList ();
				}
			}



			return beautyTipList;
		}

		#endregion

		#region app version

		/// <summary>
		/// Returns false when no version record, installed version or server version for this
		/// platform is known. Versions compare field by field, so installed 1.2.10 against server
		/// 1.2.9 counts as up to date.
		/// </summary>
		public bool IsAppVersionUpToDate() {
			AppVersion appVersion = null;
			lock(mutex) {
				appVersion = db.Table<AppVersion> ().FirstOrDefault ();
			}
			if (appVersion != null) {
				string installedVersion =  DependencyService.Get<IVersion> ().GetAppVersion ();
				if (installedVersion == null) {
					return false;
				}
				System.Version installedVersionParsed = new System.Version (installedVersion);

				// iOS devices use the iOS field, and every other platform uses the Android one.
				string serverVersion = Device.OS == TargetPlatform.iOS ? appVersion.LatestVersioniOS : appVersion.LatestVersionAndroid;

				if (serverVersion == null) {
					return false;
				}

				System.Version serverVersionParsed = new System.Version (serverVersion);

				return installedVersionParsed.CompareTo (serverVersionParsed) >= 0;
			} else {
				return false;
			}
		}

		#endregion

		#region html content

		public string GetHTMLContentString(string name) {
			HTMLContent content = null;
			string contentString = string.Empty;
			lock(mutex) {
				// If several rows share the name, the one with the newest LastUpdate wins. An
				// unknown name yields an empty string.
				content = db.Table<HTMLContent> ().OrderByDescending (o => o.LastUpdate).FirstOrDefault (o => o.Name == name);
			}
			if (content != null)
				contentString = content.Content;

			return contentString;
		}

		#endregion

		#region update

		/// <summary>
		/// The image is stored only for a consultant already cached, but listeners are notified in
		/// both cases.
		/// </summary>
		public void UpdateConsulantImage(ConsulantImage image) {
			lock(mutex) {
				var consulant = db.Table<Consulant> ().FirstOrDefault (o => o.Id == image.ConsulantId);
				if (consulant != null) {
					db.Execute("UPDATE Consulant SET Base64Image = ? WHERE Id = ?",image.Base64Image, image.ConsulantId);
				}
			}
			OnPropertyChanged (Config.PROPERTY_KEY_CONSULANT_IMAGE);
		}

		public void UpdateProductImage(ProductImage image) {
			lock(mutex) {
				var product = db.Table<Product> ().FirstOrDefault (o => o.Id == image.Id);
				if (product != null) {
					db.Execute("UPDATE Product SET Base64HiResImage = ? WHERE Id = ?",image.Base64HiResImage, image.Id);
				}
			}
			OnPropertyChanged (Config.PROPERTY_KEY_PRODUCT_IMAGE);
		}

		public void UpdatePartyType(PartyType partyType) {
			lock(mutex) {	
				var partyTypeFromDB = db.Table<PartyType> ().FirstOrDefault (o => o.Id == partyType.Id);
				if (partyTypeFromDB != null) {
					db.Delete<PartyType> (partyType.Id);
				}	
				db.Insert (partyType);
            }
        }

		public void UpdateProduct(Product product) {
			lock(mutex) {	
				var productFromDB = db.Table<Product> ().FirstOrDefault (o => o.Id == product.Id);
				if (productFromDB != null) {
					db.Delete<Product> (product.Id);
				}
				db.Insert (product);
            }
        }

		public void UpdateAppVersion(AppVersion appVersion) {
			lock(mutex) {	
				// The table keeps a single row: an existing record keeps its Id and is replaced by
				// the new data.
				AppVersion appVersionFromDB = db.Table<AppVersion> ().FirstOrDefault ();
				if (appVersionFromDB != null) {
					appVersion.Id = appVersionFromDB.Id;
					db.Delete<AppVersion> (appVersionFromDB.Id);
					db.Insert (appVersion);
				} else {
					// On first insert only the two version strings and LastUpdate are copied into
					// a fresh object, so the new row gets its own Id.
					AppVersion emptyVersion = new AppVersion ();
					emptyVersion.LatestVersionAndroid  = appVersion.LatestVersionAndroid;
					emptyVersion.LatestVersioniOS  = appVersion.LatestVersioniOS;
					emptyVersion.LastUpdate = appVersion.LastUpdate;
					db.Insert (emptyVersion);
				}
            }
        }

		public void UpdateBeautyTip(BeautyTip newItem) {
			lock (mutex) {
				var beautyTip = db.Table<BeautyTip> ().FirstOrDefault (o => o.Id == newItem.Id);
				if (beautyTip != null) {
					db.Delete<BeautyTip> (beautyTip.Id);
				}

				db.Insert (newItem);
            }
        }

		public void UpdateHTMLContent(HTMLContent newItem) {
			lock (mutex) {
				// HTML content is matched by Name, not Id, so a new item for the same page
				// replaces the old one even when the Id differs.
				var htmlContent = db.Table<HTMLContent> ().FirstOrDefault (o => o.Name == newItem.Name);
				if (htmlContent != null) {
					db.Delete<HTMLContent> (htmlContent.Id);
				}
				db.Insert (newItem);
            }
        }
			
		public void SetLastUpdate(string tableName, DateTime lastUpdate) {		
			lock(mutex) {	
				// One Version row per table name records when that table was last synced; a new
				// value replaces the old row.
				var lastUpdateFromDB = db.Table<Version> ().FirstOrDefault (o => o.Model == tableName);
				if (lastUpdateFromDB != null) {
					db.Delete<Version> (lastUpdateFromDB.Id);
				}
				db.Insert (new Version (tableName, lastUpdate));
			}
		}						

		public DateTime GetLastUpdate(string tableName) {
			Version tableLastUpdate = null;
			DateTime lastUpdate = new DateTime();

			lock(mutex) {				
				tableLastUpdate = db.Table<Version> ().FirstOrDefault (o => o.Model == tableName);
				// For known tables the newest LastUpdate among the rows is used. Unknown names get
				// DateTime.MinValue, which equals new DateTime(), so they are handled by the
				// fallbacks below.
				switch (tableName)
				{
					case "Product":
						Product product = db.Table<Product> ().OrderByDescending (o => o.LastUpdate).FirstOrDefault();
						if (product != null) {
							lastUpdate = product.LastUpdate;
						}
						break;
					case "PartyType":
						PartyType partyType = db.Table<PartyType> ().OrderByDescending (o => o.LastUpdate).FirstOrDefault();
						if (partyType != null) {
							lastUpdate = partyType.LastUpdate;
						}
						break;
					case "AppVersion":
						AppVersion appVersion = db.Table<AppVersion> ().OrderByDescending (o => o.LastUpdate).FirstOrDefault ();
						if (appVersion != null) {
							lastUpdate = appVersion.LastUpdate;
						}
						break;
					case "HTMLContent":
						HTMLContent htmlContent = db.Table<HTMLContent> ().OrderByDescending (o => o.LastUpdate).FirstOrDefault ();
						if (htmlContent != null) {
							lastUpdate = htmlContent.LastUpdate;
						}
						break;
					case "BeautyTip":
						BeautyTip beautyTip = db.Table<BeautyTip> ().OrderByDescending (o => o.LastUpdate).FirstOrDefault ();
						if (beautyTip != null) {
							lastUpdate = beautyTip.LastUpdate;
						}
						break;
					default:
						lastUpdate = DateTime.MinValue;
						break;
				}
			}

			//filter tableversion date and last date in table
			if (lastUpdate == new DateTime() && tableLastUpdate != null) {
				lastUpdate = tableLastUpdate.LastUpdate;
			} else if (lastUpdate == new DateTime()) {
				lastUpdate = Config.Instance.GetLatestManualUpdate ();
			} else if (tableLastUpdate != null && DateTime.Compare(tableLastUpdate.LastUpdate, lastUpdate) < 0) {
				lastUpdate = tableLastUpdate.LastUpdate;
			}
				
			return lastUpdate;
		}	
		#endregion
	}
}
