/*
 * Builds a consultant's detail page from DataStore and then drives the one action chosen by
 * request.RequestType. The constructor subscribes to DataStore.PropertyChanged and asks Server to
 * update the picture; OnParentSet removes that handler once the page is taken off its parent, so
 * the shared store stops calling into a closed page. The favourite button toggles the stored flag
 * and redraws its heart. The action button either navigates to another page or sends the request
 * to Server behind a busy indicator. It then reports failure, opens the checkout, or thanks the
 * user and returns to the root.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	/// <summary>
	/// One stored consultant: picture, name, rating, place, description and favourite product, the
	/// favourite toggle, a problem report and the action of the request type that led here (0 order,
	/// 1 party, 2 coupon, 3 become a consultant, 4 vote, 6 tell a friend).
	/// </summary>
	public class ConsulantDetail : ContentPage
	{
		string consulantId;
		RequestViewModel request;
		ActivityIndicator actIn;
		Button favoriteButton;
		/// <summary>
		/// Kept in a field so OnParentSet can unsubscribe this very delegate instance; a new lambda
		/// written there would not match it.
		/// </summary>
		System.ComponentModel.PropertyChangedEventHandler imageChanged;

		public ConsulantDetail(string id, RequestViewModel request)
		{
			this.consulantId = id;
			this.request = request;

			Title = AppResources.Details;

			var consulant = DataStore.Instance.GetConsulantWithId(id);

			Image profileImage = new Image
			{
				Source = consulant.ProfileImage,
				WidthRequest = 120,
				HeightRequest = 120,
				HorizontalOptions = LayoutOptions.Center
			};

			// Swaps in the full picture once it arrives, as ProductDetail does for products, until
			// the page leaves its navigation stack.
			imageChanged = (sender, e) =>
			{
				if (e.PropertyName == Config.PROPERTY_KEY_CONSULANT_IMAGE)
				{
					profileImage.Source = DataStore.Instance.GetConsulantWithId(id).ProfileImage;
				}
			};
			DataStore.Instance.PropertyChanged += imageChanged;
			// The flag passed is true exactly when the stored consultant has no Base64Image.
			Server.Instance.LiveUpdateConsulantImage(id, consulant.Base64Image == null);

			// A filled heart when IsFavorite is 1, an outline heart otherwise; OnFavoriteClicked
			// keeps the text in step with the toggled value.
			favoriteButton = new Button
			{
				Image = "heart.png",
				Text = consulant.IsFavorite == 1 ? "\u2665" : "\u2661",
				Style = Helper.LinkButton,
				HorizontalOptions = LayoutOptions.End,
				Command = new Command(() => OnFavoriteClicked())
			};

			var details = new StackLayout
			{
				Children =
				{
					favoriteButton,
					profileImage,
					new Label { Text = consulant.Name, TextColor = Color.FromHex(Config.COLOR_PURPLE), HorizontalOptions = LayoutOptions.Center, Font = Font.SystemFontOfSize(NamedSize.Large) },
					new Label { Text = "\u2605 " + consulant.Rating, HorizontalOptions = LayoutOptions.Center },
					new Label { Text = consulant.Zip + " " + consulant.City, HorizontalOptions = LayoutOptions.Center },
					new SpacerLabel(),
					new Label { Text = consulant.Description, LineBreakMode = LineBreakMode.WordWrap },
					new Label { Text = consulant.FavoriteProduct, LineBreakMode = LineBreakMode.WordWrap, TextColor = Color.FromHex(Config.COLOR_PURPLE) }
				}
			};

			// Party requests list the party types the consultant offers.
			if (request.RequestType == (int)Config.RequestType.PARTY)
			{
				var partyTypes = DataStore.Instance.GetPartyTypes();
				foreach (var offer in DataStore.Instance.GetConsulantPartyOffers(id))
				{
					// Offers whose PartyTypeId matches no stored party type are skipped rather
					// than shown with an empty name.
					var partyType = partyTypes.FirstOrDefault(o => o.Id == offer.PartyTypeId);
					if (partyType != null)
					{
						details.Children.Add(new Label { Text = "- " + partyType.Name });
					}
				}
			}

			var actionButton = new Button
			{
				Text = ActionText(),
				Style = Helper.RedButton,
				Command = new Command(() => OnActionClicked())
			};
			var actionButtonLayout = new ButtonGrid();
			// The button sits in column 1 of the ButtonGrid, as in BeautyCardSelect.
			actionButtonLayout.Children.Add(actionButton, 1, 0);

			// A vote is offered only while voting is open for this consultant.
			actionButton.IsVisible = request.RequestType != (int)Config.RequestType.VOTE || consulant.CanBeVoted == 1;

			var reportButton = new Button
			{
				Text = AppResources.ReportProblem,
				Style = Helper.GrayLinkButton,
				Command = new Command(() => Navigation.PushAsync(new ReportProblem(id)))
			};

			details.Children.Add(new SpacerLabel());
			details.Children.Add(actionButtonLayout);
			details.Children.Add(reportButton);

			actIn = new ActivityIndicator
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				IsRunning = false,
				IsVisible = false
			};

			var layout = new RelativeLayout();
			layout.Children.Add(new ScrollView { Content = details }, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((parent) => { return parent.Width; }), Constraint.RelativeToParent((parent) => { return parent.Height; }));
			// The indicator covers the same full-size area as the scroll view and is added after
			// it, so it draws on top while a request is being sent.
			layout.Children.Add(actIn, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((parent) => { return parent.Width; }), Constraint.RelativeToParent((parent) => { return parent.Height; }));

			Padding = new Thickness(Config.DEFAULT_PADDING);
			Content = layout;

			DependencyService.Get<IAnalytics>().Track("BeraterIn Detailansicht");
		}

		protected override void OnParentSet()
		{
			base.OnParentSet();
			// Parent becomes null when the page is removed, and only then is the image handler
			// detached.
			if (Parent == null)
			{
				DataStore.Instance.PropertyChanged -= imageChanged;
			}
		}

		string ActionText()
		{
			switch (request.RequestType)
			{
				case (int)Config.RequestType.ORDER: return AppResources.SelectConsulant;
				case (int)Config.RequestType.PARTY: return AppResources.MakePartyNow;
				case (int)Config.RequestType.COUPON: return AppResources.UseCouponHere;
				case (int)Config.RequestType.MAKE_MONEY: return AppResources.BecomeConsulant;
				case (int)Config.RequestType.VOTE: return AppResources.Voting;
				case (int)Config.RequestType.TELL_A_FRIEND: return AppResources.TellAFriend;
				// Any type outside the six handled cases gets the generic Send label.
				default: return AppResources.Send;
			}
		}

		void OnFavoriteClicked()
		{
			var isFavorite = DataStore.Instance.ToggleFavoriteConsulant(consulantId);
			favoriteButton.Text = isFavorite ? "\u2665" : "\u2661";
		}

		async void OnActionClicked()
		{
			// ORDER and TELL_A_FRIEND only navigate. PARTY, COUPON, MAKE_MONEY and VOTE fall
			// through to sending the request. Any other type does nothing.
			switch (request.RequestType)
			{
				case (int)Config.RequestType.ORDER:
					await Navigation.PushAsync(new BasketList(true, consulantId));
					return;
				case (int)Config.RequestType.TELL_A_FRIEND:
					await Navigation.PushAsync(new TellAFriend(consulantId));
					return;
				case (int)Config.RequestType.PARTY:
				case (int)Config.RequestType.COUPON:
				case (int)Config.RequestType.MAKE_MONEY:
				case (int)Config.RequestType.VOTE:
					break;
				default:
					return;
			}

			// The indicator is shown for the length of the SendRequest await.
			actIn.IsRunning = true;
			actIn.IsVisible = true;
			var isSent = await Server.Instance.SendRequest(consulantId, request);
			actIn.IsRunning = false;
			actIn.IsVisible = false;

			// On failure only the error alert is shown, and the page stays where it is.
			if (!isSent)
			{
				await DisplayAlert(AppResources.YourRequest, AppResources.ErrorSendRequest, AppResources.OK);
				return;
			}

			// A successful MAKE_MONEY request goes on to the checkout instead of the thank-you
			// alert and the return to the root.
			if (request.RequestType == (int)Config.RequestType.MAKE_MONEY)
			{
				await Navigation.PushAsync(new MakeMoneyCheckout());
				return;
			}

			await DisplayAlert(AppResources.YourRequest, AppResources.ThankYou, AppResources.OK);
			Navigation.PopToRootAsync();
		}
	}
}
