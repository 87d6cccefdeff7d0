/*
 * Builds a personal-data form page whose visible fields, texts and button labels depend on the
 * request type of the RequestViewModel passed in, and saves what the user entered. The constructor
 * pre-fills every entry from the stored AppUser and maps country codes to picker positions through
 * each country's Id. OnBtnSaveClicked copies changed values back, stores them locally, and checks
 * completeness for the request type. For most types it then requires terms consent, sends the user
 * to the server and checks mail confirmation. Finally it navigates onward or back, depending on
 * the gotoNextPage flag.
 */
using System;
using System.Diagnostics.Contracts;
using System.Collections.Generic;

using Xamarin.Forms;
using Newtonsoft.Json;

namespace BeautyApp
{
	public class AppUserDetail:ContentPage
	{
		Entry FirstName, LastName, Street, Zip, City, Mail, Phone;
		Switch ConfirmTerms;
		StackLayout ConfirmTermsControl;
		ActivityIndicator ActIn;
		bool GotoNextPage;
		RequestViewModel LastRequest;
		Picker Country;
		List<CountryViewModel> CountryList;
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor can read AppUser
		/// immediately; this single instance is what the save handler edits and passes to DataStore
		/// and Server.
		/// </summary>
		AppUser AppUser = DataStore.Instance.GetAppUser();
		public AppUserDetail(bool gotoNextPage, RequestViewModel request)
		{
			GotoNextPage = gotoNextPage;
			LastRequest = request;
			ActIn = new ActivityIndicator{ HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand,  IsRunning = false, IsVisible = false };
			FirstName = new Entry{Placeholder = Resx.AppResources.FirstName};
			FirstName.Text = AppUser.FirstName;
			LastName = new Entry{Placeholder = Resx.AppResources.LastName};
			LastName.Text = AppUser.LastName;
			Street = new Entry{Placeholder = Resx.AppResources.Street};
			Street.Text = AppUser.Street;
			Zip = new Entry{Placeholder = Resx.AppResources.Zip};
			Zip.Text = AppUser.Zip;
			City = new Entry {Placeholder = Resx.AppResources.City};
			City.Text = AppUser.City;
			Mail = new Entry{Placeholder = Resx.AppResources.Mail};
			Mail.Text = AppUser.Mail;
			Mail.Keyboard = Keyboard.Email;
			Phone = new Entry{Placeholder = Resx.AppResources.Phonenumber + " (" + Resx.AppResources.Optional + ")"};
			Phone.Text = AppUser.Phone;
			Phone.Keyboard = Keyboard.Telephone;
			Country = new Picker{Title = Resx.AppResources.Country};
			CountryList = Config.Instance.GetCountryList();
			var SelectConsulant = new Button();
			SelectConsulant.Text=Resx.AppResources.SelectConsulant;
			// The main action button runs the same save handler for every request type; only its
			// label changes in the switch below.
			SelectConsulant.Command = new Command (()=>OnBtnSaveClicked());
			SelectConsulant.Style=Helper.PurpleButton;
			var ButtonGridSelectConsulant=new ButtonGrid();
			ButtonGridSelectConsulant.Children.Add(SelectConsulant,1,0);
			Title = Resx.AppResources.YourData;
			var heading = new Label();
			// A user already complete for this request type sees the edit heading, others the info
			// heading; the switch below replaces this text for TELL_A_FRIEND, BEAUTYCARD and
			// COUPON.
			if (AppUser.IsComplete(LastRequest.RequestType)) 
			{
				heading.Text = Resx.AppResources.EditAppUser;
			}
			else
			{
				heading.Text = Resx.AppResources.AppUserDetailInfo;
			}
			if (Device.OS == TargetPlatform.iOS && Device.Idiom == TargetIdiom.Phone) 
			{
				heading.Font = Font.SystemFontOfSize (NamedSize.Small);
			}
			// Request types without a case here, such as VOTE and ORDER, keep the default title,
			// the heading chosen above and the SelectConsulant label.
			switch (LastRequest.RequestType) 
			{
			case (int)Config.RequestType.TELL_A_FRIEND: 
				heading.Text = Resx.AppResources.AppUserTellAFriendInfo;
				Title = Resx.AppResources.AppUsersTellAFriendTitle;
				break;
			case (int)Config.RequestType.BEAUTYCARD: 
				heading.Text = Resx.AppResources.AppUserBeautyCardInfo;
				Title = Resx.AppResources.AppUsersBeautyCardTitle;
				SelectConsulant.Text=Resx.AppResources.Next;
				break;
			case (int)Config.RequestType.COUPON: 
				heading.Text = Resx.AppResources.AppUserCouponInfo;
				break;
			case (int)Config.RequestType.EDIT_PROFILE:
				SelectConsulant.Text=Resx.AppResources.Save;
				break;
			case (int)RequestType.Countries:
				SelectConsulant.Text=Resx.AppResources.Save;
				break;
			}
			// Picker position i is filled with the country whose Id equals i, so the Ids are
			// expected to run from 0 to Count-1. That lets SelectedIndex and Id be used
			// interchangeably here and in the save handler.
			for (int i = 0; i < CountryList.Count; i++) 
			{
				Country.Items.Add (CountryList.Find (o=>o.Id==i).Country);
			}
			// Defaults to the country with Id 0 when the user has no country or an unknown code.
			Country.SelectedIndex = 0;
			if (AppUser.Country != null) 
			{
				// The in-memory AppUser's code "BE" is rewritten to "NL" before the lookup, so
				// such a user sees the "NL" entry. On save the picker then yields the "NL" code.
				if (AppUser.Country == "BE") 
				{
					AppUser.Country = "NL";
				}
				var userCountry = CountryList.Find(o=>o.Code==AppUser.Country);
				if (userCountry != null)
				{
					Country.SelectedIndex = userCountry.Id;
				}
			}

			// The switch starts off on every page load, so consent must be given again each time
			// until it is stored in HasConfirmedTerms.
			ConfirmTerms = new Switch{ IsToggled = false, HorizontalOptions = LayoutOptions.End};
			var ConfirmTermsText = new Label{ Text = Resx.AppResources.AcceptTerms, HorizontalOptions = LayoutOptions.FillAndExpand, MinimumHeightRequest=70, HeightRequest = 70, Font = Font.SystemFontOfSize (NamedSize.Small)};
			// Tablets get a 40 high label, phones 70, leaving room for the consent text to wrap on
			// narrower screens.
			if (Device.Idiom == TargetIdiom.Tablet) 
			{
				ConfirmTermsText.MinimumHeightRequest = 40;
				ConfirmTermsText.HeightRequest = 40;
			}
			if (Device.OS == TargetPlatform.iOS && Device.Idiom == TargetIdiom.Phone) 
			{
				ConfirmTermsText.Font = Font.SystemFontOfSize (NamedSize.Micro);
			}

			var Terms = new Button{ Text = Resx.AppResources.Terms, Command = new Command (()=>OnGoToTermsClicked ())};
			Terms.Style = Helper.GrayLinkButton;
			var Privacy = new Button{ Text = Resx.AppResources.Privacy, Command = new Command (()=>OnGoToPrivacyClicked ())};
			Privacy.Style = Helper.GrayLinkButton;
			if (Device.OS == TargetPlatform.iOS && Device.Idiom == TargetIdiom.Phone) 
			{
				Terms.Font = Font.SystemFontOfSize (NamedSize.Micro);
				Privacy.Font = Font.SystemFontOfSize (NamedSize.Micro);
			}
			// The terms block is hidden by default and shown only while the user has not yet
			// confirmed the terms; TELL_A_FRIEND and Countries layouts never include it.
			ConfirmTermsControl = new StackLayout{ Children = {
					new StackLayout{ Orientation=StackOrientation.Horizontal, Children = {
							ConfirmTermsText,
							ConfirmTerms
						}},
					new StackLayout{ Orientation=StackOrientation.Horizontal, Children = {
							Terms,
							Privacy
						}},
					new SpacerLabel ()}, 
				IsVisible= false
			};
			if (AppUser.HasConfirmedTerms == 0) 
			{
				ConfirmTermsControl.IsVisible = true;
			}
			// The toolbar shortcut appears only when nothing is missing and the flow continues to
			// another page; it triggers the same save logic as the button.
			if (AppUser.IsComplete(LastRequest.RequestType) && GotoNextPage) 
			{
				ToolbarItems.Add (new ToolbarItem( Resx.AppResources.Next, null, () => OnBtnSaveClicked(), ToolbarItemOrder.Default, 0));
			}
			StackLayout formLayout;
			// Each request type gets its own field set. Fields left out of a layout still hold
			// their pre-filled values, so the save handler finds them unchanged and leaves the
			// stored data alone.
			if (LastRequest.RequestType == (int)Config.RequestType.TELL_A_FRIEND)
			{
				formLayout = new StackLayout{ Padding = new Thickness(Config.DEFAULT_PADDING), VerticalOptions = LayoutOptions.FillAndExpand, Children = {
						heading,
						Zip,
						Country, 
						ButtonGridSelectConsulant
					}
				};
			}
			else if (LastRequest.RequestType == (int)Config.RequestType.VOTE) 
			{
				// VOTE places Zip and Country side by side in two equal star columns of one
				// auto-height row.
				Grid ZipCountryGrid = new Grid ();
				ZipCountryGrid.RowDefinitions.Add (new RowDefinition{ Height = GridLength.Auto });
				ZipCountryGrid.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				ZipCountryGrid.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				ZipCountryGrid.Children.Add (Zip, 0, 0);
				ZipCountryGrid.Children.Add (Country, 1, 0);

				formLayout = new StackLayout{ Padding = new Thickness(Config.DEFAULT_PADDING), VerticalOptions = LayoutOptions.FillAndExpand, Children = {
						heading,
						Mail,
						ZipCountryGrid, 
						ButtonGridSelectConsulant,
						new SpacerLabel(),
						ConfirmTermsControl
					}
				};
			}
			else if (LastRequest.RequestType == (int)Config.RequestType.BEAUTYCARD) 
			{
				formLayout = new StackLayout{ Padding = new Thickness(Config.DEFAULT_PADDING), VerticalOptions = LayoutOptions.FillAndExpand, Children = {
						heading,
						Mail,
						new SpacerLabel(),
						ButtonGridSelectConsulant,
						new SpacerLabel(),
						ConfirmTermsControl
					}
				};
			}
			else if (LastRequest.RequestType == (int)RequestType.Countries) 
			{
				formLayout = new StackLayout{ Padding = new Thickness(Config.DEFAULT_PADDING), VerticalOptions = LayoutOptions.FillAndExpand, Children = {
						heading,
						Country,
						new SpacerLabel(),
						ButtonGridSelectConsulant
					}
				};
			}
			else if (LastRequest.RequestType == (int)Config.RequestType.ORDER) 
			{
				// ORDER is the only layout showing Street and City, with Zip and City sharing one
				// row.
				Grid ZipCity = new Grid ();
				ZipCity.RowDefinitions.Add (new RowDefinition{ Height = GridLength.Auto });
				ZipCity.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				ZipCity.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				ZipCity.Children.Add (Zip, 0, 0);
				ZipCity.Children.Add (City, 1, 0);
				Grid FirstnameLastname = new Grid ();
				FirstnameLastname.RowDefinitions.Add (new RowDefinition{ Height = GridLength.Auto });
				FirstnameLastname.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				FirstnameLastname.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				FirstnameLastname.Children.Add (FirstName, 0, 0);
				FirstnameLastname.Children.Add (LastName, 1, 0);
				formLayout = new StackLayout{ Padding = new Thickness(Config.DEFAULT_PADDING), VerticalOptions = LayoutOptions.FillAndExpand, Children = {
						heading,
						FirstnameLastname,
						Street,
						ZipCity,
						Mail,
						Phone,
						Country,
						new Testimonials (LastRequest.RequestType),
						new TrustElements (),
						ButtonGridSelectConsulant,
						new SpacerLabel(),
						ConfirmTermsControl
					} 
				};
			}
			else if (LastRequest.RequestType == (int)Config.RequestType.EDIT_PROFILE) 
			{
				formLayout = new StackLayout{ Padding = new Thickness(Config.DEFAULT_PADDING), VerticalOptions = LayoutOptions.FillAndExpand, Children = {
						heading,
						FirstName,
						LastName,
						Street,
						Zip,
						City,
						Mail,
						Phone,
						Country,
						new SpacerLabel(),
						ButtonGridSelectConsulant,
						new SpacerLabel(),
						ConfirmTermsControl
					} 
				};
			}
			else 
			{
				// Any other request type, including COUPON, uses this layout, where the grid named
				// ZipCity actually pairs Zip with Country.
				Grid ZipCity = new Grid ();
				ZipCity.RowDefinitions.Add (new RowDefinition{ Height = GridLength.Auto });
				ZipCity.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				ZipCity.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				ZipCity.Children.Add (Zip, 0, 0);
				ZipCity.Children.Add (Country, 1, 0);
				Grid FirstnameLastname = new Grid ();
				FirstnameLastname.RowDefinitions.Add (new RowDefinition{ Height = GridLength.Auto });
				FirstnameLastname.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				FirstnameLastname.ColumnDefinitions.Add (new ColumnDefinition{ Width = new GridLength (1, GridUnitType.Star) });
				FirstnameLastname.Children.Add (FirstName, 0, 0);
				FirstnameLastname.Children.Add (LastName, 1, 0);
				formLayout = new StackLayout{ Padding = new Thickness(Config.DEFAULT_PADDING), VerticalOptions = LayoutOptions.FillAndExpand, Children = {
						heading,
						FirstnameLastname,
						ZipCity,
						Mail,
						Phone,
						new Testimonials (LastRequest.RequestType),
						new TrustElements (),
						ButtonGridSelectConsulant,
						new SpacerLabel(),
						ConfirmTermsControl
					} 
				};
			}
			// On Android the form gets an explicit height: the display height plus 0.12 per child
			// plus 3. With a height of 600 and 10 children this gives 600 + 1.2 + 3 = 604.2.
			if (Device.OS == TargetPlatform.Android) 
			{
				formLayout.HeightRequest = DependencyService.Get<IDisplay> ().GetHeight()+(formLayout.Children.Count*0.12)+3;
			}
			// Both children fill the parent; ActIn is added after the ScrollView, so the indicator
			// lies over the form while it runs.
			Content = new RelativeLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = {
					{ 
						new ScrollView {
							VerticalOptions = LayoutOptions.FillAndExpand,
							Content = formLayout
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
						ActIn,  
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

			Padding = new Thickness(Config.DEFAULT_PADDING);
			// Records a page-view event with the analytics service each time the page is
			// constructed.
			DependencyService.Get<IAnalytics>().Track("Pers. Daten eingeben / bearbeiten");
		}

		/// <summary>
		/// Async void, as a command callback; any failure is caught below, so exceptions never
		/// escape to the caller.
		/// </summary>
		async void OnBtnSaveClicked()
		{
			try
			{
				// Set whenever any stored value differs from the current one. It decides both the
				// local update and whether the user is sent to the server.
				var AppUserChanged = false;
				// Platform, device type and language are refreshed on every save, so switching
				// device or locale alone counts as a change.
				if (AppUser.Platform != Device.OS.ToString())
				{
					AppUser.Platform = Device.OS.ToString();
					AppUserChanged = true;
				}
				if (AppUser.DeviceType != Device.Idiom.ToString())
				{
					AppUser.DeviceType = Device.Idiom.ToString();
					AppUserChanged = true;
				}
				if (AppUser.Language != DependencyService.Get<ILocale> ().GetCurrent ())
				{
					AppUser.Language = DependencyService.Get<ILocale> ().GetCurrent ();
					AppUserChanged = true;
				}
				// Blank or whitespace-only entries are skipped. A field can therefore be changed
				// but never cleared from this page, and values are stored trimmed.
				if (!String.IsNullOrWhiteSpace(FirstName.Text) && AppUser.FirstName != FirstName.Text.Trim())
				{
					AppUser.FirstName = FirstName.Text.Trim();
					AppUserChanged = true;
				}
				if (!String.IsNullOrWhiteSpace(LastName.Text) && AppUser.LastName != LastName.Text.Trim())
				{
					AppUser.LastName = LastName.Text.Trim();
					AppUserChanged = true;
				}
				if (!String.IsNullOrWhiteSpace(Street.Text) && AppUser.Street != Street.Text.Trim())
				{
					AppUser.Street = Street.Text.Trim();
					AppUserChanged = true;
				}
				if (!String.IsNullOrWhiteSpace(Zip.Text) && AppUser.Zip != Zip.Text.Trim())
				{
					AppUser.Zip = Zip.Text.Trim();
					AppUserChanged = true;
				}
				if (!String.IsNullOrWhiteSpace(City.Text) && AppUser.City != City.Text.Trim())
				{
					AppUser.City = City.Text.Trim();
					AppUserChanged = true;
				}
				if (!String.IsNullOrWhiteSpace(Mail.Text) && AppUser.Mail != Mail.Text.Trim())
				{
					AppUser.Mail = Mail.Text.Trim();
					AppUserChanged = true;
					// A new address resets mail confirmation and the UserGuid. The null UserGuid
					// then marks the user as new below and forces a server send.
					AppUser.HasConfirmedMail = 0;
					AppUser.UserGuid = null;
				}
				if (!String.IsNullOrWhiteSpace(Phone.Text) && AppUser.Phone != Phone.Text.Trim())
				{
					AppUser.Phone = Phone.Text.Trim();
					AppUserChanged = true;
				}
				// This reverses the Id-to-position mapping used when filling the picker. If
				// nothing matches SelectedIndex (for example -1), Find returns null and the access
				// throws, and the catch below reports that the data could not be saved.
				if (AppUser.Country != CountryList.Find(o=>o.Id==Country.SelectedIndex).Code)
				{
					AppUser.Country = CountryList.Find(o=>o.Id==Country.SelectedIndex).Code;
					AppUserChanged = true;
				}
				if (AppUserChanged)
				{
					// Local changes are stored before the completeness check, so partially entered
					// data is kept even when the alert below stops the flow.
					DataStore.Instance.UpdateAppUser(AppUser);
				}
				if (!AppUser.IsComplete(LastRequest.RequestType))
				{
					await DisplayAlert(Resx.AppResources.Error, Resx.AppResources.DataNotComplete, Resx.AppResources.OK);
					return;
				}
				// Captured before any server call, so the mail-confirmation branch knows whether
				// this save started as a new user.
				var IsNewUser = AppUser.UserGuid == null;
				// TELL_A_FRIEND and Countries skip terms consent, the server send and the mail
				// check, going straight to navigation.
				if (LastRequest.RequestType != (int)Config.RequestType.TELL_A_FRIEND && LastRequest.RequestType != (int)RequestType.Countries) 
				{
					if (AppUser.HasConfirmedTerms == 0)  
					{
						if (ConfirmTerms.IsToggled == false) 
						{
							await DisplayAlert(Resx.AppResources.Error, Resx.AppResources.ErrorAcceptTerms, Resx.AppResources.OK);
							return;
						}
						// Consent is stored locally right away, so a later server failure does not
						// ask for it again.
						AppUser.HasConfirmedTerms = 1;
						DataStore.Instance.UpdateAppUser(AppUser);
					}
					// The user is sent only when something changed or no UserGuid exists yet; on a
					// failed send the spinner is hidden and the flow stops without navigating.
					if (AppUserChanged || AppUser.UserGuid == null)
					{
						ActIn.IsRunning = true;
						ActIn.IsVisible = true;
						if (!await Server.Instance.SendAppUser(AppUser))
						{
							ActIn.IsRunning = false;
							ActIn.IsVisible = false;
							await DisplayAlert (Resx.AppResources.Error, Resx.AppResources.ErrorSave, Resx.AppResources.OK); 
							return;
						}
					}
					// The indicator is shown for the confirmation check and hidden on both
					// outcomes before any alert is displayed.
					if (AppUser.HasConfirmedMail == 0) 
					{
						ActIn.IsRunning = true;
						ActIn.IsVisible = true;
						if (await Server.Instance.CheckMailConfirmation(AppUser))
						{
							ActIn.IsRunning = false;
							ActIn.IsVisible = false;
						}
						else
						{
							ActIn.IsRunning = false;
							ActIn.IsVisible = false;
							// A new user is only told that a confirmation mail was sent. An
							// existing user is asked whether to resend it, and either answer
							// continues to navigation.
							if (IsNewUser) 
							{
								await DisplayAlert(Resx.AppResources.ValidateMail, Resx.AppResources.ConfirmationMailSend, Resx.AppResources.OK);
							} 
							else 
							{
								var MailResult = await DisplayAlert(Resx.AppResources.ValidateMail, Resx.AppResources.ResendConfirmationMail, Resx.AppResources.Yes, Resx.AppResources.No);
								if (MailResult)
								{
									ActIn.IsRunning = true;
									ActIn.IsVisible = true;
									await Server.Instance.OnlyResendConfirmation(AppUser);
									ActIn.IsRunning = false;
									ActIn.IsVisible = false;
								}
							}
						}
					}
				}
				// With gotoNextPage the next page depends on the request type: Countries closes a
				// modal, ORDER and unlisted types go to the consultant list like TELL_A_FRIEND.
				// Otherwise the page pops back to its caller.
				if (GotoNextPage) 
				{
					if (LastRequest.RequestType == (int)Config.RequestType.BEAUTYCARD) 
					{
						await Navigation.PushAsync(new BeautyCardMessage());
					} 
					else if (LastRequest.RequestType == (int)Config.RequestType.VOTE) 
					{
						await Navigation.PushAsync(new Voting());
					}
					else if (LastRequest.RequestType == (int)Config.RequestType.TELL_A_FRIEND) 
					{
						await Navigation.PushAsync(new ConsulantList (LastRequest, false, null));
					} 
					else if (LastRequest.RequestType == (int)Config.RequestType.COUPON)
					{
						await Navigation.PushAsync(new Coupon (LastRequest));
					}
					else if (LastRequest.RequestType == (int)RequestType.Countries) 
					{
						await Navigation.PopModalAsync ();
					}
					else 
					{
						await Navigation.PushAsync(new ConsulantList (LastRequest, false, null)); 
					}
				} 
				else 
				{
					await Navigation.PopAsync ();
				}
			}
			catch (Exception e) 
			{
				// Every exception, whether from lookup, storage, server or navigation, ends here:
				// the spinner is hidden and the generic save error is shown.
				Console.WriteLine(e.Message);
				ActIn.IsRunning = false;
				ActIn.IsVisible = false;
				await DisplayAlert (Resx.AppResources.Error, Resx.AppResources.ErrorSave, Resx.AppResources.OK);
			}
		}

		/// <summary>
		/// Pushes the privacy page on top of this one; returning shows the form with its entered
		/// values intact, since this page instance stays on the stack.
		/// </summary>
		async void OnGoToPrivacyClicked()
		{
			await Navigation.PushAsync (new Privacy ());
		}

		/// <summary>
		/// Same pattern as the privacy link, for the terms page.
		/// </summary>
		async void OnGoToTermsClicked()
		{
			await Navigation.PushAsync (new Terms ());
		}
	}
}
