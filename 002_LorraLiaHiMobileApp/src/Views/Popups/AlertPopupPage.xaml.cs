/*
 * Alert popup whose binding context is a PopupViewModel built from the given PopupModel once the
 * XAML is loaded.
 */
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertPopupPage : PopupPage
    {
        public AlertPopupPage(Models.Popups.PopupModel model)
        {
            InitializeComponent();
            BindingContext = new PopupViewModel(model);
        }
    }
}
