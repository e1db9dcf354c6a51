/*
 * Sends the entered email or phone number to the password-recovery service and shows the next step
 * in a popup. If CheckResponse reports failure, the command ends with no popup. Otherwise the
 * response decides the branch: an email case shows an alert about the emailed link, and any other
 * case opens a popup for entering a code.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class ForgotPasswordViewModel : BaseViewModel
    {
        private string _emailOrPhone;
        public string EmailOrPhone
        {
            get => _emailOrPhone;
            set
            {
                SetProperty(ref _emailOrPhone, value);
            }
        }

        public string EmailOrPhonePlaceholder { get => "Adres email lub numer telefonu"; }
        public string SendButtonText { get => "Odzyskaj hasło"; }
        public string DontRememberPassword { get => "Nie pamiętasz hasła?"; }
        public string EnterLoginEmail { get => "Wprowadź email lub numer telefonu"; }

        public ICommand RecoverPasswordCommand { get; private set; }

        public ForgotPasswordViewModel()
        {
            RecoverPasswordCommand = new Command(async () =>
            {
                var response = await App.MainRoot.HiClient.RecoverPassword(EmailOrPhone, App.MainRoot.DeviceStruct);

                if (!await App.MainRoot.CheckResponse(response.ErrorInfo))
                {
                    return;
                }

                // The branch comes from the response's IsEmail and not from the input's format. It
                // is read with .Value, so it must be present on a successful response.
                if (response.IsEmail.Value)
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Odbierz maila i kliknij w link w celu potwierdzenia adresu.", "", null)));
                else
                    await PopupNavigation.Instance.PushAsync(new PopupSendCodeView(new PopupModel("", "", null), true));

            });
        }
    }
}
