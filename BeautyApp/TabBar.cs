/*
 * Builds the root tabbed page from five navigation stacks, each wrapping one page with the same
 * purple bar and white bar text.
 */
using Xamarin.Forms;
using Microsoft.WindowsAzure.MobileServices;
using BeautyApp.Resx;
namespace BeautyApp
{
	public class TabBar: TabbedPage
	{
		/// <summary>
		/// appPage and pageType reach only Home, and the tabs appear in the order they are added.
		/// </summary>
		public TabBar(string appPage = null, string pageType = null)
		{
			// Only the Home title is a fixed string; the other titles come from AppResources,
			// whose culture App sets before building this page.
			Children.Add(new NavigationPage (new Home (appPage,pageType)) {				
				Title = "Home",
				BarBackgroundColor =Color.FromHex(Config.COLOR_PURPLE),
				BarTextColor=Color.White,
				Icon="home.png"
			});

			Children.Add(new NavigationPage (new Shop()) {				
				Title = AppResources.Shop,
				BarBackgroundColor =Color.FromHex(Config.COLOR_PURPLE),
				BarTextColor=Color.White,
				Icon="notepad_tabbar.png"
			});

			Children.Add(new NavigationPage (new Party()) {				
				Title = AppResources.ToParty,
				BarBackgroundColor =Color.FromHex(Config.COLOR_PURPLE),
				BarTextColor=Color.White,
				Icon="users_three_2.png"
			});

			Children.Add(new NavigationPage (new Catalog()) {				
				Title = AppResources.ProductWorld,
				BarBackgroundColor =Color.FromHex(Config.COLOR_PURPLE),
				BarTextColor=Color.White,
				Icon="box_open.png"
			});

			Children.Add(new NavigationPage (new More()) {				
				Title = AppResources.More,
				BarBackgroundColor =Color.FromHex(Config.COLOR_PURPLE),
				BarTextColor=Color.White,
				Icon="more.png"
			});
		}
	}
}
