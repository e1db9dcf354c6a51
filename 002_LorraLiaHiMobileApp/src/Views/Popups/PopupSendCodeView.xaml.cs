/*
 * Popup page that hands its PopupModel and recoverPassword flag unchanged to a new
 * PopupSendCodeViewModel, which becomes the binding context after the XAML loads.
 */
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupSendCodeView : PopupPage
    {
        public PopupSendCodeView(Models.Popups.PopupModel model, bool recoverPassword)
        {
            InitializeComponent();
            BindingContext = new PopupSendCodeViewModel(model, recoverPassword);
        }
    }
}
