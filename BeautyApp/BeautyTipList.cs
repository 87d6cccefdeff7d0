/*
 * Page listing the locally stored beauty tips. Tapping a tip opens its detail page only when the
 * device reports internet access; otherwise an offline alert appears. Each page view and opened
 * tip is logged to analytics.
 */
using Xamarin.Forms;
using BeautyApp.Resx;

namespace BeautyApp
{
    public class BeautyTipList : ContentPage
    {
        public BeautyTipList()
        {
            Title = AppResources.BeautyTips;

            // HasUnevenRows lets the heights that BeautyTipCell sets on Android take effect.
            ListView listview = new ListView
            {
                HasUnevenRows = true,
                ItemsSource = DataStore.Instance.GetBeautyTipList(),
                ItemTemplate = new DataTemplate(() => new BeautyTipCell()),
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            listview.ItemSelected += (sender, e) => {
                // Resetting SelectedItem to null at the end raises ItemSelected again with a null
                // item. This return ignores that second call, and the reset lets the same tip be
                // tapped again.
                if (e.SelectedItem == null) return;

                //If is online
                var network = DependencyService.Get<INetwork>();
                if (network.IsInternet())
                {
                    //Get selected id
                    var beautytipId = ((BeautyTip)e.SelectedItem).Id;
                    var beautyTiptitle = ((BeautyTip)e.SelectedItem).Title;

                    //analytics
                    DependencyService.Get<IAnalytics>().TrackEvent(Config.GA_EVENT_CATEGORY_BEAUTY_TIP, Config.GA_EVENT_ACTION_VIEW, beautyTiptitle);

                    Navigation.PushAsync(new BeautyTipDetail(beautytipId));
                }
                else
                {
                    DisplayAlert(AppResources.Error, AppResources.Error_Offline, AppResources.OK);
                }
                ((ListView)sender).SelectedItem = null;
            };
            
            Content = listview;

            DependencyService.Get<IAnalytics>().Track("Beauty Tipp Liste");
        }
    }
}
