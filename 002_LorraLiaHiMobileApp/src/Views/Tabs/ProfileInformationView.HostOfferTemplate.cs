/*
 * Builds the view that shows a user's offers as host, adding a code-built item template to the
 * carousel declared in markup. Each carousel item becomes a horizontal row with a round profile
 * image and a stack holding a name and a time label. The property names given as strings are bound
 * against each item's binding context. Tapping the image runs the item's UserProfileCommand, and
 * tapping the text runs its OfferCommand.
 */
using System.Runtime.CompilerServices;

using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.Helpers;
using LorraLia.Hi.MobileApp.Resources;
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.ViewModels.Controls;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileInformationView : ContentView

    {
        public ProfileInformationView()
        {
            // This must run first, because it creates the OffersAsHostCarousel field that the next
            // line uses.
            InitializeComponent();
            // The template calls the factory each time the carousel needs a new item view, so the
            // rows never share controls.
            OffersAsHostCarousel.ItemTemplate = new DataTemplate(CreateOfferItemView);
        }

        private static View CreateOfferItemView()
        {
            var profileImage = new ImageCircle
            {
                WidthRequest = 60,
                HeightRequest = 60,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            profileImage.SetBinding(Image.SourceProperty, "UserProfileImage");
            // The image is hidden whenever the item's IsImage is false.
            profileImage.SetBinding(VisualElement.IsVisibleProperty, "IsImage");
            var profileTap = new TapGestureRecognizer();
            profileTap.SetBinding(TapGestureRecognizer.CommandProperty, "UserProfileCommand");
            profileImage.GestureRecognizers.Add(profileTap);

            var userNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            // Dynamic resources are looked up by key and follow later changes to those resources.
            // The color and size set here override any matching setters in the style.
            userNameLabel.SetDynamicResource(VisualElement.StyleProperty, "TitleLabelStyle");
            userNameLabel.SetDynamicResource(Label.TextColorProperty, "BlackColor");
            userNameLabel.SetDynamicResource(Label.FontSizeProperty, "LargeSize");
            userNameLabel.SetBinding(Label.TextProperty, "UserName");

            var whenLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            whenLabel.SetDynamicResource(VisualElement.StyleProperty, "BaseLabelStyle");
            whenLabel.SetBinding(Label.TextProperty, "When");
            whenLabel.SetDynamicResource(Label.TextColorProperty, "BlackColor");

            var offerDetails = new StackLayout
            {
                Children = { userNameLabel, whenLabel }
            };
            // This tap target covers only the text stack, so it is kept apart from the image's
            // profile tap.
            var offerTap = new TapGestureRecognizer();
            offerTap.SetBinding(TapGestureRecognizer.CommandProperty, "OfferCommand");
            offerDetails.GestureRecognizers.Add(offerTap);

            var itemLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { profileImage, offerDetails }
            };
            // The whole row is hidden while the item's IsInitiated is false.
            itemLayout.SetBinding(VisualElement.IsVisibleProperty, "IsInitiated");
            return itemLayout;
        }
    }
}
