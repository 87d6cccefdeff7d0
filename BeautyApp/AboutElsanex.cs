using Xamarin.Forms;
using SQLite.Net.Attributes;

namespace BeautyApp
{
	/// <summary>
	/// Shows the stored "AboutElsanex" HTML page in a web view.
	/// </summary>
	public class AboutElsanex : ContentPage
	{
		public AboutElsanex ()
		{			
			Title = BeautyApp.Resx.AppResources.AboutElsanex;

			var webView = new WebView () {
				Source = new HtmlWebViewSource {
					Html = DataStore.Instance.LoadHtmlContent("AboutElsanex")
				},
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			Content = webView;

			DependencyService.Get<IAnalytics> ().Track ("Über ELSANEX");
		}
	}
}
