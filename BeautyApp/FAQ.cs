using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// Shows the stored "FAQ" HTML page in a web view.
	/// </summary>
	public class FAQ : ContentPage
	{
		public FAQ ()
		{
			Title = BeautyApp.Resx.AppResources.FAQ;

			var webView = new WebView () {
				Source = new HtmlWebViewSource {
					Html = DataStore.Instance.LoadHtmlContent("FAQ")
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			Content = webView;

			DependencyService.Get<IAnalytics> ().Track ("FAQ");
		}
	}
}
