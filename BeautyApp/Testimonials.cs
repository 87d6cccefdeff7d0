/*
 * Shows one testimonial as a two-column grid with a photo on the left and a quote and name on the
 * right, chosen by request type. The stack built first is a default; the switch replaces it for
 * ORDER, COUPON, MAKE_MONEY and PARTY and sets the matching photo. For any other type the default
 * text stays and the image gets no source. After layout, the image's size change sets this view's
 * height to the taller of photo and text.
 */
using System;
using Xamarin.Forms;
using System.Windows.Input;
using BeautyApp.Resx;

namespace BeautyApp
{
	public class Testimonials : ContentView
	{
		StackLayout stackLayout;
		Image profileImage;
		Grid testimonials;

		public Testimonials (int requestType)
		{
			// The text column gets 4/5 of the width on phones and 3/4 on tablets.
			var textColumnWidth = 4;
			if (Device.Idiom == TargetIdiom.Tablet) {
				textColumnWidth = 3;
			}
			testimonials = new Grid () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions = {
					new RowDefinition { Height = GridLength.Auto }
				},
				ColumnDefinitions = {
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength (textColumnWidth, GridUnitType.Star) }
				}

			};

			profileImage = new Image () {
				Aspect = Aspect.AspectFit,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Start
			};
			// Only the image's size change is watched; a text stack that resizes later does not
			// trigger a new height.
			profileImage.SizeChanged += OnSizeChanged;

			stackLayout = new StackLayout {
				Children = {
								 	new Label() {
								 		Text = AppResources.TestClaudiaR,
								 		Font = Font.SystemFontOfSize (NamedSize.Small)
								 	},
									new Label() {
									  	Text = "Maria Muster",
									  	Font = Font.SystemFontOfSize (NamedSize.Small),
									 	FontAttributes = FontAttributes.Bold
								 	}
								 }
			};
			switch (requestType) {
			case (int)Config.RequestType.ORDER:
			// ORDER and COUPON share the same quote, name and photo.
			case (int)Config.RequestType.COUPON:
				stackLayout = new StackLayout {
					Children = {
								 	new Label() {
								 		Text = AppResources.TestClaudiaR,
								 		Font = Font.SystemFontOfSize (NamedSize.Small)
								 	},
									new Label() {
									  	Text = "Maria Muster",
									  	Font = Font.SystemFontOfSize (NamedSize.Small),
									 	FontAttributes = FontAttributes.Bold
								 	}
								 }
				};
				// Photos load as embedded resources by their full resource name.
				profileImage.Source = ImageSource.FromResource ("BeautyApp.Images.MariaM2.jpg");
				break;	
			case (int)Config.RequestType.MAKE_MONEY:
				stackLayout = new StackLayout {
					Children = {
								 	new Label() {
								 		Text = AppResources.TestNazanS,
								 		Font = Font.SystemFontOfSize (NamedSize.Small)
								 	},
									new Label() {
									  	Text = "Julia Beispiel",
									  	Font = Font.SystemFontOfSize (NamedSize.Small),
									 	FontAttributes = FontAttributes.Bold
								 	}
								 }
				};
				profileImage.Source = ImageSource.FromResource ("BeautyApp.Images.JuliaB2.jpg");
				break;	
			case (int)Config.RequestType.PARTY:
				stackLayout = new StackLayout {
					Children = {
								 	new Label() {
								 		Text = AppResources.TestSilkeB,
								 		Font = Font.SystemFontOfSize (NamedSize.Small)
								 	},
									new Label() {
									  	Text = "Eva Probe",
									  	Font = Font.SystemFontOfSize (NamedSize.Small),
									 	FontAttributes = FontAttributes.Bold
								 	}
								 }
				};
				profileImage.Source = ImageSource.FromResource ("BeautyApp.Images.EvaP2.jpg");
				break;
			}
			// The grid is filled only after the switch, so it receives whichever stack the switch
			// left in place.
			testimonials.Children.Add (profileImage, 0, 0);
			testimonials.Children.Add (stackLayout, 1, 0);

			Padding = new Thickness (0, 10, 0, 0);
			Content = testimonials;
		}

		void OnSizeChanged (object sender, System.EventArgs e)
		{
			// Both heights must be positive; before the first layout they are not yet set, and
			// sizing then would collapse the view.
			if (profileImage != null && stackLayout != null && profileImage.Height > 0 && stackLayout.Height > 0) {
				// For example, a photo 120 high beside text 80 high sets both height requests to
				// 120.
				MinimumHeightRequest = Math.Max (profileImage.Height, stackLayout.Height);
				HeightRequest = Math.Max (profileImage.Height, stackLayout.Height);
			}
		}
	}
}
