/*
 * Lets the user enter a coupon code, checks it with the server and, if it is accepted, moves on to
 * the consultant list. The trimmed code is written to the shared request before the server check,
 * and the consultant id from the server's answer becomes the list's top consultant. A full-page
 * activity indicator covers the wait for the server.
 */
using System;

using Xamarin.Forms;

namespace BeautyApp
{
	class Coupon : ContentPage
	{
		Entry couponCode;
		ActivityIndicator actIn;
		RequestViewModel latestRequest;

		public Coupon(RequestViewModel rvm)
		{
			Title = Resx.AppResources.UseCoupon;
			// This request is passed on to ConsulantList, so the coupon code set here travels with
			// it.
			latestRequest = rvm;

			actIn = new ActivityIndicator {
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand, 
				IsRunning = false,
				IsVisible = false
			};

			couponCode = new Entry {
				Placeholder = Resx.AppResources.UseCoupon
			};

			// Build our detail content
			var buttonGrid = new ButtonGrid();

			var buttonCoupon = new Button {
				Text = Resx.AppResources.UseCoupon,
				Command = new Command (() => OnUseCouponClicked()),
				Style = Helper.PurpleButton
			};
			buttonGrid.Children.Add (buttonCoupon, 1, 0);

			var scrollView = new ScrollView {
				Content = new StackLayout {
					Children = {
						new Image {
							Aspect = Aspect.AspectFit,
							Source = ImageSource.FromResource("BeautyApp.Images.CouponDetail.jpg"),
						},
						new StackLayout {
							Padding = new Thickness(Config.DEFAULT_PADDING),
							Children = {
								new Label {
									Text = Resx.AppResources.CouponInfo,
									TextColor = Color.FromHex(Config.COLOR_PURPLE),
								},
								new SpacerLabel(),
								new Label {
									Text = Resx.AppResources.UseCouponHere,
									TextColor = Color.FromHex(Config.COLOR_PURPLE),
								},
								new SpacerLabel(),
								couponCode,
								buttonGrid
							}
						}
					}
				}
			};

			this.Content = new RelativeLayout {
				Children = {
					{
						scrollView,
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
			DependencyService.Get<IAnalytics>().Track("Gutschein einlösen");
		}

		public async void OnUseCouponClicked() {
			// Empty or blank input is rejected here, before any server call.
			if (string.IsNullOrWhiteSpace(couponCode.Text))
			{
				this.DisplayAlert(Resx.AppResources.Error, Resx.AppResources.ErrorNoCouponCode, Resx.AppResources.OK);
				return;
			}
			// The code stays on the request even if the server later rejects it.
			latestRequest.CouponCode = couponCode.Text.Trim();

			// Call webservice
			actIn.IsRunning = true;
			actIn.IsVisible = true;
			var result = await Server.Instance.ValidateCouponCode(latestRequest.CouponCode);
			actIn.IsRunning = false;
			actIn.IsVisible = false;

			// Only IsValid equal to 0 stops here and shows the server's message; any other value
			// goes on.
			if (result.IsValid == 0) {
				this.DisplayAlert(Resx.AppResources.Error, result.Message, Resx.AppResources.OK);
				return;
			}

			// Voting only is off, and the consultant id returned for the coupon becomes
			// topConsulantId for every load of that list.
			Navigation.PushAsync(new ConsulantList(latestRequest, false, result.ConsulantId));
		}
	}
}
