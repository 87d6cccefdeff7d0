/*
 * Shows one product looked up by code, lets the user pick an amount from 1 to 10, adds that many
 * to the basket and then returns to the previous page. If the stored product has no
 * high-resolution image yet, a fixed size is reserved for it, and the server's live image update
 * is called with a flag saying whether the image is missing. The imageChanged handler on the data
 * store swaps the picture in when the store reports an image change. The layout is a single
 * scrolling column on phones and a two-column grid on other devices.
 */
using System;

using Xamarin.Forms;

namespace BeautyApp
{
    public class ProductDetail : ContentPage
    {
        /// <summary>
        /// Stored so that OnParentSet can unsubscribe this same delegate.
        /// </summary>
        System.ComponentModel.PropertyChangedEventHandler imageChanged;

        public ProductDetail(string code)
        {
            Title = BeautyApp.Resx.AppResources.Details;

            // The code must resolve to a product: its fields are read right below and again in the
            // click handler, which captures this instance.
            var product = DataStore.Instance.GetProductWithCode(code);

            // The same Image instance goes into whichever layout is built below and is the one
            // imageChanged updates.
            Image productImage = new Image
            {
                Source = product.ProductHiResImage,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            // Swaps in the high-resolution picture once it arrives. Setting the size requests to
            // -1 removes the fixed 240 size so the image uses its natural size. This handler
            // fires for any product's image change until the page leaves its navigation stack.
            imageChanged = (sender, e) =>
            {
                if (e.PropertyName == Config.PROPERTY_KEY_PRODUCT_IMAGE)
                {
                    // Re-reads the product by code instead of using the captured product, so the
                    // image comes from the store's current entry.
                    productImage.Source = DataStore.Instance.GetProductWithCode(code).ProductHiResImage;
                    productImage.WidthRequest = -1;
                    productImage.HeightRequest = -1;
                }
            };
            DataStore.Instance.PropertyChanged += imageChanged;

            // While no high-resolution image is stored, a fixed 240 by 240 size keeps room for it;
            // imageChanged resets both requests to -1 when the image changes.
            if (product.Base64HiResImage == null)
            {
                productImage.WidthRequest = 240;
                productImage.HeightRequest = 240;
            }

            // The second argument is true exactly when the high-resolution image is still missing.
            Server.Instance.LiveUpdateProductImage(code, product.Base64HiResImage == null);

            // Picker

            var picker = new Picker { Title = BeautyApp.Resx.AppResources.Amount };

            // The items are the strings 1 to 10, so index i holds the text of i + 1.
            for(int i = 1; i < 11; i++)
            {
                picker.Items.Add(i.ToString());
            }

            // Preselects the first item, 1, so the click handler reads a valid index by default.
            picker.SelectedIndex = 0;

            // Button

            Button basketButton = new Button
            {
                Text = BeautyApp.Resx.AppResources.AddToBasket, 
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = Helper.PurpleButton
            };
            basketButton.Clicked += async (sender, e)=>
            {
                // The amount is parsed back from the item text: index 3 holds "4", so a Basket
                // with count 4 is added.
                var count = Convert.ToInt32(picker.Items[picker.SelectedIndex]);

                // The Basket is built from the product fetched when the page was created.
                DataStore.Instance.AddToBasket(new Basket(product, count));

                await DisplayAlert(BeautyApp.Resx.AppResources.Basket, BeautyApp.Resx.AppResources.ProductAdded, BeautyApp.Resx.AppResources.OK);

                // Runs only after the alert is dismissed and returns to the page that opened these
                // details.
                Navigation.PopAsync(); 
            };

            ScrollView productView;

            // A view can have only one parent, and picker, basketButton and productImage appear in
            // both layouts, so only one layout is built, chosen by device idiom.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                productView = new ScrollView
                {
                    Content = new StackLayout
                    {
                        Padding = new Thickness(Config.DEFAULT_PADDING),
                        Children =
                        {
                            new StackLayout
                            {
                                // On phones the name, image, description, size and the
                                // amount/button row are stacked in one vertical column.
                                Orientation = StackOrientation.Vertical,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                Children =
                                {
                                    new Label
                                    {
                                        Text = product.Name,
                                        HorizontalOptions = LayoutOptions.Start,
                                        FontAttributes = FontAttributes.Bold,
                                        LineBreakMode = Xamarin.Forms.LineBreakMode.WordWrap
                                    },
                                    productImage,
                                    new Label
                                    {
                                        Text = product.Description,
                                        TextColor = Color.FromHex(Config.COLOR_PURPLE),
                                        HorizontalOptions = LayoutOptions.StartAndExpand
                                    },
                                    new SpacerLabel(),
                                    new Label
                                    {
                                        Text = product.ContentAndUnit,
                                        HorizontalOptions = LayoutOptions.Start
                                    },
                                    new SpacerLabel(),
                                    new StackLayout
                                    {
                                        Orientation = StackOrientation.Horizontal,
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                        Children =
                                        {
                                            picker,
                                            basketButton,
                                        }
                                    },
                                    new SpacerLabel()
                                }
                            },
                        }
                    }
                };
            }
            else
            {
                // In the grid the image is pinned to the top-left of its cell instead of being
                // centered.
                productImage.HorizontalOptions = LayoutOptions.Start;
                productImage.VerticalOptions = LayoutOptions.Start;

                // One auto-height row and two equal star columns: the image fills column 0, and
                // column 1 holds the description, size and the amount/button row.
                var productGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions = 
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    }
                };

                // Column 0, row 0 of the grid.
                productGrid.Children.Add(productImage, 0, 0);
                productGrid.Children.Add(new StackLayout { Children = 
                    { 
                        new Label
                        {
                            Text = product.Description,
                            TextColor = Color.FromHex(Config.COLOR_PURPLE),
                            HorizontalOptions = LayoutOptions.StartAndExpand
                        },
                        new SpacerLabel(),
                        new Label
                        {
                            Text = product.ContentAndUnit,
                            HorizontalOptions = LayoutOptions.Start
                        },
                        new SpacerLabel(),
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Children =
                            {
                                picker,
                                basketButton,
                            }
                        }
                    } 
                }, 1, 0);
                    
                // On devices other than phones the product name appears above the grid in the
                // large named font size.
                productView = new ScrollView
                {
                    Content = new StackLayout
                    {
                        Padding = new Thickness(Config.DEFAULT_PADDING),
                        Children =
                        {
                            new StackLayout
                            {
                                Orientation = StackOrientation.Vertical,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                Children =
                                {
                                    new Label
                                    {
                                        Text = product.Name,
                                        HorizontalOptions = LayoutOptions.Start,
                                        FontAttributes = FontAttributes.Bold,
                                        Font = Font.SystemFontOfSize(Xamarin.Forms.NamedSize.Large),
                                        LineBreakMode = Xamarin.Forms.LineBreakMode.WordWrap
                                    },
                                    productGrid,
                                }
                            },
                        }
                    }
                };
            }

            // The chosen layout becomes the page content, and analytics is tracked once each time
            // the page is constructed.
            Content = productView;
            DependencyService.Get<IAnalytics>().Track("Produkt (Shop) Detailsansicht");
        }

        /// <summary>
        /// A page taken off its navigation stack no longer follows image changes.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null)
            {
                DataStore.Instance.PropertyChanged -= imageChanged;
            }
        }
    }
}
