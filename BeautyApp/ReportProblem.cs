/*
 * Page where the user types a problem description and sends it to the server under a consultant
 * id. The button handler validates the text and shows an activity indicator while the server call
 * runs. It then reports success or failure in an alert and returns to the root page. The form and
 * the indicator share one RelativeLayout, both sized to the parent, so the indicator overlays the
 * form.
 */
using System;
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
    public class ReportProblem : ContentPage
    {
        ActivityIndicator actIn;
        NativeEditor reportText;
        /// <summary>
        /// Passed unchanged to the server call along with the trimmed description.
        /// </summary>
        string consulantId;

        public ReportProblem(string consulantId)
        {
            this.consulantId = consulantId;

            Title = AppResources.ReportProblem;

            // build the page.
            Padding = new Thickness(Config.DEFAULT_PADDING);
            reportText = new NativeEditor { 
                HeightRequest = 220, 
                BackgroundColor = Color.FromHex(Config.COLOR_LIGHT) 
            };

            ButtonGrid ReportButtonLayout = new ButtonGrid();
            Button ReportButton = new Xamarin.Forms.Button
            {
                Text = AppResources.ReportProblem,
                Command = new Command(() => OnReportProblemClicked()),
                Style = Helper.RedButton
            };
            ReportButtonLayout.Children.Add(ReportButton, 1, 0);
        
            //Formular            
            ScrollView ReportLayoutScrollView = new ScrollView
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        new Label{
                            Text = AppResources.DescribeProblem,
                            TextColor = Color.FromHex(Config.COLOR_PURPLE)
                        },
                        reportText,
                        ReportButtonLayout
                    }
                }
            };

            actIn = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                IsRunning = false,
                IsVisible = false
            };

            //Layout
            var rootLayout = new RelativeLayout();
            // Both children fill the whole parent. The indicator is added second, so it is drawn
            // above the form.
            rootLayout.Children.Add(ReportLayoutScrollView, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((parent) => { return parent.Width; }), Constraint.RelativeToParent((parent) => { return parent.Height; }));
            rootLayout.Children.Add(actIn, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((parent) => { return parent.Width; }), Constraint.RelativeToParent((parent) => { return parent.Height; }));
            Content = rootLayout;


            DependencyService.Get<IAnalytics>().Track("Problem melden");
        }


        /// <summary>
        /// Missing or whitespace-only text stops at an alert before any server call. Otherwise the
        /// trimmed text is sent, and the page waits for the result before choosing which alert to
        /// show.
        /// </summary>
        async void OnReportProblemClicked()
        {
            //check if validation is ok
            if (reportText == null || reportText.Text == null || reportText.Text.Trim().Length == 0)
            {
                await DisplayAlert(AppResources.Error, AppResources.AppUserDetailRequired, AppResources.OK);
                return;
            }

            //show loading element
            actIn.IsRunning = true;
            // The indicator is shown before the awaited call and hidden after it, so it stays
            // visible for the whole request.
            actIn.IsVisible = true;
            var isSaved = await Server.Instance.ReportProblem(consulantId, reportText.Text.Trim());

            //hide loading element
            actIn.IsRunning = false;
            actIn.IsVisible = false;

            if (isSaved)
                await DisplayAlert(AppResources.YourRequest, AppResources.ReportProblemThankYou, AppResources.OK);
            else
                 await DisplayAlert(AppResources.YourRequest, AppResources.ErrorSendRequest, AppResources.OK);
                
            // Runs after the alert is dismissed, whatever the result, so the user leaves this page
            // in both cases.
            Navigation.PopToRootAsync();
        }
    }
}
