/*
 * Lists the products of one shop category with a search bar above the list. The constructor stores
 * the category as an int and sets the page title. It then builds the view once through RenderView,
 * which loads products from the DataStore for that category and a search term. Pressing search
 * reloads the list for the typed text. Clearing the box reloads it for the empty term. Choosing a
 * row opens that product's detail page.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BeautyApp.Resx;
using System;

namespace BeautyApp
{
    public class ProductList : ContentPage
    {
        /// <summary>
        /// Holds the category's underlying enum value, because DataStore.GetProductList takes an
        /// int.
        /// </summary>
        int shopCategory;

        private ListView listView;

        public ProductList(Config.ShopCategory category)
        {
            listView = new ListView();
            // Convert.ToInt32 on an enum yields its underlying numeric value, not the position of
            // its name.
            shopCategory = Convert.ToInt32(category);

            // There is no default case, so a category outside these four leaves Title unset.
            switch (category)
            {
                case Config.ShopCategory.FACE:
                    Title = AppResources.Face;
                    break;
                case Config.ShopCategory.BODY:
                    Title = AppResources.Body;
                    break;
                case Config.ShopCategory.FRAGRANCE:
                    Title = AppResources.Fragrance;
                    break;
                case Config.ShopCategory.COLOR:
                    Title = AppResources.Color;
                    break;
            }

            // The first load uses an empty search term.
            RenderView(string.Empty);

            // The toolbar item opens the basket with the same arguments Shop uses.
            this.ToolbarItems.Add(new ToolbarItem(AppResources.Basket, "notepad.png", () =>
            {
                Navigation.PushAsync(new BasketList(false, string.Empty));

            }, ToolbarItemOrder.Primary, 0));

            //Tracking
            DependencyService.Get<IAnalytics>().Track("Produkt (Shop) Liste");
        }

        /// <summary>
        /// Assigns the list's source, template and selection handler, then places the search bar
        /// above the list as the page content.
        /// </summary>
        void RenderView(string searchTerm)
        {
            List<Product> products = DataStore.Instance.GetProductList(shopCategory, searchTerm);

            listView.HasUnevenRows = true;
            listView.ItemsSource = products;
            listView.ItemTemplate = new DataTemplate(() => { return new ProductCell(); });
            // Choosing a row pushes the detail page for that product's Id, then clears the
            // selection. Clearing it lets the same row be chosen again.
            listView.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null)
                    return; //ItemSelected is called on deselection, which results in SelectedItem being set to null

                string id = ((Product)e.SelectedItem).Id;
                Navigation.PushAsync(new ProductDetail(id));
                ((ListView)sender).SelectedItem = null; //de-select the row

            };

            //create search bar
            SearchBar searchBar = new SearchBar
            {
                Placeholder = AppResources.Searching
            };
            searchBar.SearchButtonPressed += OnSearchButtonPressed;
            searchBar.TextChanged += OnTextChanged;

            //καθολικό stackLayout
            StackLayout stackLayout = new StackLayout();

            stackLayout.Children.Add(searchBar);
            stackLayout.Children.Add(listView);

            Content = stackLayout;
        }

        void OnSearchButtonPressed(object sender, EventArgs e)
        {
            //grab the contents of the search bar
            SearchBar searchBar = (SearchBar)sender;
            // Only the source is replaced; the template and the selection handler set in
            // RenderView stay in place.
            List<Product> products = DataStore.Instance.GetProductList(shopCategory, searchBar.Text);

            listView.ItemsSource = products;
        }

        void OnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            // Typing does not filter anything. Only a change to an empty box reloads, with the
            // same empty-term query as the first load.
            if (textChangedEventArgs.NewTextValue == string.Empty)
            {
                List<Product> products = DataStore.Instance.GetProductList(shopCategory, string.Empty);

                listView.ItemsSource = products;
            }
        }
    }
}
