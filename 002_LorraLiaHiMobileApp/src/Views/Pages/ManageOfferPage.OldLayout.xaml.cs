using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.ViewModels.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.ViewModels.Pages;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    /// <summary>
    /// Strona zarządzania wydarzeniem
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageOfferPage : ContentPage
    {
        /// <summary>
        /// Buduje stronę zarządzania wydarzeniem
        /// </summary>
        public ManageOfferPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Po zmianie wartości aktualnie wybranego elementu w liście zdarzeń wyzwala komendę przejścia na stronę SeeTicketPage
        /// z parametrem aktualnie zaznaczonego elementu.
        /// </summary>
        /// <param name="sender">Wysyłający zdarzenie</param>
        /// <param name="e">Parametry zdarzenia</param>
        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // ItemSelected also fires when the selection is cleared, so a null or non-ticket item
            // only resets the selection and never navigates.
            var item = e.SelectedItem as TicketItemModel;
            if (item == null)
            {
                ((ListView)sender).SelectedItem = null;
                return;
            } else
            {
                // The cast assumes the binding context is a ManageOfferPageModel; any other
                // context throws here.
                var viewModel = (ManageOfferPageModel)this.BindingContext;
                viewModel.CurrentItem = item;
                // The selection is cleared after navigating so tapping the same ticket again
                // raises ItemSelected once more.
                var navCommand = viewModel.SeeTicketCommand;
                navCommand.Execute(item);
                ((ListView)sender).SelectedItem = null;
            }
        }
    }
}
