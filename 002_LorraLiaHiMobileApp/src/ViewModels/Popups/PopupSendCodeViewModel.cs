/*
 * A popup where the user types a four-part SMS code. SendCommand sends the joined code either to
 * recover a password or to confirm the phone number. It then closes the popup and lets
 * CheckResponse report the result. Only the phone path broadcasts PopupSendCodeViewModelResponse
 * afterwards.
 */
using System;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Popups
{
    public class PopupSendCodeViewModel : PopupViewModel
    {
        public string SendButtonText { get; } = "Zweryfikuj";
        public ICommand SendCommand { get; private set; }

        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string Code4 { get; set; }
        /// <summary>
        /// Null parts join as empty text, so "1", null, "3", "4" gives "134".
        /// </summary>
        public string Code { get { return Code1 + Code2 + Code3 + Code4; } }

        public PopupSendCodeViewModel(PopupModel model, bool recoverPassword) : base(model)
        {
            Title = $"Wprowadź kod z wiadomości SMS";
            Message = $"Nie dostałeś SMS?{Environment.NewLine}Wyslij ponownie, lub sprawdź numer.";

            SendCommand = new Command(async () =>
            {
                // The recoverPassword flag captured from the constructor picks the service call
                // for the whole life of the popup.
                if (recoverPassword)
                {
                    var response = await App.MainRoot.HiClient.CheckCodeToRecoverPassword(Code, App.MainRoot.DeviceStruct);

                    // The popup is popped before CheckResponse so the result is shown after it is
                    // gone.
                    await PopupNavigation.Instance.PopAsync();

                    await App.MainRoot.CheckResponse(response.ErrorInfo, "Wysłano nowe hasło SMSem");
                }
                else
                {
                    var response = await App.MainRoot.HiClient.ConfirmPhoneNumberAsync(App.MainRoot.CurrentUser, Code, App.MainRoot.DeviceStruct);

                    await PopupNavigation.Instance.PopAsync();

                    await App.MainRoot.CheckResponse(response.ErrorInfo, "Numer telefonu potwierdzony");
                    MessagingCenter.Send(this, "PopupSendCodeViewModelResponse");
                }
            });
        }
    }
}
