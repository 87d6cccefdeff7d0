/*
 * Shows the shop entry page as a grid with a wish-list hint across the top and a 2×2 block of
 * category tiles. Each tile is an image with a purple caption label in the same cell. Both the
 * image and the label carry a tap recognizer, so tapping either one opens the ProductList for that
 * category. On tablets every caption and the hint use the large system font. A toolbar item opens
 * the basket, and construction logs a page view.
 */
using Xamarin.Forms;
using System.Windows.Input;
using BeautyApp.Resx;

namespace BeautyApp
{
    public class Shop : ContentPage
    {
        public Shop()
        {
            Title = AppResources.Shop;

            // Row 0 sizes to the hint text. Rows 1 and 2 share the rest of the height equally (1*
            // each), and both columns are equal, so the four tiles get the same size.
            // FillAndExpand lets the grid take the page's full height.
            Grid grid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star ) }             
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            Label wishListInfo = new Label()
            {
                Text = AppResources.WishListInfo,
                TextColor = Color.FromHex(Config.COLOR_PURPLE),
                XAlign = TextAlignment.Center,
            };

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                wishListInfo.Font = Font.SystemFontOfSize(NamedSize.Large);
            }
            // This overload takes left, right, top and bottom bounds with right and bottom
            // exclusive. So 0, 2, 0, 1 spans columns 0 and 1 in row 0.
            grid.Children.Add(wishListInfo, 0, 2, 0, 1);

            #region category 1
            // AspectFill crops the photo so it covers the whole star-sized cell.
            Image face = new Image()
            {
                Aspect = Aspect.AspectFill,
                Source = ImageSource.FromResource("BeautyApp.Images.ShopFace.jpg"),
                GestureRecognizers = 
                {
				    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnFaceCategoryClicked())
                    }
                }
            };


            // The spaces around the text give a little purple margin on each side. Start and End
            // pin the label to the bottom-left corner of the cell instead of stretching it over
            // the image.
            Label faceLabel = new Label()
            {
                Text = " " + AppResources.Face + " ",
                TextColor = Color.White,
                Font = Font.SystemFontOfSize(NamedSize.Small),
                BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                GestureRecognizers = 
                {
				    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnFaceCategoryClicked())
                    }
                }
            };
            // The label is created with the small font and switched to large only on tablets.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                faceLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
            }


            // The body tile is built the same way as the face tile and opens the BODY category.
            Image body = new Image()
            {
				Aspect=Aspect.AspectFill,
                Source = ImageSource.FromResource("BeautyApp.Images.ShopBody.jpg"),
                GestureRecognizers = 
                {
				    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnBodyCategoryClicked())
                    }
                }
			};


            Label bodyLabel = new Label()
            {
                Text = " " + AppResources.Body + " ",
                TextColor = Color.White,
                Font = Font.SystemFontOfSize(NamedSize.Small),
                BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                GestureRecognizers = 
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnBodyCategoryClicked())
                    }
                }
            };
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                bodyLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
            }
            #endregion

            #region category 2
            // The fragrance tile goes in row 2, column 0.
            Image fragrance = new Image()
            {
				Aspect=Aspect.AspectFill,
                Source = ImageSource.FromResource("BeautyApp.Images.ShopFragrance.jpg"),
                GestureRecognizers = 
                {
				    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnFragranceCategoryClicked())
                    }
                }
			};


            Label fragranceLabel = new Label()
            {
                Text = " " + AppResources.Fragrance + " ",
                TextColor = Color.White,
                Font = Font.SystemFontOfSize(NamedSize.Small),
                BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                GestureRecognizers = 
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnFragranceCategoryClicked())
                    }
                }
            };
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                fragranceLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
            }

            // The color tile goes in row 2, column 1.
            Image color = new Image()
            {
				Aspect=Aspect.AspectFill,
                Source = ImageSource.FromResource("BeautyApp.Images.ShopColor2.jpg"),
                GestureRecognizers = 
                {
				    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnColorCategoryClicked())
                    }
                }
			};


            Label colorLabel = new Label()
            {
                Text = " " + AppResources.Color + " ",
                TextColor = Color.White,
                Font = Font.SystemFontOfSize(NamedSize.Small),
                BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                GestureRecognizers = 
                {
				    new TapGestureRecognizer
                    {
                        Command = new Command(() => OnColorCategoryClicked())
                    }
                }
            };
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                colorLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
            } 
            #endregion

            // Each caption is added after its image in the same cell, so it is drawn on top of the
            // image. Adding them in the other order would hide the caption under the photo.
            grid.Children.Add(face, 0, 1);
            grid.Children.Add(faceLabel, 0, 1);
            grid.Children.Add(body, 1, 1);
            grid.Children.Add(bodyLabel, 1, 1);
            grid.Children.Add(fragrance, 0, 2);
            grid.Children.Add(fragranceLabel, 0, 2);
            grid.Children.Add(color, 1, 2);
            grid.Children.Add(colorLabel, 1, 2);
                   
			// The padding is on the page, so it insets the whole grid, including the hint row.
			Padding = new Thickness(Config.DEFAULT_PADDING);

            Content = grid;

			// The toolbar item's order is ToolbarItemOrder.Default, where ProductList uses
			// Primary, so where it shows up can vary by platform.
			this.ToolbarItems.Add(new ToolbarItem(AppResources.Basket, "notepad.png", () =>
			{
				Navigation.PushAsync(new BasketList(false, string.Empty));
				
			},ToolbarItemOrder.Default,0));

			//Tracking
			DependencyService.Get<IAnalytics>().Track("Shop (Hauptseite)");
        }

        /// <summary>
        /// Each of these four handlers pushes a new ProductList for its category, without awaiting
        /// the push.
        /// </summary>
        public void OnFaceCategoryClicked()
        {
            Navigation.PushAsync(new ProductList(Config.ShopCategory.FACE));
        }
		public void OnBodyCategoryClicked()
		{
			Navigation.PushAsync(new ProductList(Config.ShopCategory.BODY));
		}
		public void OnFragranceCategoryClicked()
		{
			Navigation.PushAsync(new ProductList(Config.ShopCategory.FRAGRANCE));
		}
		public void OnColorCategoryClicked()
		{
			Navigation.PushAsync(new ProductList(Config.ShopCategory.COLOR));
		}
    }
}
