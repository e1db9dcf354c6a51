/*
 * Builds the profile tab's view tree in code. It stacks separators, a row of tappable action
 * frames, icon-and-text info rows, and two horizontal offer carousels under title labels. Texts,
 * visibility, border color, item sources and commands all come from bindings by property path, so
 * the BindingContext must expose those names. The carousels are registered by name in the
 * element's name scope and stored in their members before their item templates are attached.
 * Static helpers read colors and styles from application resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    public partial class ProfileInformationView : ContentView
    {
        private void InitializeComponent()
        {
            var content = new StackLayout();

            var offersAsHostCarousel = CreateOffersCarousel("OffersAsHost", LayoutOptions.Start, 100);
            var offersAsGuestCarousel = CreateOffersCarousel("OffersAsGuest", LayoutOptions.Center, 75);

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("OffersAsHostCarousel", offersAsHostCarousel);
            if (offersAsHostCarousel.StyleId == null)
                offersAsHostCarousel.StyleId = "OffersAsHostCarousel";
            nameScope.RegisterName("OffersAsGuestCarousel", offersAsGuestCarousel);
            if (offersAsGuestCarousel.StyleId == null)
                offersAsGuestCarousel.StyleId = "OffersAsGuestCarousel";
            OffersAsHostCarousel = offersAsHostCarousel;
            OffersAsGuestCarousel = offersAsGuestCarousel;

            content.Children.Add(CreateSeparator(new Thickness(0)));

            var actionsRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            var actions = new FlexLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 30
            };

            var followFrame = CreateActionFrame("Obserwuj");
            followFrame.SetBinding(Frame.BorderColorProperty, "IsLookingBorder");
            followFrame.SetBinding(VisualElement.IsVisibleProperty, "IsLookinIsVisible");
            AddTapCommand(followFrame, "ChangeIsLookingCommand", null);
            actions.Children.Add(followFrame);

            actions.Children.Add(CreateActionFrame("Zablokuj"));

            var writeFrame = CreateActionFrame("Napisz");
            AddTapCommand(writeFrame, "WriteCommand", null);
            actions.Children.Add(writeFrame);

            actionsRow.Children.Add(actions);
            content.Children.Add(actionsRow);

            content.Children.Add(CreateSeparator(new Thickness(0)));

            content.Children.Add(CreateInfoRow("TikTokIsVisible", "icon_tiktok.png", "TikTokText", "TikTok"));
            content.Children.Add(CreateInfoRow("InstagramIsVisible", "icon_instagram.png", "InstagramText", "Instagram"));
            content.Children.Add(CreateInfoRow("FacebookIsVisible", "facebook.png", "FacebookText", "Facebook"));
            content.Children.Add(CreateInfoRow("LocalizationIsVisible", "localization.png", "LocalizationText", null));
            content.Children.Add(CreateInfoRow("StateIsVisible", "person.png", "StateText", null));

            content.Children.Add(CreateTitleLabel("AsHostLabelText"));
            content.Children.Add(CreateSeparator(new Thickness(0, 0, 0, 20)));

            var hostOffers = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0)
            };
            var offersAsHostTemplate = new DataTemplate();
            var hostTemplateLoader = new OffersAsHostItemTemplate
            {
                parentValues = new object[] { offersAsHostTemplate, offersAsHostCarousel, hostOffers, content, this },
                root = this
            };
            ((IDataTemplate)offersAsHostTemplate).LoadTemplate = hostTemplateLoader.LoadDataTemplate;
            offersAsHostCarousel.ItemTemplate = offersAsHostTemplate;
            hostOffers.Children.Add(offersAsHostCarousel);
            content.Children.Add(hostOffers);

            content.Children.Add(CreateTitleLabel("AsGuestLabelText"));
            content.Children.Add(CreateSeparator(new Thickness(0, 0, 0, 20)));

            var guestOffers = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 80)
            };
            var offersAsGuestTemplate = new DataTemplate();
            var guestTemplateLoader = new OffersAsGuestItemTemplate
            {
                parentValues = new object[] { offersAsGuestTemplate, offersAsGuestCarousel, guestOffers, content, this },
                root = this
            };
            ((IDataTemplate)offersAsGuestTemplate).LoadTemplate = guestTemplateLoader.LoadDataTemplate;
            offersAsGuestCarousel.ItemTemplate = offersAsGuestTemplate;
            guestOffers.Children.Add(offersAsGuestCarousel);
            content.Children.Add(guestOffers);

            Content = content;
        }

        private static T FindStaticResource<T>(string key)
        {
            // A missing key yields default(T). A resource of another type makes the cast throw.
            return Application.Current.Resources.TryGetValue(key, out var value) ? (T)value : default(T);
        }

        private static BoxView CreateSeparator(Thickness margin)
        {
            return new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = FindStaticResource<Color>("GrayColor"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = margin
            };
        }

        private static void AddTapCommand(View view, string commandPath, string commandParameter)
        {
            var tap = new TapGestureRecognizer();
            // The path resolves against the inherited BindingContext. The parameter is set only
            // when one is given.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            if (commandParameter != null)
                tap.CommandParameter = commandParameter;
            view.GestureRecognizers.Add(tap);
        }

        private static Frame CreateActionFrame(string text)
        {
            var label = new Label
            {
                Text = text,
                Style = FindStaticResource<Style>("BaseLabelStyle"),
                TextColor = FindStaticResource<Color>("BlackColor"),
                HorizontalOptions = LayoutOptions.Center
            };
            var frame = new Frame
            {
                BackgroundColor = FindStaticResource<Color>("WhiteColor"),
                HasShadow = true,
                CornerRadius = 10f,
                Margin = new Thickness(0, 0, 5, 0),
                Padding = new Thickness(0),
                Content = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Children = { label }
                }
            };
            // Grow 1 on each frame makes the frames share the FlexLayout's free width equally.
            FlexLayout.SetGrow(frame, 1f);
            return frame;
        }

        private static StackLayout CreateInfoRow(string isVisiblePath, string icon, string textPath, string socialName)
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(50, 0, 0, 0)
            };
            row.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            // Only rows given a social name get a tap. That name, such as "TikTok", becomes the
            // GoToSocialCommand parameter.
            if (socialName != null)
                AddTapCommand(row, "GoToSocialCommand", socialName);

            row.Children.Add(new Image
            {
                Source = icon,
                WidthRequest = 20
            });

            var label = new Label
            {
                Style = FindStaticResource<Style>("BaseLabelStyle"),
                TextColor = FindStaticResource<Color>("BlackColor"),
                HorizontalOptions = LayoutOptions.Start
            };
            label.SetBinding(Label.TextProperty, textPath);
            row.Children.Add(label);
            return row;
        }

        private static Label CreateTitleLabel(string textPath)
        {
            var label = new Label
            {
                Style = FindStaticResource<Style>("TitleLabelStyle"),
                TextColor = FindStaticResource<Color>("BlackColor"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            label.SetBinding(Label.TextProperty, textPath);
            return label;
        }

        private static CarouselView CreateOffersCarousel(string itemsSourcePath, LayoutOptions horizontalOptions, double peekInset)
        {
            var carousel = new CarouselView
            {
                HorizontalOptions = horizontalOptions,
                HeightRequest = 110,
                PeekAreaInsets = new Thickness(peekInset, 0, peekInset, 0),
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal)
                {
                    SnapPointsType = SnapPointsType.Mandatory,
                    SnapPointsAlignment = SnapPointsAlignment.Center,
                    ItemSpacing = 10
                }
            };
            carousel.SetBinding(ItemsView.ItemsSourceProperty, itemsSourcePath);
            return carousel;
        }
    }
}
