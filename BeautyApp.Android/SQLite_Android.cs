/*
 * Supplies SQLite.Net connections and database file paths in the app's personal folder.
 * GetConnection opens a new connection on the file from GetPath on each call. GetAzurePath names a
 * second file in the same folder, which GetConnection does not open.
 */
using System;
using Xamarin.Forms;
using System.IO;
using SQLite.Net;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.SQLite_Android))]
namespace BeautyApp.Android
{
	public class SQLite_Android : ISQLite
	{
		public SQLite_Android ()
		{
		}
		public SQLiteConnection GetConnection () {
		    var fileName = GetPath ();

			// SQLite.Net needs this Xamarin.Android platform object to reach the native SQLite
			// library.
			var platform = new SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid();
			var connection = new SQLite.Net.SQLiteConnection(platform, fileName);
			return connection;
		}

		public string GetPath() {
			var sqliteFilename = "BeautyAppSQLite.db3";
			var documentsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
			string libraryPath = Path.Combine (documentsPath, sqliteFilename);	
			return libraryPath;
		}

		public string GetAzurePath() {
			var sqliteFilename = "BeautyAppSQLiteAzure.db3";
			var documentsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
			string libraryPath = Path.Combine (documentsPath, sqliteFilename);	
			return libraryPath;
		}
	}
}
