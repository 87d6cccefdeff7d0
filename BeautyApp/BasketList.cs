/*
 * Shows the stored basket as a list and, depending on the mode chosen at construction, offers
 * either an order toolbar item or a paid-order button that sends the basket to the server. The
 * constructor subscribes to the data store's change notifications and builds the view once.
 * RenderView rebuilds the whole content and toolbar from the store, so it can run any number of
 * times. After a successful checkout the basket is emptied and the app returns to the root page,
 * and OnParentSet drops the store subscription when the page is removed.
 */
using System;

using Xamarin.Forms;

namespace BeautyApp
{
    public class BasketList : ContentPage
    {
        /// <summary>
        /// False shows the basket with an order toolbar item; true shows the confirmation button
        /// that sends the order. Set only in the constructor.
        /// </summary>
        bool FinalStep;
        /// <summary>
        /// Passed unchanged to Server.Checkout together with the basket items; defaults to an empty
        /// string.
        /// </summary>
        string SelectedConsulantId;
        Switch ConfirmTerms;
        /// <summary>
        /// Created once in the constructor and reused by every RenderView call; in final-step mode
        /// it is laid over the list and shown while Checkout runs.
        /// </summary>
        ActivityIndicator actIn;
        /// <summary>
        /// Kept in a field so that OnParentSet can remove this same delegate instance; removing a
        /// newly written lambda would not unsubscribe it.
        /// </summary>
        System.ComponentModel.PropertyChangedEventHandler basketChanged;

        public BasketList(bool finalStep = false, string selectedConsulantId = "")
        {
            this.FinalStep = finalStep;
            this.SelectedConsulantId = selectedConsulantId;

            Title = BeautyApp.Resx.AppResources.Basket;

            actIn = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                IsRunning = false,
                IsVisible = false
            };

            // Rebuilds the page whenever the stored basket changes, so emptying it after checkout
            // shows the empty-basket label. The handler is removed once the page leaves its
            // navigation stack (OnParentSet).
            basketChanged = (sender, e) =>
            {
                if (e.PropertyName == Config.PROPERTY_KEY_BASKET)
                {
                    RenderView();
                }
            };
            DataStore.Instance.PropertyChanged += basketChanged;

            // Builds the initial content; later rebuilds come from basketChanged.
            this.RenderView();

            // Only the analytics event name differs between the two modes.
            if (!finalStep)
            {
                Xamarin.Forms.DependencyService.Get<IAnalytics>().Track("Warenkorb Liste");
            }
            else
            {
                Xamarin.Forms.DependencyService.Get<IAnalytics>().Track("Warenkorb 'Jetzt kostenpflichtig bestellen'");
            }
        }

