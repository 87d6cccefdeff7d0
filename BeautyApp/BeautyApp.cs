/*
 * Builds the app's shared screen pieces and data shapes: a list cell that shows a consultant's
 * thumbnail, name, rating and a fixed heart icon, a SQLite-keyed record that stores a product
 * image as base64 text with a timestamp, a page of four tappable tiles that each push another
 * page, and a card request whose text fields start empty. The cell reads its data through string
 * bindings against whatever object is set as its binding context, and on iOS it also casts that
 * context to Consulant to size the row.
 */
namespace BeautyApp
{
	using System;

	using Xamarin.Forms;

	/// <summary>
	/// The cell expects its binding context to be a Consulant, because the property names bound
	/// below and the cast in OnBindingContextChanged both rely on that type.
	/// </summary>
	public class ConsulantCell : ViewCell
	{
		public ConsulantCell()
		{
			// Binding paths are plain strings resolved at runtime, so they must match the bound
			// object's property names exactly or the label stays empty.
			var nameLabel = new Label();
			nameLabel.SetBinding(Label.TextProperty, "Name");
			var ratingLabel = new Label
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			};
			ratingLabel.SetBinding(Label.TextProperty, "Rating");
			// The heart icon is a fixed embedded resource with no binding, so every row shows the
			// same image.
			Image Icon = new Image
			{
				Source = ImageSource.FromResource("BeautyApp.Images.heart.png"),
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			};

			var image = new Image();
			image.SetBinding(Image.SourceProperty, "ProfileThumb");
			// The 60x60 thumbnail sits inside a 70-unit absolute column, which leaves 10 units of
			// free space beside it.
			image.WidthRequest = 60;
			image.HeightRequest = 60;

			// After the fixed 70-unit column, the star columns split what is left 5:1:1; for
			// example, 275 spare units (before any column spacing) give the name about 196 and the
			// rating and icon about 39 each.
			var grid = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions =
			   {
				   new RowDefinition {Height = GridLength.Auto}
			   },
				ColumnDefinitions =
			   {
					new ColumnDefinition(){Width = new GridLength(70, GridUnitType.Absolute)},
					new ColumnDefinition(){Width = new GridLength(5, GridUnitType.Star)},
					new ColumnDefinition(){Width = new GridLength(1, GridUnitType.Star)},
				   new ColumnDefinition(){Width = new GridLength(1, GridUnitType.Star)},
			   },
				Padding = new Thickness(0, 0, 5, 0)
			};

			grid.Children.Add(image);
			grid.Children.Add(nameLabel);
			grid.Children.Add(ratingLabel);
			grid.Children.Add(Icon);

			// Every child shares row 0, the only row; these calls spread them across the four
			// columns.
			Grid.SetColumn(image, 0);
			Grid.SetColumn(nameLabel, 1);
			Grid.SetColumn(ratingLabel, 2);
			Grid.SetColumn(Icon, 3);

