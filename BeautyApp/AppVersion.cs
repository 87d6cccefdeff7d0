/*
 * Persisted record of the newest app version for Android and iOS and the time of the last update,
 * stored as a SQLite row through the SQLite.Net attributes.
 */
using System;
using SQLite.Net.Attributes;
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
    public class AppVersion
    {
        public AppVersion()
        {
        }

        public AppVersion(string latestVersionAndroid, string latestVersioniOS, DateTime lastUpdate)
        {
            this.LatestVersionAndroid = latestVersionAndroid;
            this.LatestVersioniOS = latestVersioniOS;
            this.LastUpdate = lastUpdate;
        }

        /// <summary>
        /// SQLite assigns Id on insert, so the three-argument constructor leaves it at zero until
        /// the row is saved.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }
        public string LatestVersionAndroid { get; set; }
        public string LatestVersioniOS { get; set; }
        public DateTime LastUpdate { get; set; }
    }
}
