// Stand-in for Xamarin.Contacts (Xamarin.Mobile): the address book is the stand-in device's contacts, read from a
// JSON file: [{"FirstName":"..","LastName":"..","DisplayName":"..","Emails":[{"Type":"Home|Work|Other","Address":".."}]}].
// The file is AddressBook.ContactsFile (default: environment variable BEAUTYAPP_CONTACTS_FILE); no file, no contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Contacts
{
	public enum EmailType { Home, Work, Other }

	public class Email
	{
		public EmailType Type { get; set; } = EmailType.Other;
		public string Address { get; set; }
	}

	public class Contact
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string DisplayName { get; set; }
		public IEnumerable<Email> Emails { get; set; } = new List<Email> ();
	}

	public class AddressBook : IEnumerable<Contact>
	{
		public static string ContactsFile { get; set; } = Environment.GetEnvironmentVariable ("BEAUTYAPP_CONTACTS_FILE");

		static readonly JsonSerializerOptions options = new JsonSerializerOptions {
			PropertyNameCaseInsensitive = true,
			Converters = { new JsonStringEnumConverter () }
		};

		public AddressBook (Context context) { }

		// The stand-in device grants the contacts permission.
		public Task<bool> RequestPermission () => Task.FromResult (true);

		public IEnumerator<Contact> GetEnumerator ()
		{
			if (string.IsNullOrEmpty (ContactsFile) || !File.Exists (ContactsFile))
				return Enumerable.Empty<Contact> ().GetEnumerator ();
			var contacts = JsonSerializer.Deserialize<List<Contact>> (File.ReadAllText (ContactsFile), options) ?? new List<Contact> ();
			foreach (var c in contacts)
				c.Emails ??= new List<Email> ();
			return contacts.GetEnumerator ();
		}

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}
