/*
 * Builds the start page as a grid of image tiles under an HTML info panel and can open a
 * deep-linked page on start. Tapping a tile image or its caption calls one of the On…Clicked
 * handlers, which push the matching page. Tapping the info panel opens LandingPage1 modally. On
 * phones the panel fills the top two rows of four. On other devices it fills the top row of three,
 * and the captions use a larger font. When the constructor gets a page code, it either shows a
 * landing page modally right away or pushes the chosen page the first time Home appears.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace BeautyApp
{
    public class Home:ContentPage
    {
        /// <summary>
        /// pageType and appPage are integer codes as strings. Convert.ToInt32 throws
        /// FormatException on text that is not a number.
        /// </summary>
        public Home(string appPage=null, string pageType =null)
        {
            Title = "ELSANEX";
            // Three equal-height rows and two equal-width columns, so every cell gets the same
            // share of space.
            Grid mainPanel = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions = 
                    { 
                        new RowDefinition { Height = new GridLength (1.0, GridUnitType.Star) }, 
                        new RowDefinition { Height = new GridLength (1.0, GridUnitType.Star) }, 
                        new RowDefinition { Height = new GridLength (1.0, GridUnitType.Star) } 
                    },
                ColumnDefinitions = 
                    { 
                        new ColumnDefinition { Width = new GridLength (1.0, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength (1.0, GridUnitType.Star) }
                    }
            };
            // Phones get a fourth equal row, so the info panel can take two rows and the four
            // tiles the two below it.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                mainPanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) });
            }
            //---------------Shop------------------------

            var shopImage = new Image
            { 
                Aspect = Aspect.AspectFill ,
                Source = ImageSource.FromResource ("BeautyApp.Images.Shop.jpg"),
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnShopClicked();})} }
            };
            // VerticalOptions End puts the caption at the foot of the tile, and TranslationY -5
            // lifts it 5 units off the frame edge. The spaces around the text pad its background.
            var shopLabel = new Label
            {
                Text = " " + Resx.AppResources.Shop + " ",
                Style = Helper.TileLabel,
                VerticalOptions = LayoutOptions.End,
                TranslationY = -5,
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnShopClicked();})} }
            };
            // Zero padding lets the AspectFill image fill the whole framed cell.
            var shopFrame = new Frame
            {
                Content = shopImage,
                Padding = new Thickness(0),
                Style = Helper.FrameStyle
            };
            //---------------Coupon----------------------
            var couponImage = new Image
            { 
                Aspect = Aspect.AspectFill ,
                Source = ImageSource.FromResource ("BeautyApp.Images.Coupon2.jpg"),
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnCouponClicked();})} }
            };
            var couponLabel = new Label
            {
                Text = " " + Resx.AppResources.UseCoupon + " ",
                Style = Helper.TileLabel,
                VerticalOptions = LayoutOptions.End,
                TranslationY = -5,
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnCouponClicked();})} }
            };
            var couponFrame = new Frame
            {
                Content = couponImage,
                Padding = new Thickness(0),
                Style = Helper.FrameStyle
            };
            //---------------Party------------------------
            var partyImage = new Image
            { 
                Aspect = Aspect.AspectFill ,
                Source = ImageSource.FromResource ("BeautyApp.Images.Party.jpg"),
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnPartyClicked();})} }
            };
            var partyLabel = new Label
            {
                Text = " " + Resx.AppResources.ToParty + " ",
                Style = Helper.TileLabel,
                VerticalOptions = LayoutOptions.End,
                TranslationY = -5,
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnPartyClicked();})} }
            };
            var partyFrame = new Frame
            {
                Content = partyImage,
                Padding = new Thickness(0),
                Style = Helper.FrameStyle
            };
            //---------------MakeMoney--------------------
            var make_money = new Image
            { 
                Aspect = Aspect.AspectFill ,
                Source = ImageSource.FromResource ("BeautyApp.Images.MakeMoney.jpg"),
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnMakeMoneyClicked();})} }
            };
            var make_money_lbl = new Label
            {
                Text = " " + Resx.AppResources.BecomeConsulant + " ",
                Style = Helper.TileLabel,
                VerticalOptions = LayoutOptions.End,
                TranslationY = -5,
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnMakeMoneyClicked();})} }
            };
            //---------------Entertainment2-------------
            var entertainment2 = new Image
            { 
                Aspect = Aspect.AspectFill ,
                Source = ImageSource.FromResource ("BeautyApp.Images.entertainment2.jpg"),
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnEntertainmentClicked();})} }
            };
            var entertainment2_lbl = new Label
            {
                Text = " " + Resx.AppResources.Entertainment2 + " ",
                Style = Helper.TileLabel,
                VerticalOptions = LayoutOptions.End,
                TranslationY = -5,
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnEntertainmentClicked();})} }
            };
            var entertainmentFrame = new Frame
            {
                Content = entertainment2,
                Padding = new Thickness(0),
                Style = Helper.FrameStyle
            };
            //---------------Info Text-------------------
            var educationView = new TransparentWebView
            {
                Source = new HtmlWebViewSource{
                    Html = DataStore.Instance.GetHTMLContentString("HomeTile")
                },
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,

                BackgroundColor = Color.Transparent
            };
            // Transparent, like the web view, so the page background image shows through the info
            // panel.
            var infoFrame = new Frame
            {
                Content = educationView,
                Padding = new Thickness(0),
                Style = Helper.FrameStyle,
                BackgroundColor = Color.Transparent
            };
            // On tablets the panel is inset by 100 left and right, 70 at the top and 10 at the
            // bottom, and its content is drawn at 1.2 times size.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                infoFrame.Padding = new Thickness(100, 70, 100, 10);
                educationView.Scale = 1.2;
            }
            //---------------Overlay-----------
            Label overlay = new Label 
            { 
                Text = string.Empty, 
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                GestureRecognizers =  { new TapGestureRecognizer{Command = new Command(()=>{OnActionViewClicked();})} }
            };
            if (Device.Idiom == TargetIdiom.Phone)
            {
                // The five-number Add is (view, left, right, top, bottom) with exclusive ends.
                // 0,2,0,2 spans both columns and rows 0 and 1. The overlay is added after the
                // panel so it sits on top of it.
                mainPanel.Children.Add(infoFrame,0,2,0,2);
                mainPanel.Children.Add(overlay, 0, 2, 0, 2);
                // The three-number Add is (view, column, row). Each caption follows its frame into
                // the same cell, so the caption draws above the image.
                mainPanel.Children.Add(shopFrame,0,2);
                mainPanel.Children.Add(shopLabel,0,2);
                mainPanel.Children.Add(couponFrame,1,2);
                mainPanel.Children.Add(couponLabel,1,2);
                mainPanel.Children.Add(partyFrame,0,3);
                mainPanel.Children.Add(partyLabel,0,3);
                mainPanel.Children.Add(entertainmentFrame,1,3);
                mainPanel.Children.Add(entertainment2_lbl, 1, 3);
            }
            else
            {
                shopLabel.Font = Font.SystemFontOfSize (NamedSize.Large);
                couponLabel.Font = Font.SystemFontOfSize (NamedSize.Large);
                partyLabel.Font = Font.SystemFontOfSize (NamedSize.Large);
                make_money_lbl.Font = Font.SystemFontOfSize(NamedSize.Large);
                entertainment2_lbl.Font = Font.SystemFontOfSize(NamedSize.Large);
                // Here 0,2,0,1 spans both columns in row 0 only, and the tiles fill rows 1 and 2
                // of the three-row grid.
                mainPanel.Children.Add(infoFrame,0,2,0,1);
                mainPanel.Children.Add(overlay, 0, 2, 0, 1);
                mainPanel.Children.Add(shopFrame,0,1);
                mainPanel.Children.Add(shopLabel,0,1);
                mainPanel.Children.Add(couponFrame,1,1);
                mainPanel.Children.Add(couponLabel,1,1);
                mainPanel.Children.Add(partyFrame,0,2);
                mainPanel.Children.Add(partyLabel,0,2);
                mainPanel.Children.Add(entertainmentFrame,1,2);
                mainPanel.Children.Add(entertainment2_lbl, 1, 2);
            }
         
            Padding = new Thickness(Config.DEFAULT_PADDING);
            Content = mainPanel;
            BackgroundImage = "bg";
            // Reports a view of the start page each time a Home page is built.
            DependencyService.Get<IAnalytics>().Track("Startseite (Home)");
            // Landing mode: appPage picks which landing page to show modally. The push is not
            // awaited, and other values show nothing.
            if (pageType!=null && Convert.ToInt32(pageType) == (int)Config.PageType.LANDING_PAGE)
            {
                switch (Convert.ToInt32(appPage))
                {
                    case (int)Config.LandingPages.LANDING_PAGE_1: //landing 1
                        Navigation.PushModalAsync(new LandingPage1());
                        break;
                    case (int)Config.LandingPages.LANDING_PAGE_2: //landing 2
                        Navigation.PushModalAsync(new LandingPage2());
                        break;
                }
            }
            else if (appPage!=null)
            {
                // Only one of these two is set, depending on whether the target is a ContentPage
                // or a CarouselPage. HOME and unknown codes leave both null, and then nothing is
                // pushed.
                ContentPage openedPage=null;
                CarouselPage openedPage2 = null;
                RequestViewModel requestViewModel = new RequestViewModel();
                switch (Convert.ToInt32(appPage))
                {
                    case (int)Config.AppPages.HOME: //home
                        break;
                    case (int)Config.AppPages.SHOP: //shop
                        openedPage = new Shop();
                        break;
                    case (int)Config.AppPages.COUPON: // coupon
                        // Coupon, make-money and beauty-card requests all reuse AppUserDetail;
                        // RequestType tells it which request it handles.
                        requestViewModel.RequestType = (int)Config.RequestType.COUPON;
                        openedPage= new AppUserDetail(true, requestViewModel);
                        break;
                    case (int)Config.AppPages.PARTY: //party
                        openedPage =new Party();
                        break;
                    case (int)Config.AppPages.MAKE_MONEY: //book consultant
                        requestViewModel.RequestType = (int)Config.RequestType.MAKE_MONEY;
                        openedPage= new AppUserDetail(true, requestViewModel);
                        break;
                    case (int)Config.AppPages.ENTERTAINMENT: //entertainment 1
                        openedPage = new Entertainment();
                        break;
                    case (int)Config.AppPages.SHOP_FACE:
                        openedPage = new ProductList(Config.ShopCategory.FACE);
                        break;
                    case (int)Config.AppPages.SHOP_BODY:
                        openedPage = new ProductList(Config.ShopCategory.BODY);
                        break;
                    case (int)Config.AppPages.SHOP_FRAGRANCE:
                        openedPage = new ProductList(Config.ShopCategory.FRAGRANCE);
                        break;
                    case (int)Config.AppPages.SHOP_COLOR:
                        openedPage = new ProductList(Config.ShopCategory.COLOR);
                        break;
                    case (int)Config.AppPages.BEAUTY_TIPS:
                        openedPage = new BeautyTipList();
                        break;
                    case (int)Config.AppPages.MIRROR:
                        openedPage = new Mirror();
                        break;
                    case (int)Config.AppPages.BEAUTY_CARDS:
                        // A valid user goes straight to the BeautyCardSelect carousel. Anyone else
                        // first gets the AppUserDetail form with a BEAUTYCARD request.
                        if (DataStore.Instance.IsValidUser())
                        {
                            openedPage2 = new BeautyCardSelect();
                        }
                        else
                        {
                            requestViewModel.RequestType = (int)Config.RequestType.BEAUTYCARD;
                            openedPage= new AppUserDetail(true, requestViewModel);
                        }
                        break;
                    case (int)Config.AppPages.TELL_A_FRIEND:
                        openedPage = new TellAFriendIntro();
                        break;
                    case (int)Config.AppPages.CATALOG:
                        openedPage2= new Catalog();
                        break;
                    case (int)Config.AppPages.MORE:
                        openedPage = new More();
                        break;
					case (int)Config.AppPages.TERMS:
                        openedPage = new Terms();
                        break;
					case (int)Config.AppPages.IMPRINT:
                        openedPage = new Imprint();
                        break;
					case (int)Config.AppPages.PRIVACY:
                        openedPage = new Privacy();
                        break;
                }
                if (openedPage != null || openedPage2 != null)
                {
                    // Home's navigation reaches its NavigationPage only once Home stands in it, so
                    // the page is pushed when Home first appears there. The push is not awaited.
                    EventHandler pushOnAppearing = null;
                    pushOnAppearing = (sender, e) =>
                    {
                        // Unsubscribing first makes the push happen only on the first appearance.
                        // Otherwise every return to Home, such as going back from the pushed page,
                        // would push the page again.
                        Appearing -= pushOnAppearing;
                        // The cast gives ?? a common Page type. Since only one variable is set,
                        // this picks whichever page the switch created.
                        Navigation.PushAsync((Page)openedPage ?? openedPage2);
                    };
                    Appearing += pushOnAppearing;
                }
            }
        }
        /// <summary>
        /// Each tile handler pushes a new page onto Home's navigation stack without awaiting it, so
        /// repeated taps can push several pages.
        /// </summary>
        public void OnShopClicked()
        {
            Navigation.PushAsync(new Shop());
        }
        public void OnPartyClicked()
        {
            Navigation.PushAsync(new Party());
        }
        /// <summary>
        /// Opens the user details form set up for a coupon request, the same page the COUPON deep
        /// link opens.
        /// </summary>
        public void OnCouponClicked()
        {
            RequestViewModel requestViewModel = new RequestViewModel();
            requestViewModel.RequestType = (int)Config.RequestType.COUPON;
            Navigation.PushAsync(new AppUserDetail(true, requestViewModel));
        }
        public void OnMakeMoneyClicked()
        {            
            Navigation.PushAsync(new MakeMoney());
        }
        public void OnEntertainmentClicked()
        {
            Navigation.PushAsync(new Entertainment());
        }
        /// <summary>
        /// Shows LandingPage1 modally, the same page the LANDING_PAGE_1 code opens on start.
        /// </summary>
        public void OnActionViewClicked()
        {
            Navigation.PushModalAsync(new LandingPage1());
        }

    }
}
