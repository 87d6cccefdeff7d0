/*
 * Holds one user's stored profile, keyed for SQLite by an auto-incremented Id, and decides through
 * IsComplete whether the fields a given request type needs are filled in.
 */
using SQLite.Net.Attributes;
using Xamarin.Forms;

namespace BeautyApp
{
	public class AppUser 
	{
		public AppUser()
		{
		}

		/// <summary>
		/// SQLite.Net fills this key on insert; before that it holds the int default 0.
		/// </summary>
		[AutoIncrement, PrimaryKey]
		public int Id 
		{ 
			get;
			set;
		}

		public string UserGuid 
		{ 
			get;
			set;
		}

		public string FirstName 
		{ 
			get;
			set;
		}

		public string LastName 
		{ 
			get;
			set;
		}

		public string Street 
		{ 
			get;
			set;
		}

		public string Zip 
		{ 
			get;
			set;
		}

		public string City 
		{ 
			get;
			set;
		}

		public string Mail 
		{ 
			get;
			set;
		}

		public string Phone 
		{ 
			get;
			set;
		}

		public string Language 
		{ 
			get;
			set;
		}

		public string Country 
		{ 
			get;
			set;
		}

		public int HasConfirmedTerms 
		{ 
			get;
			set;
		}

		public int HasConfirmedMail 
		{ 
			get;
			set;
		}

		public string Platform 
		{ 
			get;
			set;
		}

		public string DeviceType 
		{ 
			get;
			set;
		}

		/// <summary>
		/// Each request type checks its own fields, and null and empty both count as missing:
		/// Details needs names, street, zip, city and mail; Mail needs only mail; ZIP needs only
		/// zip; Unsubscribe needs zip and mail; UserData and Countries need nothing; any other
		/// value, such as Coupon, needs names, zip and mail. A user with only Zip and Mail set
		/// passes Unsubscribe but fails Details.
		/// </summary>
		public bool IsComplete(int requestType)
		{
			if(requestType == (int)RequestType.Details)
			{
				if(string.IsNullOrEmpty(FirstName) ||
				string.IsNullOrEmpty(LastName) ||
				string.IsNullOrEmpty(Street) ||
				string.IsNullOrEmpty(Zip) ||
				string.IsNullOrEmpty(City) ||
				string.IsNullOrEmpty(Mail))
				{
					return false;
				}

				return true;
			}

			if(requestType == (int)RequestType.Mail)
			{
				if(string.IsNullOrEmpty(Mail))
				{
					return false;
				}

				return true;
			}

			if(requestType == (int)RequestType.ZIP)
			{
				if(string.IsNullOrEmpty(Zip))
				{
					return false;
				}

				return true;
			}

			if(requestType == (int)RequestType.Unsubscribe)
			{
				if(string.IsNullOrEmpty(Zip) || string.IsNullOrEmpty(Mail))
				{
					return false;
				}

				return true;
			}

			if(requestType == (int)RequestType.UserData || requestType == (int)RequestType.Countries)
			{
				return true;
			}

			if(string.IsNullOrEmpty(FirstName) ||
				string.IsNullOrEmpty(LastName) ||
				string.IsNullOrEmpty(Zip) ||
				string.IsNullOrEmpty(Mail))
			{
				return false;
			}

			return true;
		}
	}
}
