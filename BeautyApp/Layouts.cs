/*
 * Two Xamarin.Forms layout helpers: a WebView subclass that adds no behavior of its own, and a
 * one-row grid that splits its width 1:5:1.
 */
using Xamarin.Forms;

namespace BeautyApp
{
	public class TransparentWebView : WebView
	{
		public TransparentWebView ()
		{
		}
	}

	public class ButtonGrid : Grid
	{
		public ButtonGrid ()
		{			
			RowDefinitions = new RowDefinitionCollection () {
				new RowDefinition () { Height = new GridLength (1, GridUnitType.Star) }
			};
			// Pages place their action button in column 1, so it takes 5/7 of the width with equal
			// margins.
			ColumnDefinitions = new ColumnDefinitionCollection () {
				new ColumnDefinition () { Width = new GridLength (1, GridUnitType.Star) },
				new ColumnDefinition () { Width = new GridLength (5, GridUnitType.Star) },
				new ColumnDefinition () { Width = new GridLength (1, GridUnitType.Star) }
			};
		}
	}
}
