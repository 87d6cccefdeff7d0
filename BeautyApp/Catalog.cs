using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// Product world: one page per catalog image; the platform renderer shows each image from the
	/// app's Catalog assets.
	/// </summary>
	public class Catalog : CarouselPage
	{
		public static readonly string[] CatalogImages = { "Catalog01.jpg", "Catalog02.jpg", "Catalog03.jpg", "Catalog04.jpg" };

		public Catalog()
		{
			Title = Resx.AppResources.ProductWorld;

			foreach (var imageName in CatalogImages)
			{
				Children.Add(new CatalogPage(imageName));
			}

			DependencyService.Get<IAnalytics>().Track("Produktwelt");
		}
	}
}
