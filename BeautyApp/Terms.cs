/*
 * Shows the terms as HTML loaded from the DataStore in a full-height WebView. The constructor
 * builds the view once. Each time the page appears, it either rebuilds the view or opens a modal
 * user detail page when no app user with a country is stored.
 */
using Xamarin.Forms;

using BeautyApp.Resx;

namespace BeautyApp
{
    public class Terms : ContentPage
    {
        public Terms()
        {
            Title = AppResources.Terms;

            WebView wv = new WebView();
            wv.Source = new HtmlWebViewSource() { Html = DataStore.Instance.LoadHtmlContent("Terms") };
            wv.VerticalOptions = LayoutOptions.FillAndExpand;

            Content = wv;

			//Tracking
			DependencyService.Get<IAnalytics>().Track("AGB");
        }

        /// <summary>
        /// The content is refreshed only when an app user exists and has a non-empty Country.
        /// Otherwise the modal AppUserDetail is opened with a request of type Countries.
        /// </summary>
        protected override void OnAppearing()
        {
            if (DataStore.Instance.GetAppUser() != null && !string.IsNullOrEmpty(DataStore.Instance.GetAppUser().Country))
            {
                WebView wv = new WebView();
                wv.Source = new HtmlWebViewSource() { Html = DataStore.Instance.LoadHtmlContent("Terms") };
                wv.VerticalOptions = LayoutOptions.FillAndExpand;

                Content = wv;
            }
            else
            {
                Navigation.PushModalAsync(new AppUserDetail(true, new RequestViewModel { RequestType = (int)RequestType.Countries }));
            }
        }
    }
}
