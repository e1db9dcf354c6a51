/*
 * Menu button view that passes its icon, caption, font size and text colour straight through to an
 * inner image and label.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable.ApplicationControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SlideMenuButton : ContentView
    {
        public SlideMenuButton()
        {
            // Must run first, since every property below reads or writes ButtonIcon or
            // ButtonLabel.
            InitializeComponent();
        }

        public ImageSource Icon
        {
            get => ButtonIcon.Source;
            set => ButtonIcon.Source = value;
        }

        public string Label
        {
            get => ButtonLabel.Text;
            set => ButtonLabel.Text = value;
        }

        public string TextSize
        {
            get => ButtonLabel.FontSize.ToString();
            // Parses with the current culture, so "14.5" needs a dot decimal separator; null or
            // non-numeric text throws.
            set => ButtonLabel.FontSize = double.Parse(value);
        }

        public Color TextColor
        {
            get => ButtonLabel.TextColor;
            set => ButtonLabel.TextColor = value;
        }
    }
}
