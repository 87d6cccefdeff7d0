/*
 * Builds the thank-you page shown after the make-money checkout: a message with the figure 10.000
 * highlighted, link buttons that each push an info page, and a button back to the root page. All
 * controls are created in the constructor and the handlers only navigate. The analytics event is
 * tracked once each time the page is constructed.
 */
using System;
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class MakeMoneyCheckout : ContentPage
	{
		public MakeMoneyCheckout ()
		{
			Title = AppResources.ThankYou;

			// Plain text is set first so the message still shows when the highlighting below is
			// not applied.
			var label = new Label () {
				Text = AppResources.MakeMoneyCheckoutInfo,	
				XAlign = TextAlignment.Center
			};

			// Splitting on the literal "10.000" yields two parts only when it occurs exactly once;
			// for example "Earn 10.000 now" gives "Earn " and " now".
			string [] arr = AppResources.MakeMoneyCheckoutInfo.Split(new String[]{ "10.000" }, StringSplitOptions.None);

			// With zero or several occurrences the label keeps its plain Text, so a translation
			// that writes the number differently loses the highlighting but is still shown.
			if (arr.Length == 2) {
				var formatted = new FormattedString ();

				// The three spans rebuild the full message, with the number in purple and bold
				// between the two black pieces.
				formatted.Spans.Add(new Span { Text = arr [0], ForegroundColor = Color.Black });
				formatted.Spans.Add(new Span { Text = "10.000", ForegroundColor = Color.FromHex(Config.COLOR_PURPLE), FontAttributes = FontAttributes.Bold });
				formatted.Spans.Add(new Span { Text = arr [1], ForegroundColor = Color.Black });

				label.FormattedText = formatted;
			}


			// The back button sits in the wide middle column of ButtonGrid at column 1, row 0.
			var buttonActionGrid = new ButtonGrid () {
				Children = {
					{ new Button () {
							Text = AppResources.BackToStart,	
							Command = new Command (() => OnBackToHomeClicked ()),
							Style = Helper.PurpleButton
						}, 1, 0 }
				},
			};

			var scrollView = new ScrollView () {
				Content = new StackLayout () {
					Children = {
						new StackLayout() {
							Padding = new Thickness(Config.DEFAULT_PADDING),
							Children = {
								new Label() {
									Text = AppResources.Wonderful,
									TextColor = Color.FromHex(Config.COLOR_PURPLE),
									Font = Font.SystemFontOfSize(NamedSize.Large),
									HorizontalOptions = LayoutOptions.CenterAndExpand
								},
								new SpacerLabel(),
								label,
								new SpacerLabel(),
								new BoxView () {
									HorizontalOptions = LayoutOptions.FillAndExpand,
									BackgroundColor = Color.Gray,
									HeightRequest = 1
								},
								new SpacerLabel(),
								new Button(){
									Text = " > " + AppResources.StartAtElsanex,
									HorizontalOptions = LayoutOptions.Start,
									Style = Helper.GrayLinkButton,
									Command = new Command (() => OnStartClicked ())
								},
								new Button(){
									Text = " > " + AppResources.AboutElsanex,
									HorizontalOptions = LayoutOptions.Start,
									Style = Helper.GrayLinkButton,
									Command = new Command (() => OnAboutClicked ())
								},
								new Button(){
									Text = " > " + AppResources.SuccessStories,
									HorizontalOptions = LayoutOptions.Start,
									Style = Helper.GrayLinkButton,
									Command = new Command (() => OnSuccessClicked ())
								},
								new Button(){
									Text = " > " + AppResources.FAQ,
									HorizontalOptions = LayoutOptions.Start,
									Style = Helper.GrayLinkButton,
									Command = new Command (() => OnFAQClicked ())
								},
								new Button(){
									Text = " > " + AppResources.WeLikeToHelp,
									HorizontalOptions = LayoutOptions.Start,
									Style = Helper.GrayLinkButton,
									Command = new Command (() => OnHelpClicked ())
								},
								new SpacerLabel(),
								new BoxView () {
									HorizontalOptions = LayoutOptions.FillAndExpand,
									BackgroundColor = Color.Gray,
									HeightRequest = 1
								},
								new TrustElements(),
								buttonActionGrid,
								new SpacerLabel()
							}
						}
					}
				}
			};

			// This page padding adds to the inner stack's padding, so content is inset twice.
			Padding = new Thickness (Config.DEFAULT_PADDING);
			Content = scrollView;

			DependencyService.Get<IAnalytics> ().Track ("BeraterIn werden (Checkout)");
		}

		public void OnStartClicked ()
		{
			// PushAsync is not awaited, so the handler returns before the new page appears; the
			// other link handlers behave the same.
			Navigation.PushAsync (new StartAtElsanex ());
		}

		public void OnAboutClicked ()
		{
			Navigation.PushAsync (new AboutElsanex ());
		}

		public void OnSuccessClicked ()
		{
			Navigation.PushAsync (new SuccessStory ());
		}

		public void OnFAQClicked ()
		{
			Navigation.PushAsync (new FAQ ());
		}

		public void OnHelpClicked ()
		{
			Navigation.PushAsync (new Help ());
		}

		public void OnBackToHomeClicked ()
		{
			// Removes every page above the root from the navigation stack.
			Navigation.PopToRootAsync ();
		}
	}
}
