/*
 * Voting entry page with two buttons, both opening the consultant list for a vote request. They
 * differ only in the flag passed to ConsulantList: true for the last-activity button, false for
 * the show-all button. Opening the page logs a view to analytics.
 */
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class Voting : ContentPage
	{
		public Voting()
		{
            Title = AppResources.Voting;
            Padding = new Thickness(Config.DEFAULT_PADDING);

            //ShowAll and ShowLastActiv Buttons
            ButtonGrid ShowAllButtonGrid = new ButtonGrid();
            // Each button goes into column 1 of its own ButtonGrid.
            Button ShowAllButton = new Xamarin.Forms.Button
            {
                Text = AppResources.ShowAllConsulants,
                Command = new Command(() => OnShowAllClicked()),
                Style = Helper.PurpleButton
            };
            ShowAllButtonGrid.Children.Add(ShowAllButton, 1, 0);

            ButtonGrid ShowLastActivityButtonGrid = new ButtonGrid();
            Button ShowLastActivityButton = new Xamarin.Forms.Button
            {
                Text = AppResources.ShowOnlyLastActivity,
                Command = new Command(() => OnShowOnlyLastActivity()),
                Style = Helper.PurpleButton
            };
            ShowLastActivityButtonGrid.Children.Add(ShowLastActivityButton, 1, 0);

            StackLayout VotingLayout = new StackLayout();
            VotingLayout.Children.Add(ShowAllButtonGrid);
            // A SpacerLabel separates the two button grids in the vertical stack.
            VotingLayout.Children.Add(new SpacerLabel());
            VotingLayout.Children.Add(ShowLastActivityButtonGrid);
            Content = VotingLayout; 

            DependencyService.Get<IAnalytics>().Track("Voting");
		}

        private void OnShowAllClicked()
        {
            // A fresh request is built on each tap, with RequestType set to VOTE. The last
            // ConsulantList argument is passed as null.
            RequestViewModel ConsulantRequest = new RequestViewModel();
            ConsulantRequest.RequestType = (int)Config.RequestType.VOTE;
            Navigation.PushAsync(new ConsulantList(ConsulantRequest, false, null));
        }

        /// <summary>
        /// Matches OnShowAllClicked except that it passes true as the second ConsulantList
        /// argument.
        /// </summary>
        private void OnShowOnlyLastActivity()
        {
            RequestViewModel ConsulantRequest = new RequestViewModel();
            ConsulantRequest.RequestType = (int)Config.RequestType.VOTE;
            Navigation.PushAsync(new ConsulantList(ConsulantRequest, true, null));
        }
    }
}
