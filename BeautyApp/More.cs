/*
 * Lists menu entries whose Id the selection handler maps to a destination page. Most entries push
 * their page onto the navigation stack, while the consultant entry opens modally. A version label
 * sits under the list, and constructing the page logs it to analytics.
 */
using Xamarin.Forms;
using BeautyApp.Resx;
using System.Collections.Generic;

namespace BeautyApp
{
	public class More : ContentPage
	{
		public More()
		{
			Title = AppResources.More;

			var itemList = new List<MoreViewModel> 
			{
				new MoreViewModel { Id = 0, Text = AppResources.UseCoupon },
				new MoreViewModel { Id = 1, Text = AppResources.BecomeConsulant },
				new MoreViewModel { Id = 2, Text = AppResources.YourData },
				new MoreViewModel { Id = 3, Text = AppResources.Terms },
				new MoreViewModel { Id = 4, Text = AppResources.Imprint },
				new MoreViewModel { Id = 5, Text = AppResources.Privacy },
				new MoreViewModel { Id = 6, Text = AppResources.Voting }
			};

			var listView = new ListView();
			listView.ItemsSource = itemList;
			listView.ItemTemplate = new DataTemplate(typeof(TextCell));
			listView.ItemTemplate.SetBinding(TextCell.TextProperty, "Text");
			// Clearing SelectedItem at the end raises this event again with null, which the first
			// check ignores; the reset also lets the same row be tapped twice in a row.
			listView.ItemSelected += (sender, e) => 
			{
				if(e.SelectedItem == null)
				{
					return;
				}

				ContentPage page = null;

				switch(((MoreViewModel)e.SelectedItem).Id)
				{
					case 0:
						page = new AppUserDetail(true, new RequestViewModel { RequestType = (int)RequestType.Coupon });
						break;
					// This entry pushes its own modal page, so page stays null and no second push
					// follows.
					case 1:
						Navigation.PushModalAsync(new LandingPage1());
						break;
					case 2:
						page = new AppUserDetail(false, new RequestViewModel { RequestType = (int)RequestType.UserData });
						break;
					case 3:
						page = new Terms();
						break;
					case 4:
						page = new Imprint();
						break;
					case 5:
						page = new Privacy();
						break;
					// Voting opens directly once the user has a zip and a mail address, the fields
					// IsComplete requires for Unsubscribe; otherwise the detail page asks for them
					// first.
					case 6:
						if(DataStore.Instance.GetAppUser().IsComplete((int)RequestType.Unsubscribe))
						{
							page = new Voting();
						}
						else 
						{
							page = new AppUserDetail(true, new RequestViewModel { RequestType = (int)RequestType.Unsubscribe });
						}
						break;
					case 7:
						Navigation.PushAsync(new Video());
						break;
				}

				if(page != null)
				{
					Navigation.PushAsync(page);
				}

				((ListView)sender).SelectedItem = null;
			};

			Padding = new Thickness(Config.DEFAULT_PADDING);
			Content = new StackLayout 
			{ 
				Children =
				{
					listView,
					new Label
					{
						Text = string.Format("V. " + DependencyService.Get<IVersion>().GetAppVersion()),
						HorizontalOptions = LayoutOptions.Center,
						Font = Font.SystemFontOfSize(NamedSize.Small)
					}
				}
			};

			DependencyService.Get<IAnalytics>().Track("Mehr");
		}
	}
}