			this.View = grid;
		}

		/// <summary>
		/// Only on iOS, the row height steps with name length: more than 50 characters gives 90, 40
		/// to 50 gives 80, 31 to 39 gives 70, and anything shorter gives 60. A name of 45
		/// characters therefore gets 80. A null context is skipped, a context of another type makes
		/// the cast throw, and Name must not be null.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if (Device.OS == TargetPlatform.iOS)
			{
				var consultant = (Consulant)this.BindingContext;
				if (consultant != null)
				{
					if (consultant.Name.Length > 50)
					{
						this.Height = 90;
					}
					else if (consultant.Name.Length > 39)
					{
						this.Height = 80;
					}
					else if (consultant.Name.Length > 30)
					{
						this.Height = 70;
					}
					else
					{
						this.Height = 60;
					}
				}
			}
		}
	}

	public class ProductImage
	{
		/// <summary>
		/// The SQLite primary key makes Id the row key, so each id holds one stored image.
		/// </summary>
		[SQLite.Net.Attributes.PrimaryKey]
		public string Id { get; set; }

		public string Base64HiResImage { get; set; }

		public DateTime LastUpdate { get; set; }
	}

    public class Entertainment : ContentPage
    {
        public Entertainment()
        {
			this.Title = Resx.AppResources.Entertainment;

            // Row 0 sizes to the info text, and rows 1 and 2 split the remaining height equally;
            // together with two equal columns this forms four same-size tiles.
            var grid = new Grid
            {               
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions = 
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                },
                ColumnDefinitions = 
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                }
            };

            var info = new Label
            {
                Text = Resx.AppResources.ShopInfo,
                TextColor = Color.FromHex(Config.COLOR_PURPLE),
                XAlign = TextAlignment.Center
            };

            var tips = new Image
            {
                Aspect = Aspect.AspectFill,
                Source = ImageSource.FromResource("BeautyApp.Images.BeautyTips2.jpg")
            };
            // The image and its caption label each get their own recognizer, so tapping either one
            // opens the same page.
            tips.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(OnBeautyTipsClicked)
            });

            // The spaces around the text widen the purple background slightly past the words on
            // both sides.
            var tipsLabel = new Label
            {
                Text = " " + Resx.AppResources.BeautyTips + " ",
				Font = Font.SystemFontOfSize(NamedSize.Small),
				TextColor = Color.White,
                BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
            };
            tipsLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => { OnBeautyTipsClicked(); })
            });

            var mirror = new Image
            {
                Aspect = Aspect.AspectFill,
                Source = ImageSource.FromResource("BeautyApp.Images.Mirror2.jpg")
            };
            mirror.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(OnMirrorClicked)
            });
            var mirrorLabel = new Label
            {
                Text = " " + Resx.AppResources.Mirror + " ",
				Font = Font.SystemFontOfSize(NamedSize.Small),
				TextColor = Color.White,
                BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
            };
            mirrorLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(OnMirrorClicked)
            });

			var beautyCard = new Image
			{
				Aspect = Aspect.AspectFill,
                Source = ImageSource.FromResource("BeautyApp.Images.ecard.jpg")
			};
			beautyCard.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(OnBeautyCardClicked)
			});
			var beautyCardLabel = new Label
			{
				Text = " " + Resx.AppResources.BeautyCard + " ",
				TextColor = Color.White,
				Font = Font.SystemFontOfSize(NamedSize.Small),
				BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.End,
			};
			beautyCardLabel.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(OnBeautyCardClicked)
			});


			var tellAFriend = new Image
			{
				Aspect = Aspect.AspectFill,
				Source = ImageSource.FromResource("BeautyApp.Images.tell-a-friend.jpg")
			};
			tellAFriend.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(OnTellAFriendClicked)
			});
			var tellAFriendLabel = new Label
			{
				Text = " " + Resx.AppResources.TellAFriend + " ",
				TextColor = Color.White,
                Font = Font.SystemFontOfSize(NamedSize.Small),
				BackgroundColor = Color.FromHex(Config.COLOR_PURPLE),
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.End,
			};
			tellAFriendLabel.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(OnTellAFriendClicked)
			});

            // On tablets every label switches to the large font, replacing the small size set
            // above.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                info.Font = Font.SystemFontOfSize(NamedSize.Large);
                tipsLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
                mirrorLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
                beautyCardLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
                tellAFriendLabel.Font = Font.SystemFontOfSize(NamedSize.Large);
            }

            // This overload takes left, right, top and bottom, so the info text spans both columns
            // of row 0; the remaining calls take column and then row.
            grid.Children.Add(info, 0, 2, 0, 1);
            grid.Children.Add(tips, 0, 1);
            // Each label is added after its image in the same cell, so it draws on top, anchored
            // bottom-left by its Start and End options.
            grid.Children.Add(tipsLabel, 0, 1);
            grid.Children.Add(mirror, 1, 1);
            grid.Children.Add(mirrorLabel, 1, 1);
            grid.Children.Add(beautyCard, 0, 2);
			grid.Children.Add(beautyCardLabel, 0, 2);
            grid.Children.Add(tellAFriend, 1, 2);
			grid.Children.Add(tellAFriendLabel, 1, 2);

            Padding = new Thickness(Config.DEFAULT_PADDING);
            Content = grid;

            // The page view is tracked once each time the page is constructed, not each time it
            // appears.
            DependencyService.Get<IAnalytics>().Track("Entertainment");
        }

        /// <summary>
        /// Every tap pushes a new page instance, and PushAsync is not awaited, so the handler
        /// returns before the navigation finishes.
        /// </summary>
        public void OnBeautyTipsClicked()
        {
            Navigation.PushAsync(new BeautyTipList());
        }

        public void OnMirrorClicked()
        {
            Navigation.PushAsync(new Mirror());
        }

		public void OnBeautyCardClicked()
		{
			Navigation.PushAsync(new BeautyCardSelect());
		}

		public void OnTellAFriendClicked()
		{
            Navigation.PushAsync(new TellAFriendIntro());
		}
    }

	public class BeautyCardRequest
	{
		/// <summary>
		/// Every field starts as an empty string, so none of them is null before the caller sets
		/// it.
		/// </summary>
		public BeautyCardRequest()
		{
			this.Card = string.Empty;
			this.Reciepient = string.Empty;
			this.ReciepientName = string.Empty;
			this.Sender = string.Empty;
			this.Message = string.Empty;
			this.Language = string.Empty;
		}

		public string Card { get; set; }

		public string Reciepient { get; set; }

		public string ReciepientName { get; set; }

		public string Sender { get; set; }

		public string Message { get; set; }

		public string Language { get; set; }
	}
}
