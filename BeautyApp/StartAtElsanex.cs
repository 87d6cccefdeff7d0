using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// Shows the stored "StartAtElsanex" HTML page in a web view.
	/// </summary>
	public class StartAtElsanex : ContentPage
	{
		public StartAtElsanex ()
		{
			Title = BeautyApp.Resx.AppResources.StartAtElsanex;

			var webView = new WebView () {
				Source = new HtmlWebViewSource {
					Html = DataStore.Instance.LoadHtmlContent("StartAtElsanex")
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			Content = webView;

			DependencyService.Get<IAnalytics> ().Track ("Start bei ELSANEX");
		}
	}
}
