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
            ContactList = new ObservableCollection<Contact>();

        }

        /// <summary>
        /// With no address book service registered, the list stays empty.
        /// </summary>
        public async Task BindContcts()
        {
            var addressbook = DependencyService.Get<IAddressBookInformation>();
            if (addressbook != null)
            {
                var results = await addressbook.GetContacts();
                // A new collection is assigned rather than filled, so any list bound to the old
                // one does not see these contacts.
                ContactList = new ObservableCollection<Contact>(results);
            }
        }
        public ObservableCollection<Contact> ContactList { get; set; }

    }
}
