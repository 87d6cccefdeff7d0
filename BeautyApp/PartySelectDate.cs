/*
 * Lets the user pick a party date and passes it, inside a new party request, on to AppUserDetail.
 */
using System;
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{	
	public class PartySelectDate : ContentPage
	{
		DatePicker desiredDate;
		public PartySelectDate ()
		{			
			Title = AppResources.ToParty;
			Padding = new Thickness (Config.DEFAULT_PADDING);

			desiredDate = new DatePicker () {
				Date = DateTime.Now
			};

			var buttonActionGrid = new ButtonGrid () {
				Children = {
					{ new Button () {
							Text = AppResources.SelectConsulant,	
							Command = new Command (() => OnSelectConsulantClicked ()),
							Style = Helper.PurpleButton
						}, 1, 0 }
				},
			};

			Content = new ScrollView () {
				Content = new StackLayout () {
					Children = {
						new Label() {
							Text = AppResources.PartySelectDateInfo,
							TextColor = Color.FromHex(Config.COLOR_PURPLE)
						},
						new SpacerLabel(),
						desiredDate,
						new SpacerLabel(),
						buttonActionGrid
					}
				}
			};

			DependencyService.Get<IAnalytics> ().Track ("Party machen (Datum wählen)");
		}

		/// <summary>
		/// A new RequestViewModel is built on every tap, so going back and tapping again starts a
		/// fresh request.
		/// </summary>
		public void OnSelectConsulantClicked ()
		{
			RequestViewModel requestVM = new RequestViewModel ();
			requestVM.RequestType = (int)Config.RequestType.PARTY;
			// The date becomes a day.month.year string with a time part and no leading zeros on
			// day or month; for example, day 5 of month 3 gives "5.3." followed by the four-digit
			// year and the time.
			requestVM.DesiredDate = String.Format ("{0:d.M.yyyy HH:mm:ss}", desiredDate.Date);
			// On this path PartyAsGuest is always set to 1.
			requestVM.PartyAsGuest = 1;
			Navigation.PushAsync (new AppUserDetail (true, requestVM));
		}
	}
}
