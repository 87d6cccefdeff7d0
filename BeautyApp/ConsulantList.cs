/*
 * Shows a searchable list of consultants for a request and opens a consultant's detail page when
 * one is tapped. Every load goes through DataStore.Instance.GetConsulantList and passes the same
 * three filters: voting only, managers only, and a top consultant id. The list loads when the page
 * first appears, when the search button is pressed, and when the search text is cleared. An
 * activity indicator laid over the whole page is shown while each load is running.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace BeautyApp
{
	public class ConsulantList : ContentPage
	{
		ListView listView;
		/// <summary>
		/// Set once in the constructor and passed unchanged to every GetConsulantList call, like
		/// the two fields below.
		/// </summary>
		private bool showVotingOnly;
		ActivityIndicator actIn;
		private bool showManagerOnly;
		private string topConsulantId;

		public ConsulantList(RequestViewModel latestRequest, bool votingOnly = false, string topConsulantId = null)
		{
			actIn = new ActivityIndicator {
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand, 
				IsRunning = false,
				IsVisible = false
			};
			this.Title = Resx.AppResources.Consulants;
			showVotingOnly = votingOnly;
			this.topConsulantId = topConsulantId;

			// MakeMoney builds its requests with this type, so a consultant chosen on that path is
			// picked from managers only.
			if(latestRequest.RequestType == (int)Config.RequestType.MAKE_MONEY) {
				// show only managers
				showManagerOnly = true;
			}

			var searchBar = new SearchBar {
				Placeholder = Resx.AppResources.Searching
			};
			searchBar.SearchButtonPressed += OnSearchButtonPressed;
			searchBar.TextChanged += OnTextChanged;
			// The list starts empty so that the count check in OnAppearing triggers the first
			// load.
			var consulantList = new List<Consulant>();

			listView = new ListView ();
			listView.HasUnevenRows = true;
			listView.ItemsSource = consulantList;
			listView.ItemTemplate = new DataTemplate (typeof(ConsulantCell));
			listView.ItemSelected += (sender, e) => {
				// Resetting SelectedItem below raises this event again with null, and this check
				// ignores it; the reset is what lets the same row be tapped a second time.
				if (e.SelectedItem == null)
					return;

				var consulant = (Consulant)e.SelectedItem;
				Navigation.PushAsync(new ConsulantDetail(consulant.Id, latestRequest));

				((ListView)sender).SelectedItem = null;
			};
		
			// Build the page.
			this.Content = new RelativeLayout {
				Children = {
					{
						new StackLayout {
							Children = {
								new Label {
									Text = Resx.AppResources.PleaseSelectConsulant,
									HorizontalOptions = LayoutOptions.Center,
								},
								searchBar,
								listView
							}
						},
						Constraint.Constant (0),
						Constraint.Constant (0),
						Constraint.RelativeToParent ((parent) => {
							return parent.Width;
						}),
						Constraint.RelativeToParent ((parent) => {
							return parent.Height;
						})
					},
					{
						actIn,
						Constraint.Constant (0),
						Constraint.Constant (0),
						Constraint.RelativeToParent ((parent) => {
							return parent.Width;
						}),
						Constraint.RelativeToParent ((parent) => {
							return parent.Height;
						})
					}
				}
			};
			// Track event
			DependencyService.Get<IAnalytics>().Track("BeraterInnen Liste");
		}

		async void OnSearchButtonPressed(object sender, EventArgs e)
		{
			var searchBar = (SearchBar)sender;
			// A null search text is treated as empty, and spaces are trimmed, so a blank search
			// asks for the same unfiltered list as the first load.
			var query = (searchBar.Text ?? string.Empty).Trim();

			actIn.IsRunning = true;
			actIn.IsVisible = true;

			var result = await DataStore.Instance.GetConsulantList(query, showVotingOnly, showManagerOnly, topConsulantId);
			listView.ItemsSource = result;

			actIn.IsRunning = false;
			actIn.IsVisible = false;
		}

		async void OnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
		{
			// Typing does not query; only clearing the box to empty reloads, which brings back the
			// unfiltered list after a search.
			if (textChangedEventArgs.NewTextValue == string.Empty)
			{
				actIn.IsRunning = true;
				actIn.IsVisible = true;

				var result = await DataStore.Instance.GetConsulantList(string.Empty, showVotingOnly, showManagerOnly, topConsulantId);
				listView.ItemsSource = result;

				actIn.IsRunning = false;
				actIn.IsVisible = false;
			}
		}

		protected override async void OnAppearing ()
		{
			base.OnAppearing ();
			// The list is fetched only while it has no items, so returning to this page keeps a
			// loaded or searched list instead of fetching again.
			if (((List<Consulant>)listView.ItemsSource).Count == 0) {
				actIn.IsRunning = true;
				actIn.IsVisible = true;

				// Get Consulantlist
				var result = await DataStore.Instance.GetConsulantList(string.Empty, showVotingOnly, showManagerOnly, topConsulantId);
				listView.ItemsSource = result;

				actIn.IsRunning = false;
				actIn.IsVisible = false;
			}
		}
	}
}
