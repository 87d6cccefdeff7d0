// Stand-in for the SQLite.Net-PCL Xamarin.Android platform: the SQLite.Net replacement does its work through
// Microsoft.Data.Sqlite, so the platform is only the marker the connection takes.
using SQLite.Net.Interop;

namespace SQLite.Net.Platform.XamarinAndroid
{
	public class SQLitePlatformAndroid : ISQLitePlatform
	{
	}
}
