/*
 * Shows a landing page whose HTML comes from the data store under the key "LandingPage1", with a
 * close button above it. A tap anywhere on the web content swaps the app's main page for a TabBar,
 * and the close button pops this page off the modal stack.
 */
using System;
using Xamarin.Forms;

namespace BeautyApp
{
	public class LandingPage1 : ContentPage
	{
		public LandingPage1 ()
		{
			Grid mainGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };

			// Star heights split the page 1:14, so on a 750-point page the close row gets 50
			// points and the web content 700.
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
					Html = DataStore.Instance.GetHTMLContentString("LandingPage1")
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions=LayoutOptions.FillAndExpand
			};
            // This empty label is added after the web view in the same cell, so it is drawn on top
            // of it and receives the taps.
            Label clicklbl = new Label { Text = string.Empty, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            clicklbl.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => { OnClick(); }) });

            Button closeBtn = new Button() { Text = "X", HorizontalOptions = LayoutOptions.End, Command = new Command(() => { OnClose(); }),Style =Helper.TextButton };

            mainGrid.Children.Add(closeBtn, 0, 0);
			mainGrid.Children.Add (webView, 0, 1);
            mainGrid.Children.Add(clicklbl,0,1);
			Content = mainGrid;
		}

         async void OnClick()
        {
            // Replaces the whole main page rather than navigating, so this page is not kept on any
            // stack.
            Application.Current.MainPage =new TabBar(((int)Config.AppPages.MAKE_MONEY).ToString(),null);
        }

        async void OnClose()
        {
            // Assumes this page was shown with PushModalAsync.
            await Navigation.PopModalAsync();
        }

    }
}
