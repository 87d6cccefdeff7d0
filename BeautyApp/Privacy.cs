/*
 * Shows privacy HTML from DataStore in a full-height WebView and logs the view to analytics when
 * the page is constructed.
 */
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class Privacy : ContentPage
	{		
		public Privacy()
		{
			Title = AppResources.Privacy;

			Content = new WebView
			{
				Source = new HtmlWebViewSource
				{
					Html = DataStore.Instance.LoadHtmlContent("Privacy")
				},
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			DependencyService.Get<IAnalytics>().Track("Datenschutz");
		}

		/// <summary>
		/// Each appearance reloads the HTML when a stored user with a country exists; otherwise a
		/// modal detail page with a Countries request is pushed instead.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			if(DataStore.Instance.GetAppUser () != null && !string.IsNullOrEmpty(DataStore.Instance.GetAppUser().Country))
			{
				Content = new WebView
				{
					Source = new HtmlWebViewSource
					{
						Html = DataStore.Instance.LoadHtmlContent("Privacy")
					},
					VerticalOptions = LayoutOptions.FillAndExpand
				};
			}
			else 
			{
				Navigation.PushModalAsync(new AppUserDetail(true, new RequestViewModel { RequestType = (int)RequestType.Countries }));
			}
		}
	}
}
