/*
 * List cell for a product: a 70-unit image in a fixed first column spanning two rows, with the
 * name and content text stacked beside it. On Android it chooses a row height from the name
 * length. Its binding paths and the cast below expect a Product as binding context.
 */
using Xamarin.Forms;

namespace BeautyApp
{
    public class ProductCell : ViewCell
    {
        public ProductCell()
        {
            var labelName = new Label();
            labelName.SetBinding(Label.TextProperty, "Name");

            var productImage = new Image();
            productImage.SetBinding(Image.SourceProperty, "ProductImage");
            productImage.VerticalOptions = LayoutOptions.Start;
            productImage.WidthRequest = 70;
            // The size request matches the 70-unit first column, so the image fills that column.
            productImage.HeightRequest = 70;

            var labelContentAndUnit = new Label();
            labelContentAndUnit.SetBinding(Label.TextProperty, "ContentAndUnit");
            labelContentAndUnit.Font = Font.SystemFontOfSize(NamedSize.Small);

            var grid = new Grid 
            { 
                VerticalOptions = LayoutOptions.FillAndExpand, 
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions = 
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) } ,
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                Padding = new Thickness(0, 0, 5, 0)
            };
            
            // Left 0, right 1, top 0, bottom 2: the image covers column 0 in both rows.
            grid.Children.Add(productImage, 0, 1, 0, 2);
            grid.Children.Add(labelName, 1, 0);
            grid.Children.Add(labelContentAndUnit, 1, 1);

            // Return an assembled ViewCell.
            View = grid;
        }

        /// <summary>
        /// Android only: a name over 50 characters gives 100, over 39 gives 90, over 30 gives 80,
        /// and anything shorter gives 70. Example: a 35-character name gives 80.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Device.OS == TargetPlatform.Android) {
                // Any non-Product context makes the cast throw. Name must be non-null, since its
                // length is read directly.
                Product product = (Product)BindingContext;
                if (product != null) {
                    if (product.Name.Length > 50) {
                        Height = 100;
                    } else if (product.Name.Length > 39) {
                        Height = 90;
                    } else if (product.Name.Length > 30) {
                        Height = 80;
                    } else {
                        Height = 70;
                    }
                }
            }
        }
    }
}
