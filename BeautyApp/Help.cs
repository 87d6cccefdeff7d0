using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// Shows the stored "Help" HTML page in a web view.
	/// </summary>
	public class Help : ContentPage
	{
		public Help ()
		{
			Title = BeautyApp.Resx.AppResources.WeLikeToHelp;

			var webView = new WebView () {
				Source = new HtmlWebViewSource {
					Html = DataStore.Instance.LoadHtmlContent("Help")
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			Content = webView;

			DependencyService.Get<IAnalytics> ().Track ("Hilfe");
		}
	}
}
