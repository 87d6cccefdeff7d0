/*
 * Shows a party info page with a header image, purple intro text and one button that opens the
 * party date selection page. Construction builds the whole layout once and logs a page view
 * through the platform analytics service.
 */
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
    public class Party : ContentPage
    {
        public Party()
        {
            Title = AppResources.ToParty;

            // The button goes in column 1, row 0 of the ButtonGrid. The command defers to
            // OnPartyClicked so that the navigation runs against this page's Navigation.
            ButtonGrid grid = new ButtonGrid();
            grid.Children.Add(new Button
            {
                Text = AppResources.MakePartyNow,
                Style = Helper.PurpleButton,
                Command = new Command(() => OnPartyClicked())
            }, 1, 0);

            //Scrollview erstellt.
            var scrollView = new ScrollView();

            //Ein Stacklayout für das Startbild erstellt.
            scrollView.Content = new StackLayout
            {
                Children =
                {
                    new Image{ Aspect=Aspect.AspectFill, Source=ImageSource.FromResource("BeautyApp.Images.PartyDetail.jpg")},
                    new StackLayout
                    {
                        Padding=new Thickness(Config.DEFAULT_PADDING),
                        Children=
                        {
                            new Label{Text=AppResources.PartyInfo, TextColor=Color.FromHex(Config.COLOR_PURPLE)},
                            new SpacerLabel(),
                            grid,
                        }
                    }
                }
            };

            //Content erstellt.
            Content = scrollView;

            //Tracking
            // The tracked page name is a fixed key that analytics reports group by; changing it
            // splits the history.
            DependencyService.Get<IAnalytics>().Track("Party machen (Hauptseite)");
        }

        void OnPartyClicked()
        {
            // The returned task is not awaited, so the click handler returns before the push
            // finishes.
            Navigation.PushAsync(new PartySelectDate());
        }
    }
}
