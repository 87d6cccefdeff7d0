/*
 * Reads the device address book and turns it into a list of Contact objects, each with a first
 * name, a last name and one email address, sorted by last name. It is registered as the
 * Xamarin.Forms dependency for IAddressBookInformation, so shared code reaches it through
 * DependencyService. The AddressBook is bound to the application context once, in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Contacts;
using Android.Provider;
using Android.Database;
using System;
using Android.Content;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.AddressBookInformation))]
namespace BeautyApp.Android
{
	public class AddressBookInformation:IAddressBookInformation
	{		
		AddressBook book;

		public AddressBookInformation ()
		{
			book = new AddressBook(Xamarin.Forms.Forms.Context.ApplicationContext);
		}

		public async Task<List<Contact>> GetContacts()
		{
			var contacts = new List<Contact>();

			// Permission is awaited first. If it is refused, the method returns the empty list it
			// started with rather than throwing.
			bool result = await book.RequestPermission ();
			if (result) {
				{
					if (!book.Any()) {
						Console.WriteLine("No contacts found");
					} else {
						foreach (var con in book.OrderBy(c => c.LastName))
						{
							var contact = new Contact()
							{							
								FirstName = con.FirstName,
								LastName = con.LastName
							};

							var email = string.Empty;
							// One address is picked per person in type order Home, then Work, then
							// Other, then whichever comes first; a contact with a Work and an
							// Other address gets the Work one.
							if (con.Emails.Any(p => p.Type == EmailType.Home))
							{
								email = con.Emails.First(p => p.Type == EmailType.Home).Address;
							}
							else if (con.Emails.Any(p => p.Type == EmailType.Work ))
							{
								email = con.Emails.First(p => p.Type == EmailType.Work).Address;
							}
							else if (con.Emails.Any(p => p.Type == EmailType.Other ))
							{
								email = con.Emails.First(p => p.Type == EmailType.Other).Address;
							}
							else if (con.Emails.Any() ) 
							{	
								email = con.Emails.First().Address;
							}

							// People with no email address at all are left out of the result.
							if (email != string.Empty) 
							{
								contact.Email = email;
								contacts.Add (contact);
							}
						}
					}
				}
			}

			return contacts;
		}

	}
}
