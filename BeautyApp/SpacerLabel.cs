/*
 * Empty label used as vertical space, 12 units high unless a height is given.
 */
using Xamarin.Forms;

namespace BeautyApp
{
	public class SpacerLabel : Label
	{
		public SpacerLabel()
		{
			Text = string.Empty;
			HeightRequest = 12;
		}

		public SpacerLabel(double height)
		{
			Text = string.Empty;
			HeightRequest = height;
		}
	}
}
