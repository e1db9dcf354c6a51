/*
 * Wraps an icon image and a text label declared in XAML as a menu button; each property reads or
 * writes the matching child control directly, with no stored state of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace LorraLia.Carsharing.Mobile.Portable.ApplicationControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainMenuButton : ContentView
	{
		public MainMenuButton()
		{
			InitializeComponent();
		}

		public ImageSource Icon
		{
			get { return ButtonIcon.Source; }
			set { ButtonIcon.Source = value; }
		}

		public string Label
		{
			get { return ButtonLabel.Text; }
			set { ButtonLabel.Text = value; }
		}

		public string TextSize
		{
			get { return ButtonLabel.FontSize.ToString(); }
			// The text is parsed with the current culture, so "12" sets a 12.0 font size, while
			// null or non-numeric text throws.
			set { ButtonLabel.FontSize = double.Parse(value); }
		}

		public Color TextColor
		{
			get { return ButtonLabel.TextColor; }
			set { ButtonLabel.TextColor = value; }
		}
		
	}
}
