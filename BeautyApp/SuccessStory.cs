using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// Shows the stored "SuccessStory" HTML page in a web view.
	/// </summary>
	public class SuccessStory : ContentPage
	{
		public SuccessStory ()
		{
			Title = BeautyApp.Resx.AppResources.SuccessStories;

			var webView = new WebView () {
				Source = new HtmlWebViewSource {
					Html = DataStore.Instance.LoadHtmlContent("SuccessStory")
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			Content = webView;

			DependencyService.Get<IAnalytics> ().Track ("Erfolgsgeschichten");
		}
	}
}
