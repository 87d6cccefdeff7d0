/*
 * Wraps one Azure Mobile Services client in a lazily created singleton that copies server tables
 * into the local DataStore and calls named server APIs. Update reads the PartyType, BeautyTip,
 * Product, AppVersion and HTMLContent records changed since each table's stored watermark, writes
 * them through DataStore, then moves the watermark forward. The other public methods send a JSON
 * request to an API and count it as a success only when the response status equals
 * Config.AzureStatusCode.SUCCESS. Some of them also update DataStore on success. When any of these
 * calls throws, checkServer probes the service in the background and, if the probe fails,
 * rediscovers endpoints and replaces the shared mobileService client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Xamarin.Forms;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using BeautyApp.Resx;

namespace BeautyApp
{
	public sealed class Server
	{
	    /// <summary>
	    /// Read only by the private constructor, so it must be set before the first access to
	    /// Instance. After that the singleton already exists and a new handler has no effect.
	    /// </summary>
	    public static HttpClientHandler globalHttpClientHandler;
		/// <summary>
		/// volatile so that the unlocked first null check in Instance sees a fully constructed
		/// object once another thread has published it.
		/// </summary>
		static volatile Server instance;
	    static object mutex = new Object();
	    /// <summary>
	    /// Shared by every method and replaced by makeServerAlive from a pool thread. A method that
	    /// is already awaiting a request keeps using the client it started with.
	    /// </summary>
	    private MobileServiceClient mobileService;
		/// <summary>
		/// Static flag that makes a second Update call return at once while one is still running.
		/// It is cleared only at the end of Update.
		/// </summary>
		static bool isRunningUpdates = false;

		private Server()
		{
		    // With no global handler the client uses its default HTTP pipeline. Otherwise
		    // globalHttpClientHandler is passed as the single message handler.
		    mobileService = globalHttpClientHandler == null
		        ? new MobileServiceClient(
		            Config.MOBILE_SERVICE_URL,
		            Config.MOBILE_SERVICE_KEY)
		        : new MobileServiceClient (
		                Config.MOBILE_SERVICE_URL,
		                Config.MOBILE_SERVICE_KEY,
		                new HttpMessageHandler[] {
		            globalHttpClientHandler,
		        });
		}

	    /// <summary>
	    /// Treats the service as alive if any AppVersion query completes without throwing. The
	    /// returned row is discarded. .Result blocks the calling pool thread until the query
	    /// finishes.
	    /// </summary>
	    bool isServerAlive()
	    {
	        try
	        {
                AppVersion latestVersion = mobileService.GetTable<AppVersion>()
                        .Where(o => o.LastUpdate < DateTime.Now)
                        .ToListAsync().Result.FirstOrDefault();

                return true;
	        }
	        catch (Exception e)
	        {
	            
            }

            return false;
        }

        /// <summary>
        /// Re-runs endpoint discovery and then builds a fresh client from Config, without
        /// globalHttpClientHandler. Any exception is swallowed, so a failed attempt leaves the
        /// current client in place.
        /// </summary>
        void makeServerAlive()
	    {
            try
            {
                Endpoints.DiscoverEndpoints(Config.DISCOVER_ENDPOINTS_URL);
                mobileService = new MobileServiceClient(
                    Config.MOBILE_SERVICE_URL,
                    Config.MOBILE_SERVICE_KEY);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Called from the catch block of each API method, so one failed call can trigger a
        /// probe and a client rebuild. Both run on a pool thread, so the caller (often the UI
        /// thread) is not blocked by them.
        /// </summary>
        void checkServer()
        {
            Task.Run(() =>
            {
                if (!isServerAlive())
                {
                    makeServerAlive();
                }
            });
        }

        public static Server Instance
		{
			get
			{
				// Double-checked locking: the outer check avoids taking the lock once the instance
				// exists, and the inner check stops two threads that both saw null from each
				// building a Server.
				if (instance == null)
				{
					lock (mutex)
					{
						if (instance == null)
						{
							instance = new Server();
						}
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// Returns whatever client is current at the time of the call. A later makeServerAlive
		/// replaces the field but not a reference the caller already holds.
		/// </summary>
		public MobileServiceClient GetMobileServiceClient()
		{
		    return mobileService;
		}

		/// <summary>
		/// async void, so callers cannot await it or see when it ends. Each table is synced in its
		/// own try block, so a failure in one table does not stop the tables after it.
		/// </summary>
		public async void Update()
		{
			if (isRunningUpdates)
				return;
	
			isRunningUpdates = true;
			try
		    {
                //PartyType
		        var lastUpdate = DataStore.Instance.GetLastUpdate("PartyType");
		        // The time is taken before any query. Records changed while pages are being
		        // fetched then have LastUpdate later than the saved watermark and are fetched
		        // again next run instead of being missed.
		        DateTime fetchTime = DateTime.UtcNow;
		        // Take(0) with IncludeTotalCount returns no rows, only the number of records
		        // matching the filter, which sets how many pages to request.
		        var countList =
		            await mobileService.GetTable<PartyType>()
		                .Take(0)
		                .IncludeTotalCount()
		                .Where(o => o.LastUpdate > lastUpdate)
		                .ToListAsync();
		        int totalCount = 0;
		        if (countList != null)
		        {
		            // TotalCount is a long and is narrowed to int here. If countList were null,
		            // totalCount stays 0 and the loop below does nothing.
		            totalCount = (int)((ITotalCountProvider)countList).TotalCount;
		        }

		        // Pages by offset. For example, with ELEMENTS_TO_TAKE at 100 and totalCount at
		        // 250, the loop requests Skip 0, 100 and 200, and the last page holds 50 rows.
		        for (int i = 0; i < totalCount; i += Config.ELEMENTS_TO_TAKE)
		        {
		            var processList =
		                await mobileService.GetTable<PartyType>()
		                    .Skip(i)
		                    .Take(Config.ELEMENTS_TO_TAKE)
		                    .Where(o => o.LastUpdate > lastUpdate)
		                    .ToListAsync();
		            foreach (PartyType item in processList)
		            {
		                DataStore.Instance.UpdatePartyType(item);
		            }
		        }
		        // Reached only if the count and every page succeeded. If any request throws, the
		        // old watermark stays and the whole table is fetched again next time.
		        DataStore.Instance.SetLastUpdate("PartyType", fetchTime);
		    }
		    catch (Exception e)
		    {
		    }
            // Same count, page and watermark sequence as PartyType, for BeautyTip rows.
            try
            {
                //BeautyTip
                var lastUpdate = DataStore.Instance.GetLastUpdate("BeautyTip");
                DateTime fetchTime = DateTime.UtcNow;
                var countList =
                    await mobileService.GetTable<BeautyTip>()
                        .Take(0)
                        .IncludeTotalCount()
                        .Where(o => o.LastUpdate > lastUpdate)
                        .ToListAsync();
                int totalCount = 0;
                if (countList != null)
                {
                    totalCount = (int)((ITotalCountProvider)countList).TotalCount;
                }

                for (int i = 0; i < totalCount; i += Config.ELEMENTS_TO_TAKE)
                {
                    var processList =
                        await mobileService.GetTable<BeautyTip>()
                            .Skip(i)
                            .Take(Config.ELEMENTS_TO_TAKE)
                            .Where(o => o.LastUpdate > lastUpdate)
                            .ToListAsync();
                    foreach (BeautyTip item in processList)
                    {
                        DataStore.Instance.UpdateBeautyTip(item);
                    }
                }
                DataStore.Instance.SetLastUpdate("BeautyTip", fetchTime);
            }
            catch (Exception e)
            {
            }

            // Same count, page and watermark sequence, for Product rows.
            try
            {
                //Product
                var lastUpdate = DataStore.Instance.GetLastUpdate("Product");
                DateTime fetchTime = DateTime.UtcNow;
                var countList =
                    await mobileService.GetTable<Product>()
                        .Take(0)
                        .IncludeTotalCount()
                        .Where(o => o.LastUpdate > lastUpdate)
                        .ToListAsync();
                int totalCount = 0;
                if (countList != null)
                {
                    totalCount = (int)((ITotalCountProvider)countList).TotalCount;
                }

                for (int i = 0; i < totalCount; i += Config.ELEMENTS_TO_TAKE)
                {
                    var processList =
                        await mobileService.GetTable<Product>()
                            .Skip(i)
                            .Take(Config.ELEMENTS_TO_TAKE)
                            .Where(o => o.LastUpdate > lastUpdate)
                            .ToListAsync();
                    foreach (Product item in processList)
                    {
                        DataStore.Instance.UpdateProduct(item);
                    }
                }
                DataStore.Instance.SetLastUpdate("Product", fetchTime);
            }
            catch (Exception e)
            {
            }

            // AppVersion rows are fetched in a single unpaged query, and only one row is stored.
            try
            {
                //AppVersion
                var lastUpdate = DataStore.Instance.GetLastUpdate("AppVersion");
                DateTime fetchTime = DateTime.UtcNow;
                var processList =
                    await mobileService.GetTable<AppVersion>()
                        .Where(o => o.LastUpdate > lastUpdate)
                        .ToListAsync();
                // Takes the last row in the order the server returned them, because no OrderBy is
                // applied. If nothing changed since the watermark, nothing is stored, but the
                // watermark still advances.
                var latestVersion = processList.LastOrDefault();
                if (latestVersion != null)
                {
                    DataStore.Instance.UpdateAppVersion(latestVersion);
                }
                DataStore.Instance.SetLastUpdate("AppVersion", fetchTime);
            }
            catch (Exception e)
            {
            }
            // Queued to the UI thread because the notification service is called from there. The
            // check runs after the AppVersion step, so it sees any version just stored.
            Device.BeginInvokeOnMainThread(new Action(() =>
		    {
		        if (!DataStore.Instance.IsAppVersionUpToDate())
		        {
		            DependencyService.Get<INotification>()
		                .DisplayNotification("ELSANEX Beauty App",
		                    "Im Store gibt es eine neue Version der ELSANEX Beauty App");
		        }
		    }));
		    // Same count, page and watermark sequence, for HTMLContent rows. It runs after the
		    // version check has been queued.
		    try
            {
                var lastUpdate = DataStore.Instance.GetLastUpdate("HTMLContent");
                DateTime fetchTime = DateTime.UtcNow;
                var countList =
                    await mobileService.GetTable<HTMLContent>()
                        .Take(0)
                        .IncludeTotalCount()
                        .Where(o => o.LastUpdate > lastUpdate)
                        .ToListAsync();
                int totalCount = 0;
                if (countList != null)
                {
                    totalCount = (int)((ITotalCountProvider)countList).TotalCount;
                }
                for (int i = 0; i < totalCount; i += Config.ELEMENTS_TO_TAKE)
                {
                    var processList =
                        await mobileService.GetTable<HTMLContent>()
                            .Skip(i)
                            .Take(Config.ELEMENTS_TO_TAKE)
                            .Where(o => o.LastUpdate > lastUpdate)
                            .ToListAsync();
                    foreach (HTMLContent item in processList)
                    {
                        DataStore.Instance.UpdateHTMLContent(item);
                    }
                }
                DataStore.Instance.SetLastUpdate("HTMLContent", fetchTime);
            }
            catch (Exception e)
            {
            }
            // Placed after every per-table try block. Since those blocks catch all exceptions, a
            // failed table still lets later Update calls run.
            isRunningUpdates = false;
        }

		/// <summary>
		/// Fetches the image for one consultant. The filter matches rows whose LastUpdate is later
		/// than the current UTC time, or every row for the id when forceUpdate is true. Returns
		/// true whenever the query succeeds, even if nothing matched and nothing was stored.
		/// </summary>
		public async Task<bool> LiveUpdateConsulantImage(string id, bool forceUpdate)
		{
		    try
		    {
		        var processList =
		            await mobileService.GetTable<ConsulantImage>()
		                .Where(o => o.ConsulantId == id && (o.LastUpdate > DateTime.UtcNow || forceUpdate == true))
		                .ToListAsync();
		        if (processList != null && processList.Count > 0)
		        {
		            // Only the first matching row is stored.
		            DataStore.Instance.UpdateConsulantImage(processList.FirstOrDefault());
		        }
		        return true;
		    }
		    catch (Exception e)
		    {
		        checkServer();
		    }

		    return false;
		}

		/// <summary>
		/// Same pattern as LiveUpdateConsulantImage, but matches ProductImage by its own Id.
		/// </summary>
		public async Task<bool> LiveUpdateProductImage(string id, bool forceUpdate)
		{
		    try
		    {
		        var processList =
		            await mobileService.GetTable<ProductImage>()
		                .Where(o => o.Id == id && (o.LastUpdate > DateTime.UtcNow || forceUpdate == true))
		                .ToListAsync();
		        if (processList != null && processList.Count > 0)
		        {
		            DataStore.Instance.UpdateProductImage(processList.FirstOrDefault());
		        }
		        return true;
		    }
		    catch (Exception e)
		    {
		        checkServer();
		    }

		    return false;
		}

	    public async Task<bool> SendBeautyCard(BeautyCardRequest beautyCardRequest)
	    {
	        try
	        {
	            // Field names are sent exactly as written here, spelling included. The server
	            // reads these keys.
	            var p = new Dictionary<string, string>();
	            p.Add("Reciepient", beautyCardRequest.Reciepient);
	            p.Add("Sender", beautyCardRequest.Sender);
	            p.Add("Message", beautyCardRequest.Message);
	            p.Add("Card", beautyCardRequest.Card);
	            p.Add("Language", beautyCardRequest.Language);
	            var sendString = JsonConvert.SerializeObject(p);

	            // Casting the serialized string to JToken makes a JSON string value, so the body
	            // is a quoted string whose content is the serialized object, not a JSON object.
	            JToken result = await mobileService.InvokeApiAsync("sendbeautycard", (JToken) sendString);

	            // An empty response counts as failure. A missing or non-numeric status makes the
	            // next lines throw, which lands in the catch and triggers checkServer.
	            if (result.HasValues)
	            {
	                var jtoken = result.SelectToken("status");
                    if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
	                {
	                    return true;
	                }

	            }
	        }
	        catch (Exception e)
	        {
	            checkServer();
	        }
	        return false;
	    }

	    public async Task<bool> SendAppUser(AppUser appUser)
	    {
	        try
	        {
	            // The whole AppUser object is serialized, so every serializable property goes to
	            // the server.
	            var sendString = JsonConvert.SerializeObject(appUser);

	            JToken result = await mobileService.InvokeApiAsync("sendappuser", (JToken) sendString);

	            if (result.HasValues)
	            {
	                var jtoken = result.SelectToken("status");
	                if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
	                {
	                    // The server assigns the UserGuid. It is saved locally only on success,
	                    // and later calls read it back through GetAppUser.
	                    appUser.UserGuid = result.SelectToken("UserGuid").ToString();
                        DataStore.Instance.UpdateAppUser(appUser);
	                    return true;
	                }

	            }
	        }
	        catch (Exception e)
	        {
	            checkServer();
	        }
	        return false;
	    }

	    /// <summary>
	    /// Uses the same sendappuser endpoint as SendAppUser. The "OnlyResendConfirmation" flag set
	    /// to "1" marks the request as asking only for the confirmation mail to be resent.
	    /// </summary>
	    public async Task<bool> OnlyResendConfirmation(AppUser appUser)
	    {
	        try
	        {
	            var p = new Dictionary<string, string>();
	            p.Add("UserGuid", appUser.UserGuid);
	            p.Add("Mail", appUser.Mail);
	            p.Add("Language", appUser.Language);
	            p.Add("OnlyResendConfirmation", "1");
	            var sendString = JsonConvert.SerializeObject(p);

	            JToken result = await mobileService.InvokeApiAsync("sendappuser", (JToken) sendString);

	            if (result.HasValues)
	            {
	                var jtoken = result.SelectToken("status");
	                if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
	                {
	                    return true;
	                }

	            }
	        }
	        catch (Exception e)
	        {
	            checkServer();
	        }
	        return false;
	    }

	    public async Task<bool> Checkout(List<Basket> items, string consulantId)
		{
			try {
				// Flattens each Basket into an id, name and amount. A Basket with a null Product
				// throws here and the call returns false.
				List<BasketItem> transferItems = new List<BasketItem>();
				foreach (Basket item in items)
				{
					transferItems.Add(new BasketItem() { ProductId = item.Product.Id, ProductName = item.Product.Name, Amount = item.Amount });
				}

			    BasketViewModel bvm = new BasketViewModel();
			    bvm.ConsulantId = consulantId;
			    // Needs a stored AppUser. If GetAppUser returns null this throws, and the method
			    // returns false after triggering checkServer.
			    bvm.UserGuid = DataStore.Instance.GetAppUser().UserGuid;
			    bvm.BasketItems = transferItems;

				var sendString = JsonConvert.SerializeObject(bvm);

				JToken result =
					await mobileService.InvokeApiAsync("checkout2", (JToken)sendString);

				if (result.HasValues)
				{
					var jtoken = result.SelectToken("status");
					if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
					{
						// A completed checkout lets the user rate this consultant.
						DataStore.Instance.EnableVotingForConsulant(consulantId);
						return true;
					}

				}
			}
			catch (Exception e)
			{
				checkServer();
			}
			return false;
		}

	    public async Task<bool> CheckMailConfirmation(AppUser appUser)
	    {
	        try
	        {
                var p = new Dictionary<string, string>();
                p.Add("UserGuid", appUser.UserGuid);
	            var sendString = JsonConvert.SerializeObject(p);

                JToken result = await mobileService.InvokeApiAsync("checkmailconfirmation", (JToken) sendString);

	            if (result.HasValues)
	            {
	                var jtoken = result.SelectToken("status");
	                if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
	                {
	                    // Marks the mail as confirmed locally only after the server reports
	                    // success. Any other status leaves the stored user unchanged.
	                    appUser.HasConfirmedMail = 1;
	                    DataStore.Instance.UpdateAppUser(appUser);
	                    return true;
	                }
	            }
	        }
	        catch (Exception e)
	        {
	            checkServer();
	        }
	        return false;
	    }

	    public async Task<bool> SendRequest(string consulantId, RequestViewModel rvm)
	    {
	        try
	        {
	            // Fills consultant id and user guid into the caller's view model, so the object
	            // passed in is changed even when the request fails.
	            rvm.ConsulantId = consulantId;
                rvm.UserGuid = DataStore.Instance.GetAppUser().UserGuid;
                var sendString = JsonConvert.SerializeObject(rvm);

	            JToken result =
	                await mobileService.InvokeApiAsync("sendrequest", (JToken) sendString);

	            if (result.HasValues)
	            {
	                var jtoken = result.SelectToken("status");
	                if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
	                {
	                    // A non-vote request opens voting for the consultant. A vote closes it and
	                    // adds one to the local rating, so a user can vote once per opening
	                    // request or checkout.
	                    if (rvm.RequestType != (int)Config.RequestType.VOTE)
	                    {
	                        DataStore.Instance.EnableVotingForConsulant(consulantId);
	                    }
	                    else
	                    {
	                        DataStore.Instance.DisableVotingForConsulant(consulantId);
	                        DataStore.Instance.IncrementRating(consulantId);
	                    }
	                    return true;
	                }

	            }
	        }
	        catch (Exception e)
	        {
	            checkServer();
	        }
	        return false;
	    }

	    public async Task<bool> ReportProblem(string consulantId, string reportText)
	    {
	        try
	        {
                var p = new Dictionary<string, string>();
                p.Add("UserGuid", DataStore.Instance.GetAppUser().UserGuid);
                p.Add("ConsulantId", consulantId);
	            p.Add("ReportText", reportText);
	            var sendString = JsonConvert.SerializeObject(p);

                JToken result =
	                await mobileService.InvokeApiAsync("reportproblem", (JToken) sendString);

	            if (result.HasValues)
	            {
	                var jtoken = result.SelectToken("status");
	                if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
	                {
	                    return true;
	                }

	            }
	        }
	        catch (Exception e)
	        {
	            checkServer();
	        }
	        return false;
	    }

        /// <summary>
        /// Never returns null. On failure, an exception or an unhandled status, both lists in the
        /// result are empty.
        /// </summary>
        public async Task<ConsulantViewModel> LoadConsulantList(string zipOrTerm, string country, int distance, bool showManagerOnly)
        {
            var consultantsList = new List<Consulant>();
            var partyOfferList = new List<ConsulantPartyOffer>();

            try
            {
                var p = new Dictionary<string, string>();
                p.Add("ZipOrTerm", zipOrTerm);
                p.Add("Country", country);
                p.Add("Distance", distance.ToString());
                // The key is left out entirely, not sent as "0", when only managers are not
                // requested.
                if (showManagerOnly)
                    p.Add("ManagerOnly", "1");
                var sendString = JsonConvert.SerializeObject(p);

                JToken result = await mobileService.InvokeApiAsync("loadconsulantlistV2", (JToken) sendString);

                if (result.HasValues)
                {
                    var jtoken = result.SelectToken("status");
                    if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
                    {
                        var tConsul = result.SelectToken("data");
                        consultantsList = tConsul.ToObject<List<Consulant>>();
                        var tParty  = result.SelectToken("partyOffer");
                        // On SUCCESS both lists come from the response. If "partyOffer" is absent,
                        // SelectToken returns null, this line throws, and the consultant list
                        // already read is still returned.
                        partyOfferList = tParty.ToObject<List<ConsulantPartyOffer>>();
                    }
                    else if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.UNDEFINED)
                    {
                        var tConsul = result.SelectToken("data");
                        consultantsList = tConsul.ToObject<List<Consulant>>();
                    }
                }
            }
            catch (Exception e)
            {
                checkServer();
            }
            return new ConsulantViewModel()
            {
                ConsulantList = consultantsList,
                PartyOfferList = partyOfferList
            };
        }

	    public async Task<CouponCodeResult> ValidateCouponCode(string code)
	    {
	        // Starts with default values, which are returned unchanged for an unlisted status or
	        // an exception.
	        var codeResult = new CouponCodeResult();
	        try
	        {
	            var p = new Dictionary<string, string>();
	            p.Add("CouponCode", code);
	            p.Add("UserGuid", DataStore.Instance.GetAppUser().UserGuid);
                var sendString = JsonConvert.SerializeObject(p);

	            JToken result =
	                await mobileService.InvokeApiAsync("validatecouponcode", (JToken) sendString);

	            if (result.HasValues)
	            {
	                var jtoken = result.SelectToken("status");
	                switch (Convert.ToInt32(jtoken.ToString()))
	                {
	                    case (int)Config.AzureStatusCode.SUCCESS:
	                        var active = result.SelectToken("codeactive");
	                        var topConsulant = result.SelectToken("topconsulantid");
	                        bool isActive = false;
	                        // A missing "codeactive" token counts as inactive, so the code is
	                        // reported invalid with the devalued-coupon message.
	                        if (active != null)
	                        {
	                            isActive = active.ToObject<bool>();
	                        }
                            if (topConsulant != null)
                            {
                                codeResult.ConsulantId = topConsulant.ToString();
                            }

	                        if (!isActive)
	                        {
	                            codeResult.Message = AppResources.DevaluatedCoupon;
	                        }
	                        // Converts the bool to 1 or 0. For example, codeactive true gives
	                        // IsValid 1 and leaves Message unset.
	                        codeResult.IsValid = Convert.ToInt32(isActive);
	                        break;
	                    // UNDEFINED and ERROR are handled the same way: no consultant, invalid,
	                    // and the invalid-coupon message.
	                    case (int)Config.AzureStatusCode.UNDEFINED:
                            codeResult.ConsulantId = null;
                            codeResult.IsValid = 0;
                            codeResult.Message = AppResources.InvalidCoupon;
	                        break;
	                    case (int)Config.AzureStatusCode.ERROR:
                            codeResult.ConsulantId = null;
                            codeResult.IsValid = 0;
                            codeResult.Message = AppResources.InvalidCoupon;
	                        break;
	                }
	            }
	        }
	        catch (Exception e)
	        {
	            checkServer();
	        }
	        return codeResult;
	    }

        public async Task<bool> SendMessage(string msg)
        {
            try
            {
                var p = new Dictionary<string, string>();
                // As in the other user-bound calls, a stored AppUser is needed, or this throws and
                // the call returns false.
                p.Add("UserGuid", DataStore.Instance.GetAppUser().UserGuid);
                p.Add("Msg", msg);
                var sendString = JsonConvert.SerializeObject(p);

                JToken result =
                    await mobileService.InvokeApiAsync("sendmessage", (JToken)sendString);

                if (result.HasValues)
                {
                    var jtoken = result.SelectToken("status");
                    if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
                    {
                        return true;
                    }

                }
            }
            catch (Exception e)
            {
                checkServer();
            }
            return false;
        }

        public async Task<bool> TrackReceivedPush(string notification)
        {
            try
            {
                var p = new Dictionary<string, string>();
                // DateTime.ToString uses the current culture's format, so the text the server
                // receives depends on device settings.
                p.Add("Time", DateTime.UtcNow.ToString());
                p.Add("Notification", notification);
                var sendString = JsonConvert.SerializeObject(p);

                JToken result =
                    await mobileService.InvokeApiAsync("trackreceivedpush", (JToken)sendString);

                if (result.HasValues)
                {
                    var jtoken = result.SelectToken("status");
                    if (Convert.ToInt32(jtoken.ToString()) == (int)Config.AzureStatusCode.SUCCESS)
                    {
                        return true;
                    }

                }
            }
            catch (Exception e)
            {
                checkServer();
            }
            return false;
        }
    }
}
