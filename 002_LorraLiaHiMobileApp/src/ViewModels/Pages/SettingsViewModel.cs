/*
 * SettingsViewModel turns a settings option name into navigation: SelectCommand receives a string
 * and pushes the matching page onto the navigation stack. IsBusy acts as a guard, so any selection
 * made while a push is still running is ignored.
 */
namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    using System.Windows.Input;
    using LorraLia.Hi.MobileApp.Views;
    using LorraLia.Hi.MobileApp.Views.Pages;
    using Xamarin.Forms;

    public class SettingsViewModel : BaseViewModel
    {
        public ICommand SelectCommand { get; private set; }

        public SettingsViewModel(INavigation navigation)
        {
            this.Title = "Ustawienia";

            this.Navigation = navigation;

            this.SelectCommand = new Command<string>(async selectedOption =>
            {
                if (this.IsBusy)
                {
                    return;
                }

                this.IsBusy = true;

                // Unknown names match no case and do nothing beyond toggling the busy flag. Three
                // options open MyAccountPage with different first arguments: MyData gives 0,
                // PaymentMethod gives 1 and Socials gives 2.
                switch (selectedOption)
                {
                    case "ChangePassword":
                        await Navigation.PushAsync(new ChangePasswordPage(true));
                        break;
                    case "PaymentMethod":
                        await Navigation.PushAsync(new MyAccountPage(1, true));
                        break;
                    case "MyData":
                        await Navigation.PushAsync(new MyAccountPage(0, true));
                        break;
                    case "Socials":
                        await Navigation.PushAsync(new MyAccountPage(2, true));
                        break;
                    case "Communication":
                        await Navigation.PushAsync(new ChatSettingsPage(true));
                        break;
                    case "Notifications":
                        await Navigation.PushAsync(new NotificationsListPage(true));
                        break;
                    case "Seller":
                        await Navigation.PushAsync(new SellerPage(true));
                        break;
                }

                // The flag is reset only after the awaited push has completed.
                this.IsBusy = false;
            });
        }
    }
}
