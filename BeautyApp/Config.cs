/*
 * Holds app-wide settings: enums for shop categories, pages, request types, backend status codes
 * and languages; static constants for layout, service endpoints and third-party keys; and a lazily
 * created singleton that carries per-device state. The singleton's constructor reads the device
 * locale once to pick a language and builds a localized country list. GetCountry instead works out
 * the country on every call, preferring the stored user's country over the device's.
 * CouponCodeResult is a plain result holder whose validity flag starts at zero.
 */
using System;

using System.Collections.Generic;
using Xamarin.Forms;
using System.Net.Http;

using System.Net.Http.Headers;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.MobileServices;
using BeautyApp.Resx;
using SQLite.Net;

namespace BeautyApp
{
    public sealed class Config
    {
        public enum ShopCategory { FACE, BODY, FRAGRANCE, COLOR };
        public enum AppPages
        {
            HOME, SHOP, COUPON, PARTY, MAKE_MONEY, ENTERTAINMENT, SHOP_FACE, SHOP_BODY, SHOP_FRAGRANCE, SHOP_COLOR, BEAUTY_TIPS, MIRROR, BEAUTY_CARDS, TELL_A_FRIEND, CATALOG,
            MORE, PRIVACY, TERMS, IMPRINT
        };
        public enum RequestType { ORDER, PARTY, COUPON, MAKE_MONEY, VOTE, BEAUTYCARD, TELL_A_FRIEND, EDIT_PROFILE, CATALOG };
        /// <summary>
        /// Values are set explicitly, so numeric codes map straight to members; SUCCESS is 1 and
        /// ERROR is 0, which is not the declaration order.
        /// </summary>
        public enum AzureStatusCode { SUCCESS = 1, ERROR = 0, MAIL_NOT_CONFIRMED = 2, UNDEFINED = 3  };
        public enum PageType { REGULAR_PAGE , LANDING_PAGE };
        public enum LandingPages { LANDING_PAGE_1, LANDING_PAGE_2 };
        public enum Lang { DE, EN, NL, FR };

