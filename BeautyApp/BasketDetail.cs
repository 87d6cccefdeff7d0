/*
 * Shows one basket product, looked up by code, as a scrollable page with its name, high-resolution
 * image, content and unit, and a remove button. Pressing the button removes the product from the
 * basket, shows a confirmation alert and then closes the page. Opening the page records an
 * analytics event.
 */
using System;
using BeautyApp.Resx;
using Xamarin.Forms;

namespace BeautyApp
{
	public class BasketDetail : ContentPage
	{
		public BasketDetail (string code)
		{
			Title = AppResources.Details;
			Product product = DataStore.Instance.GetProductWithCode (code);

			Button buttonRemove = new Button () {
				Text = AppResources.RemoveProduct,
				Style = Helper.RedButton,
			};

			// The handler uses the product fetched above, so it removes the same product the page
			// shows.
			buttonRemove.Clicked += async(object sender, EventArgs e) => {
				DataStore.Instance.RemoveFromBasket(product);

				await DisplayAlert(AppResources.Basket, AppResources.ProductRemoved, AppResources.OK);
				// Runs only after the alert is dismissed, because the alert is awaited first.
				Navigation.PopAsync();
			};

			var buttongrid = new ButtonGrid ();
			// Puts the button in column 1, row 0 of the grid.
			buttongrid.Children.Add (buttonRemove, 1, 0);

			var scroll = new ScrollView ();
			var all = new StackLayout {
				Children = {
					new StackLayout {
						Orientation = StackOrientation.Vertical,
						Children = {
							new Label {
							Text = product.Name, 
							HorizontalOptions = LayoutOptions.Start,
							FontAttributes = FontAttributes.Bold,
							LineBreakMode = LineBreakMode.WordWrap,
							},
						new Image {
							Source = product.ProductHiResImage,
							HorizontalOptions = LayoutOptions.Center,
						},
						new Label {
							Text = product.ContentAndUnit,
							HorizontalOptions = LayoutOptions.Start,
							},
						buttongrid,
						},
						VerticalOptions = LayoutOptions.FillAndExpand,
					},
				},
				Padding = new Thickness (Config.DEFAULT_PADDING)			};
			
			scroll.Content = all;
			Content = scroll;

			DependencyService.Get<IAnalytics> ().Track ("Warenkorb Detailansicht");
		}
	}

}
