/*
 * Lets the user edit the beauty card's recipient address and message, shows the chosen card image,
 * and sends the card. The state lives in DataStore.Instance: the page reads the stored card
 * request when it is built, and SaveEntries writes recipient and message back before sending or
 * before moving to the card selection page, so typed input is kept. Sending checks the trimmed
 * address, shows a spinner overlay while DataStore sends, and on success resets the stored card
 * and returns to the root page.
 */
using System;
using Xamarin.Forms;

namespace BeautyApp
{
    public class BeautyCardMessage : ContentPage
    {
        /// <summary>
        /// The editor and the entry are read by SaveEntries, and actIn is only made visible while a
        /// send is running.
        /// </summary>
        NativeEditor beautyCardText;
        Entry Reciepient;
        ActivityIndicator actIn;

        public BeautyCardMessage()
        {
            actIn = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                IsRunning = false,
                IsVisible = false
            };

            Title = Resx.AppResources.SendBeautyCard;

            Padding = new Thickness(Config.DEFAULT_PADDING);

            // storeData supplies the initial recipient and message, and the card name used to find
            // the image resource.
            BeautyCardRequest storeData = DataStore.Instance.GetBeautyCard();

            var layout = new Grid() { VerticalOptions = LayoutOptions.FillAndExpand };
            // Rows split the height 1:4:1:3, so out of 9 parts the editor row gets 4/9, the image
            // row 3/9, and the entry and button rows 1/9 each.
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4, GridUnitType.Star) });
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            // Columns are 5:1:1, so the recipient entry in column 0 alone takes 5/7 of the width,
            // while the editor, button and image span all three columns.
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });


            // A Card value of "A" gives "BeautyApp.Images.A.jpg", and an embedded resource with
            // exactly that name has to exist for the image to show.
            var imagesource = ImageSource.FromResource("BeautyApp.Images." + storeData.Card + ".jpg");
            Image bcImage = new Image() { Source = imagesource, Aspect = Aspect.AspectFit };
            bcImage.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(() => OnBcImageClicked()) });

            Label bcText = new Label() { Text = Resx.AppResources.MessageToFriend, TextColor = Color.FromHex(Config.COLOR_PURPLE) };

            Reciepient = new Entry();
            Reciepient.Placeholder = "Email";
            Reciepient.Text = storeData.Reciepient;

            var sendButton = new Button
            {
                Text = Resx.AppResources.Send,
                Style = Helper.PurpleButton
            };
            sendButton.Clicked += async (sender, e) =>
                {
                    // BeautyCardSend takes no arguments, so the entered values reach it only
                    // through the DataStore, which is why they are saved first.
                    SaveEntries();

                    // Validation uses the trimmed text, which is the same value SaveEntries
                    // stores.
                    if (!Helper.IsValidEmail(Reciepient.Text.Trim()))
                    {
                        // This alert is not awaited, so the handler returns while it is still
                        // shown.
                        this.DisplayAlert(
                            Resx.AppResources.Error,
                            Resx.AppResources.DataNotComplete,
                            Resx.AppResources.OK
                        );
                    }
                    else
                    {
                        // The spinner covers the whole grid, because the RelativeLayout below
                        // places it over the form.
                        actIn.IsRunning = true;
                        actIn.IsVisible = true;

                        var results = await DataStore.Instance.BeautyCardSend();
                        if (results)
                        {
                            // delete sent card and start a new
                            DataStore.Instance.BeautyCardReset();

                            await this.DisplayAlert(
                                Resx.AppResources.BeautyCardSentTitle,
                                Resx.AppResources.BeautyCardSentText,
                                Resx.AppResources.OK
                            );

                            // go back to root
                            Navigation.PopToRootAsync();
                        }
                        else
                        {
                            await this.DisplayAlert(
                                Resx.AppResources.Error,
                                Resx.AppResources.ErrorSendRequest,
                                Resx.AppResources.OK
                            );
                        }

                        // Both alerts above are awaited, so the spinner is hidden only after the
                        // user has closed the result dialog.
                        actIn.IsRunning = false;
                        actIn.IsVisible = false;
                    }
                };

            beautyCardText = new NativeEditor
            {
                BackgroundColor = Color.FromHex(Config.COLOR_LIGHT)
            };
            beautyCardText.Text = storeData.Message;

            layout.Children.Add(Reciepient, 0, 0);
            layout.Children.Add(beautyCardText, 0, 1);
            Grid.SetColumnSpan(beautyCardText, 3);
            layout.Children.Add(bcImage, 0, 3);
            layout.Children.Add(sendButton, 0, 2);
            Grid.SetColumnSpan(sendButton, 3);
            Grid.SetColumnSpan(bcImage, 3);

            // The grid and the spinner get the same full-size bounds, and the spinner is added
            // second so it is drawn on top of the form.
            var rootLayout = new RelativeLayout();
            rootLayout.Children.Add(
                layout,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(parent => parent.Width),
                Constraint.RelativeToParent(parent => parent.Height)
            );

            rootLayout.Children.Add(
                actIn,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(parent => parent.Width),
                Constraint.RelativeToParent(parent => parent.Height)
            );

            Content = rootLayout;

            DependencyService.Get<IAnalytics>().Track("Beauty-Card Nachricht schreiben");
        }

        /// <summary>
        /// Trims the recipient but stores the message as typed, and is called both before sending
        /// and before leaving for card selection.
        /// </summary>
        void SaveEntries()
        {
            DataStore.Instance.SetBeautyCardMail(Reciepient.Text.Trim());
            DataStore.Instance.SetBeautyCardMessage(beautyCardText.Text);
        }

        /// <summary>
        /// The entries are saved before navigating so the selection page and the later return see
        /// the current text.
        /// </summary>
        void OnBcImageClicked()
        {
            SaveEntries();
            // goto next page
            Navigation.PushAsync(new BeautyCardSelect());
        }
    }
}
