/*
 * Page with only a title that records an analytics event when constructed.
 */
using Xamarin.Forms;

namespace BeautyApp
{
	public class Mirror : ContentPage
	{
		public Mirror()
		{
			Title = Resx.AppResources.Mirror;

			// Track event
			DependencyService.Get<IAnalytics>().Track("Spiegel");
		}
	}
}
