/*
 * Shows imprint HTML from DataStore in a full-height WebView and logs the page view to analytics
 * when the page is constructed.
 */
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class Imprint : ContentPage
	{		
		public Imprint()
		{
			Title = AppResources.Imprint;

			Content = new WebView
			{
				Source = new HtmlWebViewSource
				{
					Html = DataStore.Instance.LoadHtmlContent("Imprint")
				},
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			DependencyService.Get<IAnalytics>().Track("Impressum");
		}
		/// <summary>
		/// The WebView is rebuilt on every appearance while the stored user has a country; if there
		/// is no user or the country is empty, a modal country request opens instead.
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
						Html = DataStore.Instance.LoadHtmlContent("Imprint")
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
