/*
 * Shows the device's contacts in a list of name and email, and tapping one stores its email as the
 * beauty-card recipient in the shared DataStore before opening the message page. The contacts are
 * reloaded through a new ContactViewModel each time the page appears, so the list follows the
 * address book's current state.
 */
using System;

using Xamarin.Forms;

namespace BeautyApp
{
    public class AddressList : ContentPage
    {
        ListView listView;
        private ContactViewModel contactViewModel;

        public AddressList()
        {
            Title = Resx.AppResources.Addressbook;

            Padding = new Thickness(Config.DEFAULT_PADDING);

            listView = new ListView
            {
                ItemTemplate = new DataTemplate(typeof(TextCell))
            };
            // DisplayName is built by Contact as last name, then first name.
            listView.ItemTemplate.SetBinding(TextCell.TextProperty, "DisplayName");
            listView.ItemTemplate.SetBinding(TextCell.DetailProperty, "Email");
            listView.ItemTapped += (sender, e) =>
            {
                if (e.Item == null)
                {
                    return;
                }

                // The cast relies on ItemsSource holding Contact objects, which OnAppearing sets.
                var contact = (Contact)e.Item;

                // Mailadresse setzen
                DataStore.Instance.SetBeautyCardMail(contact.Email);
                // goto next page
                Navigation.PushAsync(new BeautyCardMessage());
            };

            var layout = new StackLayout();
            layout.Children.Add(listView);

            Content = layout;
        }
        /// <summary>
        /// As an async void override, the base call runs first, and the list has no new items until
        /// BindContacts has finished.
        /// </summary>
        protected async override void OnAppearing()
        {
            base.OnAppearing();

            this.contactViewModel = new ContactViewModel();

            await this.contactViewModel.BindContacts();
            // The list gets the new view model's collection each time.
            listView.ItemsSource = this.contactViewModel.ContactList;
        }
    }
}
