/*
 * Reports the screen size in density-independent units for shared layout code.
 */
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.Display_Android))]
namespace BeautyApp.Android
{
	public class Display_Android:IDisplay
	{
		public Display_Android ()
		{
		}

		public double GetWidth()
		{
			// Dividing pixels by density gives dips: 1080 pixels at density 3.0 is 360.
			var widthDips = (double)Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.WidthPixels / Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density;
			return widthDips;
		}

		public double GetHeight()
		{
			var heightDips = (double)Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.HeightPixels / Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density;
			return heightDips;
		}
	}
}
