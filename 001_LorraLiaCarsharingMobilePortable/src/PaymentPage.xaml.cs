/*
 * Runs the wallet screen through ScooterClient calls, each carrying App.IdentityToken. Refresh
 * reloads the balance and card state and switches between the new-card form and the saved-card
 * view. Saving a card, toggling card use and removing the card each call Refresh afterwards, so
 * the screen shows the server's state. Succeeded turns a reply into at most one alert and a bool.
 * Top-up and card confirmation continue on an outside page opened with Device.OpenUri.
 */
using System;
using System.Globalization;
using System.Linq;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.ScooterServices.GetCardData;
using Scooter.Repo.ScooterServices.RemoveCard;
using Scooter.Repo.ScooterServices.SaveCard;
using Scooter.Repo.ScooterServices.UpdateUsingCard;
using Scooter.Repo.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// The wallet: balance, top-up through PayU, the payment card and promotion codes.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentPage : ContentPage
    {
        /// <summary>
        /// Each page instance has its own client for all wallet calls.
        /// </summary>
        private readonly ScooterClient _client = new ScooterClient();
        // Set while the page itself sets the card check box, so no request is sent for it.
        private bool _showingCard;

        public PaymentPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            LabelAccountBalance.Text = AppResources.Common_AccountBalance;
            LabelAddCredits.Text = AppResources.Common_AddCredits;
            ButtonAddToAccount.Text = AppResources.PaymentPage_AddToAccount;
            LabelCard.Text = AppResources.PaymentPage_Card;
            LabelCardNumber.Text = AppResources.PaymentPage_CardNumber;
            LabelCardExpirationDate.Text = AppResources.PaymentPage_CardExpirationDate;
            LabelCVVCode.Text = AppResources.PaymentPage_CVVCode;
            LabelBeforeAcceptCardPayments.Text = AppResources.PaymentPage_BeforeAcceptCardPayments;
            ButtonSaveCardData.Text = AppResources.PaymentPage_SaveCardData;
            LabelUseCardInsteadOfWallet.Text = AppResources.PaymentPage_UseCardInsteadOfWallet;
            ButtonDelete.Text = AppResources.PaymentPage_Delete;
            LabelCode.Text = AppResources.PaymentPage_Code;
            ButtonUseCode.Text = AppResources.PaymentPage_UseCode;
            // Runs on every appearance, so the balance is reloaded on returning from the payment
            // page opened in the browser.
            await Refresh();
        }

        /// <summary>
        /// The overlay covers the whole reload. An exception in any call skips the rest of the
        /// updates, but the overlay is still turned off at the end.
        /// </summary>
        private async System.Threading.Tasks.Task Refresh()
        {
            SetLoading(true);
            try
            {
                var myAccount = await _client.GetMyAccount(App.IdentityToken);
                // App.MyAccount is replaced only by a valid reply, so a failed call keeps the
                // account that was already held.
                if (myAccount != null && myAccount.ErrorInfo?.IsError != true)
                    App.MyAccount = myAccount;
                // N2 shows 25 as 25.00. If App.MyAccount is null, `?.` makes the number part null,
                // and the label shows only a space and the currency word.
                LabelBalanceValue.Text = App.MyAccount?.Ballance.ToString("N2") + " " + AppResources.Common_PLN;

                var card = await _client.GetCardData(new GetCardDataRequest { IdentityToken = App.IdentityToken });
                // A card counts as saved when its number is non-empty. With no card data at all,
                // only the new-card form is visible.
                var hasCard = !string.IsNullOrEmpty(card?.CardNumber);
                NewCardLayout.IsVisible = !hasCard;
                SavedCardLayout.IsVisible = hasCard;
                LabelSavedCardNumber.Text = card?.CardNumber;
                // Setting IsChecked raises CheckedChanged at once, and the handler checks the flag
                // before its first await. So the handler sees the flag and does not send
                // UpdateUsingCard for a value that came from the server.
                _showingCard = true;
                // A null card, or CardInUse not true, leaves the box unchecked.
                UseCardCheck.IsChecked = card?.CardInUse == true;
                _showingCard = false;
            }
            catch (Exception ex)
            {
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
            SetLoading(false);
        }

        /// <summary>
        /// Shows the error of a reply; false when there is one.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> Succeeded(ErrorInfo errorInfo, bool replied)
        {
            // No reply gives the communication-error alert, and a flagged ErrorInfo shows the
            // server's message. The method returns true only when there was a reply and it is not
            // flagged. For example, a reply with ErrorInfo null returns true with no alert.
            if (!replied)
                await DisplayAlert(AppResources.Common_Error, AppResources.Common_CommunicationError, AppResources.Common_Ok);
            else if (errorInfo?.IsError == true)
                await DisplayAlert(AppResources.Common_Error, errorInfo.ErrorMessage, AppResources.Common_Ok);
            return replied && errorInfo?.IsError != true;
        }

        private async void OnCallAddToAccount(object sender, EventArgs e)
        {
            // A comma becomes a dot before parsing with the invariant culture, so "12,5" gives
            // 12.5. Text that does not parse, zero, or a negative amount gets the same prompt.
            if (!decimal.TryParse(AmountInput.Text?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) || amount <= 0)
            {
                await DisplayAlert(AppResources.Common_Info, AppResources.PaymentPage_EnterCorrectValue, AppResources.Common_Ok);
                return;
            }
            // The minimum comes from the cached account, or 0 when none is loaded. With a minimum
            // of 10 and an amount of 5, the alert names 10.00 and nothing is sent.
            var minimum = App.MyAccount?.MinimumPayment ?? 0;
            if (amount < minimum)
            {
                await DisplayAlert(AppResources.Common_Info, AppResources.PaymentPage_GreaterValue + " " + minimum.ToString("N2") + " " + AppResources.Common_PLN, AppResources.Common_Ok);
                return;
            }
            SetLoading(true);
            try
            {
                var result = await _client.StartPayment(App.IdentityToken, amount);
                SetLoading(false);
                // RedirectUrl is read only when Succeeded returned true, which implies result is
                // not null. A successful reply without a URL ends without any message.
                if (await Succeeded(result?.ErrorInfo, result != null) && !string.IsNullOrEmpty(result.RedirectUrl))
                {
                    await DisplayAlert(AppResources.Common_Info, AppResources.PaymentPage_RedirectToPayu, AppResources.Common_Ok);
                    Device.OpenUri(new Uri(result.RedirectUrl));
                }
            }
            catch (Exception ex)
            {
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
        }

        private async void OnCallSaveCard(object sender, EventArgs e)
        {
            // Only digits are kept, so "1234 5678" is sent as "12345678".
            var number = new string((CardNumberInput.Text ?? string.Empty).Where(char.IsDigit).ToArray());
            // Expiry must be exactly two integers around one slash: "07/27" gives month 7 and year
            // 27. The numbers are sent as parsed, with no range check.
            var expiry = (CardExpirationDateInput.Text ?? string.Empty).Split('/');
            if (number.Length == 0 || expiry.Length != 2 || !int.TryParse(expiry[0], out var month) || !int.TryParse(expiry[1], out var year)
                || string.IsNullOrWhiteSpace(CVVCodeInput.Text))
            {
                await DisplayAlert(AppResources.Common_Info, AppResources.PaymentPage_EnterCorrectDataToSaveCard, AppResources.Common_Ok);
                return;
            }
            SetLoading(true);
            try
            {
                var result = await _client.SaveCard(new SaveCardRequest
                {
                    IdentityToken = App.IdentityToken,
                    CardNumber = number,
                    CardExpireMonth = month,
                    CardExpireYear = year,
                    CardCVVCode = CVVCodeInput.Text.Trim()
                });
                SetLoading(false);
                if (await Succeeded(result?.ErrorInfo, result != null))
                {
                    // The typed card data is cleared only on success; after a failure it stays for
                    // correction.
                    CardNumberInput.Text = CardExpirationDateInput.Text = CVVCodeInput.Text = string.Empty;
                    // The bank may ask to confirm the card on its own page.
                    if (!string.IsNullOrEmpty(result.Link))
                        Device.OpenUri(new Uri(result.Link));
                }
            }
            catch (Exception ex)
            {
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
            // Refresh runs on every path, including failures and exceptions, so the saved-card
            // view appears once the server has the card.
            await Refresh();
        }

        private async void OnUseCardChanged(object sender, CheckedChangedEventArgs e)
        {
            // Skips changes that Refresh itself makes.
            if (_showingCard)
                return;
            try
            {
                // e.Value is the new state of the box.
                var result = await _client.UpdateUsingCard(new UpdateUsingCardRequest { IdentityToken = App.IdentityToken, UseCard = e.Value });
                await Succeeded(result?.ErrorInfo, result != null);
            }
            catch (Exception ex)
            {
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
            // The reload sets the box back to the server's state, so a rejected change is undone
            // on screen.
            await Refresh();
        }

        private async void OnCallRemoveCard(object sender, EventArgs e)
        {
            // With an accept and a cancel button, DisplayAlert returns true only for the Yes
            // button.
            if (!await DisplayAlert(AppResources.Common_Info, AppResources.PaymentPage_AreYouSure, AppResources.Common_Yes, AppResources.Common_No))
                return;
            try
            {
                // Unlike the other calls, removal and the use-card toggle run without the loading
                // overlay.
                var result = await _client.RemoveCard(new RemoveCardRequest { IdentityToken = App.IdentityToken });
                await Succeeded(result?.ErrorInfo, result != null);
            }
            catch (Exception ex)
            {
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
            await Refresh();
        }

        private async void OnCallUseCode(object sender, EventArgs e)
        {
            // A blank code is ignored without any message.
            if (string.IsNullOrWhiteSpace(CodeInput.Text))
                return;
            SetLoading(true);
            try
            {
                var result = await _client.UsePromotionCode(CodeInput.Text.Trim(), App.IdentityToken);
                SetLoading(false);
                if (await Succeeded(result?.ErrorInfo, result != null))
                {
                    // The balance is not reloaded here; it updates on the next Refresh.
                    CodeInput.Text = string.Empty;
                    await DisplayAlert(AppResources.Common_Info, AppResources.PaymentPage_CodeUsedCorrectly, AppResources.Common_Ok);
                }
            }
            catch (Exception ex)
            {
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
        }

        private async void OnCallBack(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void SetLoading(bool isLoading)
        {
            // Disables the content and shows LoadingScreen together, for each call that uses the
            // overlay.
            Content.IsEnabled = !isLoading;
            LoadingScreen.IsVisible = isLoading;
        }
    }
}
