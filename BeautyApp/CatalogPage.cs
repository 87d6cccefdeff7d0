/*
 * Page that only stores the image name it is given and builds no content.
 */
using Xamarin.Forms;

namespace BeautyApp
{
	public class CatalogPage : ContentPage
	{
        public string imageName;

		public CatalogPage (string imageName)
		{
            this.imageName = imageName;
		}
	}
}
