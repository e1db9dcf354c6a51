// Stand-in for Rg.Plugins.Popup's PopupPage: a page shown above the current page.
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        /// <summary>How the popup moves in and out; kept for the renderer, which shows it at once.</summary>
        public ScaleAnimation Animation { get; set; }

        /// <summary>The hardware back closes the popup unless a subclass returns true.</summary>
        protected override bool OnBackButtonPressed() => false;
    }
}
