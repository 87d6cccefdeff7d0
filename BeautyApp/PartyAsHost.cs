/*
 * Follows the same flow as the guest page but for a host: the chosen date goes to the user detail
 * page as a Details request with PartyAsGuest set to 0.
 */
using System;
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class PartyAsHost : ContentPage
	{
		private DatePicker desiredDate;

		public PartyAsHost()
		{
			Title = AppResources.ToParty;
			Title = AppResources.MakeMoney;
			Padding = new Thickness(Config.DEFAULT_PADDING);

			desiredDate = new DatePicker
			{
				Date = DateTime.Now
			};

			// The select button here is added straight to the stack, with no ButtonGrid and no
			// shared style.
			Content = new ScrollView
			{
				Content = new StackLayout 
				{
					Children = 
					{
						new Label 
						{
							Text = AppResources.PartyHostInfo,
							TextColor = Color.FromHex(Config.COLOR_PURPLE)
						},
						new SpacerLabel(),
						new Label 
						{
							Text = AppResources.ConsultingDate,
							TextColor = Color.FromHex(Config.COLOR_PURPLE)
						},
						desiredDate,
						new Button
						{
							Text = AppResources.SelectConsulant,
							Command = new Command(() => { OnSelectConsulantClicked(); })
						}
					}
				}
			};

			DependencyService.Get<IAnalytics>().Track("Party machen (als GastgeberIn)");
		}

		/// <summary>
		/// The date string uses the same format as RequestViewModel's default, so the receiving
		/// page gets one layout in either case.
		/// </summary>
		public void OnSelectConsulantClicked()
		{
			var request = new RequestViewModel();
			request.RequestType = (int)RequestType.Details;
			request.DesiredDate = string.Format("{0:d.M.yyyy HH:mm:ss}", desiredDate.Date);
			request.PartyAsGuest = 0;

			Navigation.PushAsync(new AppUserDetail(true, request));
		}
	}
}
