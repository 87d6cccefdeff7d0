/*
 * Detail page for one beauty tip. It builds the server address for the tip's id, sets the page
 * title and logs a page view to analytics.
 */
using System;
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class BeautyTipDetail : ContentPage
	{
        public string source;
        public BeautyTipDetail(int id)
		{
            Title = AppResources.BeautyTips;
            // Example: id 7 gives the server root path followed by BeautyTips/Index/7.
            source = string.Format("{0}BeautyTips/Index/{1}", Config.BEAUTY_APP_ROOT_SERVER_PATH, id);
            DependencyService.Get<IAnalytics>().Track("Beauty Tipp Detailansicht");
        }
	}
}
