/*
 * Lets the user pick a consulting date and then starts a MAKE_MONEY request for choosing a
 * consultant. Each button press builds a new request holding that date as text and opens
 * AppUserDetail with it.
 */
using System;

using Xamarin.Forms;

namespace BeautyApp
{
	class MakeMoney : ContentPage
	{
		DatePicker desiredDate;

		public MakeMoney()
		{
			Title = Resx.AppResources.BecomeConsulant;

			// The picker starts at the current date and time.
			desiredDate = new DatePicker { Date = DateTime.Now };

			var buttonGrid = new ButtonGrid();

			var buttonMakeMoney = new Button {
				Text = Resx.AppResources.SelectConsulant,
				Command = new Command (() => OnSelectConsulantClicked()),
				Style = Helper.PurpleButton
			};
			buttonGrid.Children.Add(buttonMakeMoney, 1, 0);

			var scrollView = new ScrollView {
				Content = new StackLayout {
					Children = {
						new Image {
							Aspect = Aspect.AspectFit,
							Source = ImageSource.FromResource("BeautyApp.Images.MakeMoneyDetail.jpg"),
						},
						new StackLayout {
							Padding = new Thickness(Config.DEFAULT_PADDING),
							Children = {
								new Label {
									Text = Resx.AppResources.MakeMoneyInfo,
									TextColor = Color.FromHex(Config.COLOR_PURPLE),
								},
								new SpacerLabel(),
								new Label {
									Text = Resx.AppResources.ConsultingDate,
									TextColor = Color.FromHex(Config.COLOR_PURPLE),
								},
								desiredDate,
								buttonGrid
							}
						}
					}
				}
			};

			this.Content = scrollView;
			// Track event
			DependencyService.Get<IAnalytics>().Track("Geld verdienen / BeraterIn werden");
		}

		public void OnSelectConsulantClicked() {
			// A new request is created on each press, so values from an earlier press do not carry
			// over.
			var latestRequest = new RequestViewModel();
			latestRequest.RequestType = (int)Config.RequestType.MAKE_MONEY;
			// Day and month are written without leading zeros and the time in 24-hour form with
			// seconds, joined by a space.
			latestRequest.DesiredDate = String.Format ("{0:d.M.yyyy HH:mm:ss}",  desiredDate.Date);
			Navigation.PushAsync(new AppUserDetail(true, latestRequest));
		}
	}
}
