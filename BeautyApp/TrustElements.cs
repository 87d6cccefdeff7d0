/*
 * Builds a horizontal strip of three equally wide logo images read from embedded resources. The
 * first two logos depend on the short language code from Config, and the third is the same for
 * every language. The strip sizes its height to the images and is padded by the configured
 * default.
 */
using Xamarin.Forms;
namespace BeautyApp
{
    public class TrustElements : ContentView
    {
        public TrustElements()
        {
            Grid mainGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };

            // The single row is auto-sized, so the strip is only as tall as the logos need once
            // each is fitted into its column.
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Three equal star columns, so on a 300-point width each logo gets 100 points before
            // padding.
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Only the exact code "nl" selects the first pair of logos; every other value falls
            // through to the second pair.
            if (Config.Instance.GetShortLanguage() == "nl")
            {
                mainGrid.Children.Add(new Image { Aspect = Aspect.AspectFit, Source = ImageSource.FromResource("BeautyApp.Images.DSE_Logo.jpg") }, 0, 0);
                mainGrid.Children.Add(new Image { Aspect = Aspect.AspectFit, Source = ImageSource.FromResource("BeautyApp.Images.VDV_Logo.jpg") }, 1, 0);
            }
            else
            {
                mainGrid.Children.Add(new Image { Aspect = Aspect.AspectFit, Source = ImageSource.FromResource("BeautyApp.Images.EF_Logo.jpg") }, 0, 0);
                mainGrid.Children.Add(new Image { Aspect = Aspect.AspectFit, Source = ImageSource.FromResource("BeautyApp.Images.BDD_Logo.jpg") }, 1, 0);
            }

            // Column 2 shows this logo whatever the language.
            mainGrid.Children.Add(new Image { Aspect = Aspect.AspectFit, Source = ImageSource.FromResource("BeautyApp.Images.Garrezo_Logo.jpg") }, 2, 0);

            // The same default padding is applied to all four sides of the grid.
            mainGrid.Padding = new Thickness(Config.DEFAULT_PADDING);

            Content = mainGrid;
        }
    }
}
