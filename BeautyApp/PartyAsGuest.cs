/*
 * Lets a guest pick a desired consulting date, which defaults to now. On a button press it hands
 * that date to the user detail page as a Details request flagged as a guest party.
 */
using System;
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class PartyAsGuest : ContentPage
	{
		private DatePicker desiredDate;

		public PartyAsGuest()
		{
			Title = AppResources.ToParty;
			Padding = new Thickness(Config.DEFAULT_PADDING);

			desiredDate = new DatePicker
			{
				Date = DateTime.Now
			};

			var requestButtonGrid = new ButtonGrid();
			// Placed in column 1, row 0 of the grid and styled with the shared purple button
			// style.
			requestButtonGrid.Children.Add(new Button
			{
				Text = AppResources.SelectConsulant,
				Command = new Command(() => { OnSelectConsulantClicked(); }),
				Style = Helper.PurpleButton
			},
			1, 0);

			Content = new ScrollView
			{
				Content = new StackLayout 
				{
					Children = 
					{
						new Label 
						{
							Text = AppResources.PartyGuestInfo,
							TextColor = Color.FromHex(Config.COLOR_PURPLE)
						},
						new SpacerLabel(),
						new Label 
						{
							Text = AppResources.ConsultingDate,
							TextColor = Color.FromHex(Config.COLOR_PURPLE)
						},
						desiredDate,
						requestButtonGrid,
					}
				}
			};

			DependencyService.Get<IAnalytics>().Track("Party machen (als Gast)");
		}

		/// <summary>
		/// The custom format writes day and month without leading zeros and the time in 24-hour
		/// form; the colons follow the current culture's time separator.
		/// </summary>
		public void OnSelectConsulantClicked()
		{
			var request = new RequestViewModel();
			request.RequestType = (int)RequestType.Details;
			request.DesiredDate = string.Format("{0:d.M.yyyy HH:mm:ss}", desiredDate.Date);
			request.PartyAsGuest = 1;

			Navigation.PushAsync(new AppUserDetail(true, request));
		}
	}
}
