/*
 * Loads contacts from the platform's address book service into an observable collection that a
 * list can bind to.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace BeautyApp
{
    public class ContactViewModel : BaseViewModel
    {
        public ContactViewModel()
        {
            // Creating the collection here means it is never null when a page binds to it, even
            // before BindContacts runs.
            ContactList = new ObservableCollection<Contact>();

        }

        public async Task BindContacts()
        {
            var addressbook = DependencyService.Get<IAddressBookInformation>();
            // When no implementation is registered Get returns null, and the list then stays empty
            // without an error.
            if (addressbook != null)
            {
                var results = await addressbook.GetContacts();
                // The bound collection is filled, so a list bound to it shows these contacts.
                foreach (var contact in results)
                    ContactList.Add(contact);
            }
        }
        public ObservableCollection<Contact> ContactList { get; set; }

    }
}
