using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffersListPage : ContentPage
    {
        // A second parameterless constructor, out of the build: OffersListPage.xaml.cs holds the one built.
#if false
        public OffersListPage()
        {
            InitializeComponent();
        }
#endif

        /// <summary>
        /// This throws KeyNotFoundException if the key is missing from the application resources.
        /// It throws InvalidCastException if the stored value is not a T; for Color this is an
        /// unboxing cast, so the type must match exactly.
        /// </summary>
        private static T GetResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }

        /// <summary>
        /// The explicit TextColor is a local value, so it overrides any color set by
        /// BaseLabelStyle.
        /// </summary>
        private static Label CreateInfoLabel(string colorKey)
        {
            var label = new Label
            {
                Style = GetResource<Style>("BaseLabelStyle")
            };
            label.TextColor = GetResource<Color>(colorKey);
            return label;
        }

        /// <summary>
        /// Each call builds a fresh view tree, because a view can have only one parent. The list
        /// must call this once per cell and never reuse the returned views. All bindings resolve
        /// against the cell's BindingContext. Plain names such as Range and SoldPercent are read
        /// from the row object, and Offer.Item.* is read from the nested offer.
        /// </summary>
        internal static ViewCell CreateOfferCell()
        {
            var container = new StackLayout
            {
                Margin = new Thickness(5, 0, 10, 10),
                Orientation = StackOrientation.Vertical,
                BackgroundColor = GetResource<Color>("WhiteColor")
            };

            var separator = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(10, 0, 10, 0),
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#AAAAAA")
            };
            container.Children.Add(separator);

            var row = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = GetResource<Color>("WhiteColor")
            };

            // Seller photo and name
            var userColumn = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                Spacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(10, 0, 10, 0)
            };

            var iconHolder = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 100,
                WidthRequest = 100,
                MinimumHeightRequest = 100,
                MinimumWidthRequest = 100
            };

            // IsClippedToBounds together with CornerRadius rounds the corners of the photo.
            // AspectFill crops the photo to fill the 100x100 square instead of letterboxing it.
            var iconFrame = new Frame
            {
                CornerRadius = 10,
                HeightRequest = 100,
                HasShadow = false,
                WidthRequest = 100,
                MinimumHeightRequest = 100,
                MinimumWidthRequest = 100,
                Padding = new Thickness(0),
                IsClippedToBounds = true
            };

            var icon = new Image
            {
                WidthRequest = 100,
                HeightRequest = 100,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFill
            };
            // The tap is attached to the image only, so taps on the name or the rest of the row do
            // not open the seller's profile. Icon and UserProfileCommand are read from the cell's
            // BindingContext itself, not from Offer.Item.
            icon.SetBinding(Image.SourceProperty, "Icon");
            var iconTap = new TapGestureRecognizer();
            iconTap.SetBinding(TapGestureRecognizer.CommandProperty, "UserProfileCommand");
            icon.GestureRecognizers.Add(iconTap);

            iconFrame.Content = icon;
            iconHolder.Children.Add(iconFrame);
            userColumn.Children.Add(iconHolder);

            var userNameLabel = new Label
            {
                Margin = new Thickness(0, 5, 0, 0),
                Style = GetResource<Style>("BaseLabelStyle")
            };
            userNameLabel.SetBinding(Label.TextProperty, "Offer.Item.UserName");
            userNameLabel.TextColor = GetResource<Color>("BlackColor");
            // This explicit size overrides the font size from BaseLabelStyle.
            userNameLabel.FontSize = 14;
            userNameLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            userNameLabel.HorizontalTextAlignment = TextAlignment.Center;
            userColumn.Children.Add(userNameLabel);

            row.Children.Add(userColumn);

            var details = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };

            var offerColumn = new StackLayout
            {
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // Offer name, date and location
            var offerInfo = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var nameLabel = new Label
            {
                Style = GetResource<Style>("TitleLabelStyle"),
                TextColor = Color.Black,
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Start,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            nameLabel.SetBinding(Label.TextProperty, "Offer.Item.Name");
            offerInfo.Children.Add(nameLabel);

            var dateLabel = new Label
            {
                Style = GetResource<Style>("BaseLabelStyle"),
                FontFamily = ""
            };
            // The month name and day order follow the current culture.
            dateLabel.SetBinding(Label.TextProperty, new Binding("Offer.Item.StampFrom", stringFormat: "{0:d MMMM yyyy}"));
            dateLabel.TextColor = GetResource<Color>("BlackColor");
            dateLabel.HorizontalOptions = LayoutOptions.Start;
            offerInfo.Children.Add(dateLabel);

            var locationRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            var cityLabel = CreateInfoLabel("BlackColor");
            cityLabel.HorizontalOptions = LayoutOptions.Start;
            cityLabel.SetBinding(Label.TextProperty, "Offer.Item.City");
            cityLabel.Margin = new Thickness(0);
            locationRow.Children.Add(cityLabel);

            var commaLabel = CreateInfoLabel("BlackColor");
            commaLabel.HorizontalOptions = LayoutOptions.Start;
            commaLabel.Text = ", ";
            commaLabel.Margin = new Thickness(0);
            // Whether the separator appears is decided by the row object, not by whether the city
            // or range text is empty.
            commaLabel.SetBinding(VisualElement.IsVisibleProperty, "CommaIsVisible");
            locationRow.Children.Add(commaLabel);

            var rangeLabel = CreateInfoLabel("BlackColor");
            rangeLabel.HorizontalOptions = LayoutOptions.Start;
            rangeLabel.SetBinding(Label.TextProperty, "Range");
            locationRow.Children.Add(rangeLabel);

            var rangeUnitLabel = CreateInfoLabel("BlackColor");
            rangeUnitLabel.HorizontalOptions = LayoutOptions.Start;
            rangeUnitLabel.SetBinding(Label.TextProperty, "RangeUnit");
            rangeUnitLabel.Margin = new Thickness(5, 0, 0, 0);
            locationRow.Children.Add(rangeUnitLabel);

            offerInfo.Children.Add(locationRow);
            offerColumn.Children.Add(offerInfo);

            // Tickets sold
            var ticketsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(0, 0, 50, 0)
            };

            var peopleImage = new Image
            {
                Source = ImageSource.FromFile("people.png"),
                HeightRequest = 15
            };
            ticketsRow.Children.Add(peopleImage);

            var ticketsColumn = new StackLayout
            {
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End
            };

            // A corner radius of half the height (2 of 4) rounds the ends of the bar.
            var progressFrame = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0),
                Margin = new Thickness(0, 5),
                HeightRequest = 4,
                CornerRadius = 2
            };

            var soldProgress = new ProgressBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // ProgressBar.Progress runs from 0 to 1 and values outside that are clamped, so
            // SoldPercent must be a fraction rather than a percentage. For example, 30 of 120
            // tickets sold gives 0.25. A value of 25 would show a full bar.
            soldProgress.SetBinding(ProgressBar.ProgressProperty, "SoldPercent");
            soldProgress.ProgressColor = GetResource<Color>("PinkColor");
            soldProgress.HeightRequest = 4;

            progressFrame.Content = soldProgress;
            ticketsColumn.Children.Add(progressFrame);

            var ticketCounts = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var soldTicketsLabel = CreateInfoLabel("PinkColor");
            soldTicketsLabel.SetBinding(Label.TextProperty, "Offer.Item.SoldTickets");
            soldTicketsLabel.Margin = new Thickness(5, 0);
            soldTicketsLabel.VerticalOptions = LayoutOptions.End;
            // StartAndExpand places the sold count on the left and pushes the maximum count to the
            // right end, under the ends of the bar.
            soldTicketsLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
            soldTicketsLabel.HorizontalTextAlignment = TextAlignment.Center;
            ticketCounts.Children.Add(soldTicketsLabel);

            var maxTicketsLabel = CreateInfoLabel("BlackColor");
            maxTicketsLabel.SetBinding(Label.TextProperty, "Offer.Item.MaxTickets");
            maxTicketsLabel.Margin = new Thickness(5, 0);
            maxTicketsLabel.VerticalOptions = LayoutOptions.End;
            maxTicketsLabel.HorizontalOptions = LayoutOptions.End;
            ticketCounts.Children.Add(maxTicketsLabel);

            ticketsColumn.Children.Add(ticketCounts);
            ticketsRow.Children.Add(ticketsColumn);
            offerColumn.Children.Add(ticketsRow);
            details.Children.Add(offerColumn);

            // Price and ratings
            var priceColumn = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 80
            };

            var priceRow = new StackLayout
            {
                Spacing = 0,
                Margin = new Thickness(0, 0, 10, 0)
            };

            // Together with the currency label and margin, this is 10 + 50 + 20 = 80, which
            // matches the price column's WidthRequest. NoWrap keeps a long price on one line
            // instead of growing the row.
            var priceLabel = new Label
            {
                Style = GetResource<Style>("TitleLabelStyle"),
                WidthRequest = 50,
                TextColor = Color.Black,
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Fill,
                LineBreakMode = LineBreakMode.NoWrap
            };
            priceLabel.SetBinding(Label.TextProperty, "Offer.Item.Price");
            priceRow.Children.Add(priceLabel);

            var currencyLabel = new Label
            {
                Text = "PLN",
                Style = GetResource<Style>("TitleLabelStyle"),
                FontSize = 12,
                Padding = new Thickness(0),
                TextColor = Color.DarkGray,
                WidthRequest = 20,
                Margin = new Thickness(0),
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.Fill,
                LineBreakMode = LineBreakMode.NoWrap
            };
            priceRow.Children.Add(currencyLabel);

            priceColumn.Children.Add(priceRow);

            // EndAndExpand on the inner row places the rating icons at the bottom of the price
            // column.
            var ratingsColumn = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 80
            };

            var ratingsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var positiveRating = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0)
            };
            positiveRating.Children.Add(new Image
            {
                Source = ImageSource.FromFile("like_icon.png"),
                HeightRequest = 30
            });
            var positiveRateLabel = CreateInfoLabel("DarkGrayColor");
            positiveRateLabel.SetBinding(Label.TextProperty, "Offer.Item.PositiveRate");
            positiveRateLabel.HorizontalTextAlignment = TextAlignment.Center;
            positiveRating.Children.Add(positiveRateLabel);
            ratingsRow.Children.Add(positiveRating);

            var negativeRating = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            negativeRating.Children.Add(new Image
            {
                Source = ImageSource.FromFile("unlike_icon.png"),
                HeightRequest = 30
            });
            var negativeRateLabel = CreateInfoLabel("DarkGrayColor");
            negativeRateLabel.SetBinding(Label.TextProperty, "Offer.Item.NegativeRate");
            negativeRateLabel.HorizontalTextAlignment = TextAlignment.Center;
            negativeRating.Children.Add(negativeRateLabel);
            ratingsRow.Children.Add(negativeRating);

            ratingsColumn.Children.Add(ratingsRow);
            priceColumn.Children.Add(ratingsColumn);
            details.Children.Add(priceColumn);

            row.Children.Add(details);
            container.Children.Add(row);

            // The cell's BindingContext is set by the list for each item, so the bindings above
            // are only resolved once the cell is attached to a row.
            return new ViewCell
            {
                View = container
            };
        }
    }
}
