/*
 * Builds one swipeable page for each name in Cards. Each page shows the embedded image for that
 * name with two buttons. Both buttons store the chosen card in DataStore and then push either the
 * address list or the message page. Cards is the single source of both the page titles and the
 * image resource names.
 */
using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// One page per card picture; the chosen card is stored and the user goes on to the address
	/// book or straight to the message.
	/// </summary>
	public class BeautyCardSelect : CarouselPage
	{
		public static readonly string[] Cards = { "BeautyCard1", "BeautyCard2", "BeautyCard3" };

		public BeautyCardSelect()
		{
			Title = Resx.AppResources.BeautyCard;

			foreach (var card in Cards)
			{
				var addressBookButtonLayout = new ButtonGrid();
				addressBookButtonLayout.Children.Add(new Button
				{
					Text = Resx.AppResources.Addressbook,
					Style = Helper.PurpleButton,
					Command = new Command(() => OnCardChosen(card, true))
				}, 1, 0);

				var nextButtonLayout = new ButtonGrid();
				nextButtonLayout.Children.Add(new Button
				{
					Text = Resx.AppResources.Next,
					Style = Helper.RedButton,
					Command = new Command(() => OnCardChosen(card, false))
				}, 1, 0);

				Children.Add(new ContentPage
				{
					Title = card,
					Padding = new Thickness(Config.DEFAULT_PADDING),
					Content = new StackLayout
					{
						Children =
						{
							new Image
							{
								// A name such as BeautyCard2 resolves to the embedded resource
								// BeautyApp.Images.BeautyCard2.jpg, so each entry in Cards needs
								// an image of exactly that name.
								Source = ImageSource.FromResource("BeautyApp.Images." + card + ".jpg"),
								Aspect = Aspect.AspectFit,
								VerticalOptions = LayoutOptions.FillAndExpand
							},
							addressBookButtonLayout,
							nextButtonLayout,
							new SpacerLabel()
						}
					}
				});
			}

			DependencyService.Get<IAnalytics>().Track("Beauty-Card auswählen");
		}

		public void OnCardChosen(string card, bool fromAddressBook)
		{
			DataStore.Instance.SetBeautyCardCard(card);
			if (fromAddressBook)
				Navigation.PushAsync(new AddressList());
			else
				Navigation.PushAsync(new BeautyCardMessage());
		}
	}
}
