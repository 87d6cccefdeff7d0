/*
 * Intro page whose only action is a Next toolbar item that starts the tell-a-friend request flow.
 * Tapping it builds a RequestViewModel of the tell-a-friend type, stops with an alert when there
 * is no internet, and otherwise passes that view model to the consultant list for a valid user, or
 * to the user detail page first.
 */
using Xamarin.Forms;

namespace BeautyApp
{
	public class TellAFriendIntro : ContentPage
	{
		public string Language;

        public TellAFriendIntro()
        {
            Language = Config.Instance.GetShortLanguage();

            Title = Resx.AppResources.TellAFriend;

            // -- BUTTON --
            this.ToolbarItems.Add(new ToolbarItem(
                // Text
                Resx.AppResources.Next,
                null,
                // Activated
                (() =>
                    {
                        var nextViewModel = new RequestViewModel();
                        // The view model stores the request type as an int, so the enum value is
                        // cast.
                        nextViewModel.RequestType = (int)Config.RequestType.TELL_A_FRIEND;

                        // The connection is checked before any navigation, so the user stays on
                        // this page while offline.
                        if (!DependencyService.Get<INetwork>().IsInternet())
                        {
                            DisplayAlert(
                                Resx.AppResources.Error,
                                Resx.AppResources.Error_Offline,
                                Resx.AppResources.OK
                            );
                            return;
                        }

                        // Both branches pass the same view model, so the request type set above
                        // reaches either following page.
                        if (DataStore.Instance.IsValidUser())
                        {
                            Navigation.PushAsync(new ConsulantList(nextViewModel,false,null));
                        }
                        else
                        {
                            Navigation.PushAsync(new AppUserDetail(true, nextViewModel));
                        }
                    }
                ),
                // Order
                ToolbarItemOrder.Primary,
                // Priority
                0
            ));

            // Logged once when the page is built, not each time it appears.
            DependencyService.Get<IAnalytics>().Track("Tell-A-Friend (Intro)");
        }
    }
}
