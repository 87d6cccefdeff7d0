/*
 * List cell for a basket entry. It binds the entry's product image, name and content text, plus
 * the entry's own Amount, into a grid. On Android it also sets a row height from the product
 * name's length. The binding paths run through Product, and the cast below expects a Basket as the
 * binding context.
 */
using Xamarin.Forms;

namespace BeautyApp
{
    public class BasketCell : ViewCell
    {
        public BasketCell()
        {
            var productImage = new Image();
            productImage.SetBinding(Image.SourceProperty, "Product.ProductImage");

            var labelName = new Label();
            labelName.SetBinding(Label.TextProperty, "Product.Name");

            var labelContentAndUnit = new Label();
            labelContentAndUnit.SetBinding(Label.TextProperty, "Product.ContentAndUnit");
            labelContentAndUnit.Font = Font.SystemFontOfSize(NamedSize.Small);

            var labelAmount = new Label();
            labelAmount.SetBinding(Label.TextProperty, "Amount");
            labelAmount.HorizontalOptions = LayoutOptions.End;
            
            //Grid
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
                    new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute)},
                    new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                Padding = new Thickness(0, 0, 5, 0)
            };
            
            // Left 0, right 1, top 0, bottom 2: the image covers column 0 across both rows, with
            // the name in row 0 and the content text in row 1 of column 1.
            grid.Children.Add(productImage, 0, 1, 0, 2);
            grid.Children.Add(labelName, 1, 0);
            grid.Children.Add(labelContentAndUnit, 1, 1);
            // Amount sits in the third column, which takes 1 of 7 star shares against the name
            // column's 6.
            grid.Children.Add(labelAmount, 2, 0);

            // Return an assembled ViewCell.
            View = grid;
        }

        /// <summary>
        /// Only Android rows get a fixed Height, chosen by name length because longer names wrap to
        /// more lines. Example: a 45-character name fails the over-50 check but passes over-39,
        /// giving 90.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Device.OS == TargetPlatform.Android) {
                // The direct cast throws for any other context type, and a null context skips
                // sizing. Product and its Name must be non-null, since the length is read
                // directly.
                Basket basket = (Basket)BindingContext;
                if (basket != null) {
                    if (basket.Product.Name.Length > 50) {
                        Height = 100;
                    } else if (basket.Product.Name.Length > 39) {
                        Height = 90;
                    } else if (basket.Product.Name.Length > 30) {
                        Height = 80;
                    } else {
                        Height = 70;
                    }
                }
            }
        }
    }
}
