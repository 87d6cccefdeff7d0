using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// Only reports the screen view.
	/// </summary>
	public class Video : ContentPage
	{
		public Video()
		{
			DependencyService.Get<IAnalytics>().Track("Video");
		}
	}
}
