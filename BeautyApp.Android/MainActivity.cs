/*
 * Android entry activity that starts the shared Forms App, first setting up push registration,
 * crash reporting, the local SQLite database, the mobile services client, analytics and install
 * tracking. On first run it copies a bundled database asset into place, and whether the file
 * already existed decides if the install tracker treats the device as an existing user. It then
 * picks the App's start page from the launching intent: a "param" extra, a deep link carrying pid
 * and pageType, or the default page. OnResume reuses the tracker built in OnCreate to report each
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using Android.Gms.Analytics;
using BeautyApp;
using Microsoft.WindowsAzure.MobileServices;
using SQLite.Net.Platform.XamarinAndroid;
using System.IO;
using SQLite.Net;
using Com.Mobileapptracker;
using HockeyApp.Android;
using Android.Webkit;
using Rivets;

namespace BeautyApp.Android
{
    /// <summary>
    /// Orientation and screen-size changes are handled by the activity instead of recreating it,
    /// and the intent filter lets browsable VIEW intents with this scheme and the "landingpage"
    /// host open it.
    /// </summary>
    [Activity(Label = "ELSANEX Beauty", MainLauncher = false, Theme = "@style/Custom.Holo", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    [IntentFilter(new[] { global::Android.Content.Intent.ActionView }, Categories = new[] { global::Android.Content.Intent.CategoryDefault, global::Android.Content.Intent.CategoryBrowsable }, DataScheme = "jafrabeautyapp", DataHost = "landingpage")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        public Tracker AnalyticsTracker;
        private MobileAppTracker _mobileAppTracker;
        // Set at the very start of OnCreate, so it refers to the most recently created instance.
        public static MainActivity instance;

        protected override void OnCreate(Bundle bundle)
        {
            instance = this;
            base.OnCreate(bundle);
            RegisterWithGCM();
            CrashManager.Register(this, Config.HOCKEYAPP_KEY_ANDROID, new HockeyAppCrashManagerSettings());

            //remove status bar
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);

            //copy DB
            bool existingUser = true;
            var dbPath = new SQLite_Android().GetPath();
            var sqlitePath = "BeautyAppSQLite.db3";

            // A missing database file marks a first run: the asset copy is written to dbPath and
            // existingUser becomes false.
            if (!File.Exists(dbPath))
            {
                existingUser = false;
                using (var stream = Assets.Open(sqlitePath))
                {
                    using (var dest = File.Create(dbPath))
                    {
                        stream.CopyTo(dest);
                    }
                }
            }

            // Forms.Init must come before the analytics setup below, which reads Forms.Context.
            Xamarin.Forms.Forms.Init(this, bundle);

            CurrentPlatform.Init();

            AnalyticsTracker = GoogleAnalytics.GetInstance(Xamarin.Forms.Forms.Context).NewTracker(Config.GOOGLE_ANALYTICS_TRACKING_ID);
            _mobileAppTracker = MobileAppTracker.Init(this.ApplicationContext, Config.MOBILE_APP_TRACKING_ADVERTISER_ID, Config.MOBILE_APP_TRACKING_CONVERSION_KEY);
            // Only a device that already had the database file is flagged as an existing user.
            if (existingUser) _mobileAppTracker.ExistingUser = true;

            string android_id = global::Android.Provider.Settings.Secure.GetString(this.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);
            _mobileAppTracker.SetAndroidId(android_id);

            string deviceId = ((TelephonyManager)this.GetSystemService(TelephonyService)).DeviceId;
            _mobileAppTracker.SetDeviceId(deviceId);

            string appPage = Intent.GetStringExtra("param");
            // A "param" extra takes precedence over any deep-link data on the same intent.
            if (appPage != null)
            {                
                LoadApplication(new App(appPage));
            }
            else if (Intent.HasExtra("al_applink_data") || (Intent.Data != null && Intent.Data.Scheme == "jafrabeautyapp"))
            {
                // Presence of the App Links extra as a string selects the parse path: with it, the
                // full DataString is parsed by Rivets; without it, the query of Intent.Data is read
                // when the intent has one.
                var al_applink_data = Intent.GetStringExtra("al_applink_data");
                string pid = string.Empty;
                string pageType = string.Empty;
                if (al_applink_data != null)
                {
                    // Rivets parses the whole DataString; its InputQueryParameters supply pid and
                    // pageType.
                    AppLinkUrl deepLinkUrl = new AppLinkUrl(Intent.DataString);
                    if (deepLinkUrl != null)
                    {
                        if (deepLinkUrl.InputQueryParameters.ContainsKey("pid"))
                        {
                            pid = deepLinkUrl.InputQueryParameters["pid"];
                        }
                        if (deepLinkUrl.InputQueryParameters.ContainsKey("pageType"))
                        {
                            pageType = deepLinkUrl.InputQueryParameters["pageType"];
                        }
                    }
                }
                else if (Intent.Data != null)
                {
                    // Without the App Links extra, the query is read straight from the intent's
                    // Uri.
                    var queryParameterNames = Intent.Data.QueryParameterNames;
                    if (queryParameterNames != null)
                    {
                        if (queryParameterNames.Contains("pid"))
                        {
                            pid = Intent.Data.GetQueryParameter("pid");
                        }
                        if (queryParameterNames.Contains("pageType"))
                        {
                            pageType = Intent.Data.GetQueryParameter("pageType");
                        }
                    }
                }
                // Both values are needed to open a specific page; a link with pid=12 but no
                // pageType still starts the default App.
                if (string.IsNullOrEmpty(pageType) || string.IsNullOrEmpty(pid))
                    LoadApplication(new App());
                else
                    LoadApplication(new App(pid, pageType));
            }
            else
            {
                LoadApplication(new App());
            }

            // Independent of which start page was chosen, a "msg" extra is reported to the server
            // as a received push.
            string message = Intent.GetStringExtra("msg");
            if (message != null)
            {
                Server.Instance.TrackReceivedPush(message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, including right after OnCreate, so each return to the
            // foreground is measured as a session.
            _mobileAppTracker.SetReferralSources(this);
            _mobileAppTracker.MeasureSession();
        }

        private void RegisterWithGCM()
        {
            // Check to ensure everything's set up right
            Gcm.Client.GcmClient.CheckDevice(this);
            // The device and manifest checks run before Register.
            Gcm.Client.GcmClient.CheckManifest(this);

            // Register for push notifications
            global::Android.Util.Log.Info("MainActivity", "Registering...");
            Gcm.Client.GcmClient.Register(this, "YOUR_GCM_SENDER_ID");
        }
    }
}