        #region singleton
        private static object mutex = new Object();
        /// <summary>
        /// volatile makes other threads see the fully assigned reference rather than a stale null.
        /// </summary>
        private static volatile Config instance;
        public static Config Instance
        {
            get
            {
                // The outer check skips locking once the instance exists; the inner check stops
                // two threads that both saw null from each building an instance.
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                            instance = new Config();

                    }
                }
                return instance;
            }
        }
        #endregion


        // UIHelper parameter
        public static readonly double DEFAULT_PADDING = 5;
        /// <summary>
        /// Colors are six hex digits with no leading '#'.
        /// </summary>
        public static readonly string COLOR_PURPLE = "46096A";
        public static readonly string COLOR_LIGHT = "EEEEEE";

        // Overview settings
        public static readonly int ELEMENTS_TO_TAKE = 10;

        // Location search parameter (meter)
        public static readonly int DEFAULT_RADIUS = 50;

        /// <summary>
        /// Evaluated once at type initialization: the BEAUTYAPP_ENDPOINTS_URL environment variable
        /// wins when set, otherwise the built-in URL is used.
        /// </summary>
        public static readonly string DISCOVER_ENDPOINTS_URL = Environment.GetEnvironmentVariable("BEAUTYAPP_ENDPOINTS_URL") ?? "https://storage.example/config/production.json?sv=2015-12-11&ss=b&srt=o&sp=r&se=2100-12-12T00:00:00Z&st=2016-12-12T00:00:00Z&spr=https&sig=YOUR_SAS_SIGNATURE";


        // AzureBackend settings
        public static string BEAUTY_APP_ROOT_SERVER_PATH = "https://www.beauty-shop.example/";

        /// <summary>
        /// Unlike the readonly fields, this field and the root path above are plain statics and can
        /// be reassigned at runtime.
        /// </summary>
        public static string MOBILE_SERVICE_URL = "https://mobile-service.example/";
        public static string MOBILE_SERVICE_KEY = "YOUR_MOBILE_SERVICE_KEY";

        public static readonly string GA_EVENT_CATEGORY_BEAUTY_TIP = "BeautyTip";
        public static readonly string GA_EVENT_ACTION_VIEW = "View";

        public static readonly String PROPERTY_KEY_BASKET = "Basket";
        public static readonly String PROPERTY_KEY_CONSULANT_IMAGE = "ConsulantImage";
        public static readonly String PROPERTY_KEY_PRODUCT_IMAGE = "ProductImage";

        // GA
        public static readonly string GOOGLE_ANALYTICS_TRACKING_ID = "YOUR_GOOGLE_ANALYTICS_TRACKING_ID";

        // Mobile app tracking
        public static readonly string MOBILE_APP_TRACKING_ADVERTISER_ID = "YOUR_ADVERTISER_ID";
        public static readonly string MOBILE_APP_TRACKING_CONVERSION_KEY = "YOUR_CONVERSION_KEY";

        // Facebook settings
        public static readonly string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
        public static readonly string FACEBOOK_DISPLAY_NAME = "Elsanex Beauty App";

        // Google
        public static readonly string GOOGLE_API_KEY = "YOUR_GOOGLE_API_KEY";

        // Hockey app
        public static readonly string HOCKEYAPP_KEY_ANDROID = "YOUR_HOCKEYAPP_KEY_ANDROID";
        public static readonly string HOCKEYAPP_KEY_IOS = "YOUR_HOCKEYAPP_KEY_IOS";
        public const string PushNotificationsGoogleProjectNumber = "YOUR_GOOGLE_PROJECT_NUMBER";
        public const string PushNotificationsConnectionString = "Endpoint=sb://push-hub.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY";
        public const string PushNotificationsHubPath = "elsanex-production";

        /// <summary>
        /// Runs on the first access to Instance, so the locale and the resource strings are
        /// captured then; a later locale change is not picked up by that instance.
        /// </summary>
        public Config()
        {
            string loc = DependencyService.Get<ILocale>().GetCurrent().ToLower();
            if (loc != null && loc.Length > 2)
            {
                // Keeps only the two-letter prefix, e.g. "de-at" or "de_de" becomes "de"; a value
                // of exactly two letters is kept as is.
                loc = loc.Substring(0, 2);
            }
            switch (loc)
            {
                case "de":
                    language = Lang.DE;
                    break;
                case "nl":
                    language = Lang.NL;
                    break;
                case "fr":
                    language = Lang.FR;
                    break;
                // Any other prefix, including "en", falls back to German and resets loc so that
                // shortLanguage matches, e.g. "en-us" gives Lang.DE and "de".
                default:
                    language = Lang.DE;
                    loc = "de";
                    break;
            }
            shortLanguage = loc;

            // Set only here and never changed elsewhere in this class.
            latestManualUpdate = DateTime.Parse("2015-01-01");

            countryList = new List<CountryViewModel>();
            countryList.Add(new CountryViewModel() { Id = 0, Code = "DE", Country = AppResources.Germany });
            // Ids follow list position 0 to 3; this entry joins two localized country names under
            // the single code "NL".
            countryList.Add(new CountryViewModel() { Id = 1, Code = "NL", Country = AppResources.Netherlands + " / " + AppResources.Belgium });
            countryList.Add(new CountryViewModel() { Id = 2, Code = "AT", Country = AppResources.Austria });
            countryList.Add(new CountryViewModel() { Id = 3, Code = "CH", Country = AppResources.Switzerland });
        }

        private Lang language;
        private string shortLanguage;
        private List<CountryViewModel> countryList;
        private DateTime latestManualUpdate;

        public Lang GetLanguage()
        {
            return language;
        }

        public DateTime GetLatestManualUpdate()
        {
            return latestManualUpdate;
        }

        /// <summary>
        /// Returns the shared list itself, so a change made by one caller is seen by every later
        /// caller.
        /// </summary>
        public List<CountryViewModel> GetCountryList()
        {
            return countryList;
        }

        public string GetShortLanguage()
        {
            return shortLanguage;
        }

        /// <summary>
        /// Falls back to the device country when there is no stored user, when its Country is
        /// empty, or when the store throws, because the catch swallows every exception.
        /// </summary>
        public string GetCountry()
        {
            string returnValue = DependencyService.Get<ILocale>().GetCountry();
            try
            {
                AppUser appUser = DataStore.Instance.GetAppUser();
                if (!string.IsNullOrEmpty(appUser.Country))
                {
                    returnValue = appUser.Country;
                }
            }
            catch (Exception) { }

            return returnValue;
        }

    }

    public class CouponCodeResult {
        public CouponCodeResult() {
            // IsValid starts at 0 and stays 0 unless the caller sets it.
            this.IsValid = 0;
        }
        public string ConsulantId { get; set; }
        public int IsValid { get; set; }
        public string Message { get; set; }
    }
}
