/*
 * Collects registration data, checks it on the device, and then sends a single
 * StartRegisterRequest through ScooterClient. OnAppearing sets the captions and fills the area
 * picker from the server. OnCallRegister validates the input, shows the loading overlay while the
 * request runs, reports the outcome in an alert, and pops back to the previous page on success. On
 * every path after the request, SetLoading(false) runs before the alert, so the page is usable
 * again when the alert closes.
 */
using System;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Scooter.Repo.ScooterServices.Register;
using Scooter.Repo.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// Registration with e-mail, password, the consents and the user's area.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateAccountPage : ContentPage
    {
        /// <summary>
        /// Each page instance has its own client. It serves both the area list and the registration
        /// call.
        /// </summary>
        private readonly ScooterClient _client = new ScooterClient();

        public CreateAccountPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            LabelHeader.Text = AppResources.CreateAccount_RegisterImg;
            LabelEmail.Text = AppResources.CreateAccount_Email;
            LabelPassword.Text = AppResources.CreateAccount_EnterPasswordInfo;
            LabelRepeatPassword.Text = AppResources.CreateAccount_RepeatPassword;
            AreaPicker.Title = AppResources.CreateAccount_Area;
            LabelAccept1.Text = AppResources.CreateAccount_Accept1;
            LabelAccept2.Text = AppResources.CreateAccount_Accept2;
            LabelAccept3.Text = AppResources.CreateAccount_Accept3;
            LabelAccept4.Text = AppResources.CreateAccount_Accept4;
            LabelAcceptStars.Text = AppResources.CreateAccount_AcceptStars;
            LabelRegulations.Text = AppResources.CreateAccountPage_Regulations;
            ButtonRegister.Text = AppResources.CreateAccount_Register;

            // The list loads only while ItemsSource is null, so later appearances keep the loaded
            // areas and the user's choice. If the load fails or returns null, ItemsSource stays
            // null and the next appearance tries again.
            if (AreaPicker.ItemsSource == null)
            {
                try
                {
                    // A null reply leaves the picker empty without any alert. An exception shows
                    // its message instead.
                    AreaPicker.ItemsSource = (await _client.GetAreas())?.Areas;
                }
                catch (Exception ex)
                {
                    await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
                }
            }
        }

        private async void OnCallRegister(object sender, EventArgs e)
        {
            string message = null;
            // Checks run in order and only the first failure is reported: blank e-mail, empty
            // password, mismatched repeat, then the two required consents. A password made only of
            // spaces passes, and the processing and marketing consents are optional.
            if (string.IsNullOrWhiteSpace(EmailInput.Text))
                message = AppResources.CreateAccount_EnterEmail;
            else if (string.IsNullOrEmpty(PasswordInput.Text))
                message = AppResources.CreateAccount_EnterPassword;
            else if (PasswordInput.Text != RepeatPasswordInput.Text)
                message = AppResources.CreateAccount_EnterSamePassword;
            else if (!AcceptRegulationCheck.IsChecked || !AcceptPrivateCheck.IsChecked)
                message = AppResources.CreateAccount_AcceptStars;
            if (message != null)
            {
                await DisplayAlert(AppResources.Common_Info, message, AppResources.Common_Ok);
                return;
            }

            // The overlay disables the whole content while the request is pending, so the button
            // cannot send a second registration.
            SetLoading(true);
            try
            {
                // The e-mail is trimmed, but both passwords are sent exactly as typed. With no
                // area chosen, SelectedIndex is -1 and SelectedArea goes out as null.
                var result = await _client.Register(new StartRegisterRequest
                {
                    Email = EmailInput.Text.Trim(),
                    Password = PasswordInput.Text,
                    ConfirmPassword = RepeatPasswordInput.Text,
                    AcceptRegulation = AcceptRegulationCheck.IsChecked,
                    AcceptPrivate = AcceptPrivateCheck.IsChecked,
                    AcceptPrzetwarzanie = AcceptPrzetwarzanieCheck.IsChecked,
                    AcceptMarketing = AcceptMarketingCheck.IsChecked,
                    // Areas come without ids: the area is its place in the server's list.
                    SelectedArea = AreaPicker.SelectedIndex >= 0 ? AreaPicker.SelectedIndex : (int?)null
                });
                SetLoading(false);
                // A null result counts as a failed call. An ErrorInfo flagged as an error carries
                // the server's message. Anything else is success, and the page then returns to
                // where it was opened from.
                if (result == null)
                {
                    await DisplayAlert(AppResources.Common_Error, AppResources.CreateAccount_SomethingWentWrong, AppResources.Common_Ok);
                }
                else if (result.ErrorInfo?.IsError == true)
                {
                    await DisplayAlert(AppResources.Common_Error, result.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
                }
                else
                {
                    await DisplayAlert(AppResources.Common_Info, AppResources.CreateAccount_RegisterInfo, AppResources.Common_Ok);
                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
        }

        private void OnCallRegulations(object sender, EventArgs e)
        {
            // The regulations document opens outside the app through the platform's URI handler.
            Device.OpenUri(new Uri("http://citybikes.example/files/regulamin.pdf"));
        }

        private async void OnCallBack(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void SetLoading(bool isLoading)
        {
            // Disabling Content blocks every input while LoadingScreen is shown. Both are set from
            // one flag so they always change together.
            Content.IsEnabled = !isLoading;
            LoadingScreen.IsVisible = isLoading;
        }
    }
}
