/*
 * Builds, in code, a profile header: a horizontal row with a round 60-unit avatar on the left and
 * a tappable column of name, rating counts and a When text on the right. Each call creates every
 * element anew and returns the root row, so each caller gets its own tree. Data arrives through
 * bindings on property paths such as UserName and UserProfileCommand, resolved against the binding
 * context of the returned view. Styles, colours and font size are dynamic resources looked up by
 * key.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    public partial class ProfileInformationView : ContentView
    {

        private sealed class ProfileHeaderTemplate
        {
            internal object LoadDataTemplate()
            {
                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };
                // IsVisibleProperty resolves unqualified because the enclosing view inherits it
                // from VisualElement; when IsInitiated is false, the whole header, avatar and text
                // alike, is hidden.
                stack.SetBinding(IsVisibleProperty, new Binding("IsInitiated"));

                var stack2 = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                // The same 60 appears here, on the frame and on the image, so the avatar box
                // matches its contents; change them together.
                stack2.HeightRequest = 60;
                stack2.WidthRequest = 60;
                stack2.MinimumHeightRequest = 60;
                stack2.MinimumWidthRequest = 60;
                // Only the avatar column follows IsImage; the text column beside it stays visible.
                stack2.SetBinding(IsVisibleProperty, new Binding("IsImage"));

                var frame1 = new Frame();
                // A radius of half the 60 side makes the square frame a circle; with zero padding
                // and clipping, the image fills it and its corners are cut away. A new size needs
                // a radius of half the new side.
                frame1.CornerRadius = 30;
                frame1.HeightRequest = 60;
                frame1.WidthRequest = 60;
                frame1.MinimumHeightRequest = 60;
                frame1.MinimumWidthRequest = 60;
                frame1.Padding = 0;
                frame1.HasShadow = false;
                frame1.IsClippedToBounds = true;

                var image1 = new Image();
                image1.SetBinding(Image.SourceProperty, new Binding("UserProfileImage"));
                // AspectFill scales the picture to cover the whole 60 by 60 area, cropping what
                // overflows.
                image1.Aspect = Aspect.AspectFill;
                image1.HeightRequest = 60;
                image1.WidthRequest = 60;
                image1.Margin = 0;

                var tapGestureRecognizer1 = new TapGestureRecognizer();
                // This tap sits on the image, so it can only fire while the avatar column is
                // shown.
                tapGestureRecognizer1.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("UserProfileCommand"));
                image1.GestureRecognizers.Add(tapGestureRecognizer1);
                frame1.Content = image1;
                stack2.Children.Add(frame1);
                stack.Children.Add(stack2);

                var stackLayout1 = new StackLayout();
                var tapGestureRecognizer2 = new TapGestureRecognizer();
                // Tapping anywhere in the text column, whether name, rates or When, runs
                // OfferCommand, which is separate from the avatar's command.
                tapGestureRecognizer2.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OfferCommand"));
                stackLayout1.GestureRecognizers.Add(tapGestureRecognizer2);

                var label1 = new Label();
                label1.SetDynamicResource(VisualElement.StyleProperty, "TitleLabelStyle");
                label1.SetDynamicResource(Label.TextColorProperty, "BlackColor");
                label1.SetDynamicResource(Label.FontSizeProperty, "LargeSize");
                label1.SetBinding(Label.TextProperty, new Binding("UserName"));
                label1.HorizontalOptions = LayoutOptions.StartAndExpand;
                label1.VerticalOptions = LayoutOptions.End;
                stackLayout1.Children.Add(label1);

                var stack3 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Start
                };

                var image2 = new Image();
                // The converter turns the fixed file name into an image source, as a string Source
                // would be in XAML; only a height of 10 is requested.
                image2.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("like_icon.png");
                image2.HeightRequest = 10;
                stack3.Children.Add(image2);

                var label2 = new Label();
                label2.SetBinding(Label.TextProperty, new Binding("PositiveRates"));
                label2.SetDynamicResource(VisualElement.StyleProperty, "BaseLabelStyle");
                label2.SetDynamicResource(Label.TextColorProperty, "DarkGrayColor");
                stack3.Children.Add(label2);

                var image3 = new Image();
                image3.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("unlike_icon.png");
                image3.HeightRequest = 10;
                stack3.Children.Add(image3);

                var label3 = new Label();
                label3.SetBinding(Label.TextProperty, new Binding("NegativeRates"));
                label3.SetDynamicResource(VisualElement.StyleProperty, "BaseLabelStyle");
                label3.SetDynamicResource(Label.TextColorProperty, "DarkGrayColor");
                stack3.Children.Add(label3);
                stackLayout1.Children.Add(stack3);

                var label = new Label();
                label.SetDynamicResource(VisualElement.StyleProperty, "BaseLabelStyle");
                label.SetBinding(Label.TextProperty, new Binding("When"));
                label.SetDynamicResource(Label.TextColorProperty, "BlackColor");
                label.HorizontalOptions = LayoutOptions.StartAndExpand;
                stackLayout1.Children.Add(label);
                // Added after the avatar column, the text column sits to its right in the
                // horizontal row.
                stack.Children.Add(stackLayout1);

                return stack;
            }
        }

    }
}
