/*
 * List cell that shows a beauty tip's thumbnail beside its title and subtitle, with the title in
 * the configured purple. On Android it picks a row height from the title and subtitle lengths once
 * a tip is bound.
 */
using Xamarin.Forms;

namespace BeautyApp
{
    public class BeautyTipCell : ViewCell
    {
        public BeautyTipCell()
        {
            var labelTitle = new Label();
            labelTitle.SetBinding(Label.TextProperty, "Title");
            labelTitle.TextColor = Color.FromHex(Config.COLOR_PURPLE);

            var labelSubtitle = new Label();
            labelSubtitle.SetBinding(Label.TextProperty, "Subtitle");
            labelSubtitle.Font = Font.SystemFontOfSize(NamedSize.Small);

            var thumbImage = new Image();
            // Binds to BeautyTip.ThumbImage, which yields either the decoded thumbnail or the
            // placeholder.
            thumbImage.SetBinding(Image.SourceProperty, "ThumbImage");

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children = {
                    thumbImage,
                    new StackLayout {
                        Orientation = StackOrientation.Vertical,
                        VerticalOptions = LayoutOptions.Center,
                        Children = {
                            labelTitle,
                            labelSubtitle
                        }
                    }
                }
            };
            // Return an assembled ViewCell.
            View = layout;
        }

        /// <summary>
        /// Heights step from 70 to 100, and either text being long enough moves the row up a step.
        /// Example: a 20-character title with a 55-character subtitle fails the first test (55 is
        /// not over 60) but passes the second, giving 90.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Device.OS == TargetPlatform.Android)
            {
                // A null context skips sizing. Title and Subtitle must be non-null, since their
                // lengths are read directly.
                BeautyTip beautyTip = (BeautyTip)BindingContext;
                if (beautyTip != null)
                {
                    if (beautyTip.Title.Length > 50 || beautyTip.Subtitle.Length > 60)
                    {
                        Height = 100;
                    }
                    else if (beautyTip.Title.Length > 40 || beautyTip.Subtitle.Length > 50)
                    {
                        Height = 90;
                    }
                    else if (beautyTip.Title.Length > 30 || beautyTip.Subtitle.Length > 40)
                    {
                        Height = 80;
                    }
                    else
                    {
                        Height = 70;
                    }
                }
            }
        }
    }
}
