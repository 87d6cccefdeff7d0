using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite.Net;

namespace BeautyApp
{
	/// <summary>
	/// Platform services that the shared pages get through DependencyService; each platform head
	/// implements them.
	/// </summary>
	public interface ILocale
	{
		string GetCurrent();
		string GetCountry();
	}

	public interface ISQLite
	{
		SQLiteConnection GetConnection();
	}

	public interface IAnalytics
	{
		void Track(string view);
		void TrackEvent(string category, string action, string label);
	}

	public interface INetwork
	{
		bool IsInternet();
	}

	public interface INotification
	{
		void DisplayNotification(string title, string message);
	}

	public interface IVersion
	{
		string GetAppVersion();
	}

	public interface IDisplay
	{
		double GetHeight();
	}

	public interface IAddressBookInformation
	{
		Task<List<Contact>> GetContacts();
	}
}
