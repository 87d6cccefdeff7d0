/*
 * Displays the second landing page, filled with HTML the data store returns for the key
 * "LandingPage2" under a small row holding an "X" button. An invisible label over the HTML turns
 * the whole area into one tap target that makes a TabBar the new main page, while the button
 * closes the modal page.
 */
using System;
using Xamarin.Forms;

namespace BeautyApp
{
	public class LandingPage2 : ContentPage
	{
		public LandingPage2 ()
		{
			Grid mainGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };

			// Heights are in a 1:14 star ratio, for example 30 and 420 points out of a 450-point
			// page.
			mainGrid.RowDefinitions.Add (new RowDefinition {
				Height = new GridLength (1, GridUnitType.Star)
			});
			mainGrid.RowDefinitions.Add (new RowDefinition {
				Height = new GridLength (14, GridUnitType.Star)
			});

			mainGrid.ColumnDefinitions.Add (new ColumnDefinition {
				Width = new GridLength (1, GridUnitType.Star)
			});

			WebView webView = new WebView {
				Source = new HtmlWebViewSource {
					Html = DataStore.Instance.GetHTMLContentString("LandingPage2")      
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions=LayoutOptions.FillAndExpand
			};
            // This label shares the web view's cell and comes later among the children, so it lies
            // above the HTML and catches taps meant for it.
            Label clicklbl = new Label { Text = string.Empty, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            clicklbl.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => { OnClick(); }) });

            Button closeBtn = new Button() { Text = "X", HorizontalOptions = LayoutOptions.End, Command = new Command(() => { OnClose(); }), Style =Helper.TextButton };

            mainGrid.Children.Add(closeBtn, 0, 0);
			mainGrid.Children.Add (webView, 0, 1);
            mainGrid.Children.Add(clicklbl,0,1);
			Content = mainGrid;
		}

        async void OnClick()
        {
            // The page enum value is passed to TabBar as its integer text.
            Application.Current.MainPage =new TabBar(((int)Config.AppPages.MAKE_MONEY).ToString(),null);
        }

        async void OnClose()
        {
            // Only works as intended when this page sits on the modal stack.
            await Navigation.PopModalAsync();
        }

    }
}