        /// <summary>
        /// A page taken off its navigation stack is no longer rebuilt by the store.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null)
            {
                DataStore.Instance.PropertyChanged -= basketChanged;
            }
        }

        private void RenderView()
        {
            // RenderView runs again on every basket change, so clearing first keeps the order item
            // from being added twice; an empty basket ends with no toolbar items at all.
            ToolbarItems.Clear();

            // Read fresh from the store on each render, so the list shows the current basket
            // contents.
            var basketItems = DataStore.Instance.GetBasketItems();

            var listView = new ListView();
            listView.ItemsSource = basketItems;
            listView.HasUnevenRows = true;
            listView.ItemTemplate = new DataTemplate(() => new BasketCell());
            // Tapping a row opens the detail page for that line's product id. Setting SelectedItem
            // back to null raises ItemSelected again, which the null check ignores, and lets the
            // same row be tapped again later.
            listView.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null)
                {
                    return;
                }

                var currentBasket = (Basket)e.SelectedItem;

                Navigation.PushAsync(new BasketDetail(currentBasket.Product.Id));

                ((ListView)sender).SelectedItem = null;
            };

            // With no items only a label is shown, and the list built above is not used.
            if (basketItems.Count == 0)
            {
                Content = new Label() 
                { 
                    Text = BeautyApp.Resx.AppResources.EmptyBasket,
                    TextColor = Color.FromHex(Config.COLOR_PURPLE)
                };
            }
            else
            {
                if (!this.FinalStep)
                {
                    StackLayout wishListView = new StackLayout
                    {
                        Children = 
                        {
                            listView,
                            new SpacerLabel(),
                            new Label() 
                            { 
                                Text = BeautyApp.Resx.AppResources.WishListCheckout, TextColor = Color.FromHex(Config.COLOR_PURPLE)
                            },
                            new SpacerLabel(40),
                        }
                    };

                    Content = wishListView;

                    // The order item starts the request flow on the user-details page with a
                    // request typed as ORDER; the basket itself is not sent from this step.
                    ToolbarItems.Add(new ToolbarItem(BeautyApp.Resx.AppResources.OrderNow, null, () =>
                    {
                        var currentRequestViewModel = new RequestViewModel();
                        currentRequestViewModel.RequestType = (int)Config.RequestType.ORDER;
                        this.Navigation.PushAsync(new AppUserDetail(gotoNextPage: true, request: currentRequestViewModel));
                    }, ToolbarItemOrder.Primary, 0)); 
                }
                else
                {

                    Button btnAccept = new Button
                    {
                        Text = BeautyApp.Resx.AppResources.OrderNowWithCosts,
                        Style = Helper.PurpleButton
                    };
                    btnAccept.Clicked += OnBtnAcceptClicked;

                    var buttonGrid = new ButtonGrid();
                    // The accept button sits in column 1, row 0 of the ButtonGrid.
                    buttonGrid.Children.Add(btnAccept, 1, 0);

                    var shopView = new StackLayout
                    {
                        Children = 
                        {
                            listView,
                            new SpacerLabel(),
                            buttonGrid,
                            new SpacerLabel()
                        }
                    };

                    // Both children fill the whole layout; actIn is added second so it is drawn
                    // above the list while it is visible.
                    var relativeLayout = new RelativeLayout();

                    relativeLayout.Children.Add
                    (
                        shopView,
                        Constraint.Constant(0),
                        Constraint.Constant(0),
                        Constraint.RelativeToParent((parent) => parent.Width),
                        Constraint.RelativeToParent((parent) => parent.Height)
                    );

                    relativeLayout.Children.Add
                        (
                            actIn,
                            Constraint.Constant(0),
                            Constraint.Constant(0),
                            Constraint.RelativeToParent((parent) => parent.Width),
                            Constraint.RelativeToParent((parent) => parent.Height)
                        );

                    Content = relativeLayout;
                }
            }

            // Applied in all three cases: empty label, basket list, and final step.
            Padding = new Thickness(Config.DEFAULT_PADDING);
        }

        /// <summary>
        /// async void because it is an event handler; an exception thrown by Checkout is not caught
        /// here. The button stays disabled while the order is sent, so it is sent once.
        /// </summary>
        async void OnBtnAcceptClicked(object sender, EventArgs e)
        {
            ((Button)sender).IsEnabled = false;
            actIn.IsRunning = true;
            actIn.IsVisible = true;
            // Reads the basket again at click time, so the items sent are those stored now, not
            // those from the last render. The indicator and button updates below run only after
            // the await completes.
            var result = await Server.Instance.Checkout(DataStore.Instance.GetBasketItems(), SelectedConsulantId);
            actIn.IsRunning = false;
            actIn.IsVisible = false;
            ((Button)sender).IsEnabled = true;

            // Only on success is the basket cleared and the app sent back to the root; on failure
            // the basket stays as it is and the re-enabled button lets the user try again.
            if(result)
            {
                DataStore.Instance.EmptyBasket();

                await DisplayAlert(BeautyApp.Resx.AppResources.OrderTransaction, BeautyApp.Resx.AppResources.OrderThankYou, BeautyApp.Resx.AppResources.OK);

                this.Navigation.PopToRootAsync();
            }
            else
            {
                await DisplayAlert(BeautyApp.Resx.AppResources.Shop, BeautyApp.Resx.AppResources.ErrorSendOrder, BeautyApp.Resx.AppResources.OK);
            }
        }
    }
}
