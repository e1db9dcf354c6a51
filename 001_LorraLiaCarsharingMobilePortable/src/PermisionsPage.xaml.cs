/*
 * Signs the user in and then opens a chosen page. It builds an IdentityToken from the typed e-mail
 * and an MD5 of the password, and checks it with TestLogin. On success it stores the token and
 * account in App, remembers or forgets the login through PermissionHelper, and replaces itself
 * with the target page. The same token also drives password recovery, and account creation opens a
 * separate page.
 */
using System;
using LorraLia.Carsharing.Mobile.Portable.Interfaces;
using LorraLia.Carsharing.Mobile.Portable.Model;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using LorraLia.Carsharing.Mobile.Portable.Tools;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared;
using Scooter.Repo.Shared.Tools;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// Sign-in. After a successful sign-in it opens the page named by targetPage ("MainPage",
    /// "VehicleDetails", "MyAccountPage", "PaymentPage", "BugReportingPage") in its own place.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermisionsPage : ContentPage
    {
        /// <summary>
        /// Each page instance has its own client for login, account and recovery calls.
        /// </summary>
        private readonly ScooterClient _client = new ScooterClient();
        private readonly string _targetPage;
        /// <summary>
        /// The vehicle for VehicleDetails; -1 means none was given.
        /// </summary>
        private readonly int _deviceId;

        public PermisionsPage(string targetPage, int deviceId = -1)
        {
            InitializeComponent();
            _targetPage = targetPage;
            _deviceId = deviceId;

            // A saved login fills only the login field and ticks the box. The password field is
            // left empty.
            var savedLogin = PermissionHelper.GetLogin();
            LoginInput.Text = savedLogin?.Login;
            RememberPasswordCheck.IsChecked = savedLogin != null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            LabelLogin.Text = AppResources.PermisionsPage_Login;
            LabelPassword.Text = AppResources.PermisionsPage_Password;
            LabelRememberPassword.Text = AppResources.PermisionsPage_RememberPassword;
            ButtonLogin.Text = AppResources.SlideMenu_Login;
            LabelRecoverPassword.Text = AppResources.PermisionsPage_RecoverPassword;
            LabelCreateAccount.Text = AppResources.PermisionsPage_CreateAccount;
        }

        /// <summary>
        /// Both fields go through Helper.Strip. The e-mail is also trimmed but the password is not,
        /// so surrounding spaces change the hash. The registered ILogin gives lowercase hex MD5 of
        /// the UTF-8 text.
        /// </summary>
        private IdentityToken CreateIdentityToken()
        {
            return new IdentityToken
            {
                Email = Helper.Strip(LoginInput.Text ?? string.Empty).Trim(),
                SecretHash = Consts.SecretHash,
                PassMd5 = DependencyService.Get<ILogin>().GetMd5(Helper.Strip(PasswordInput.Text ?? string.Empty))
            };
        }

        private async void OnCallLogin(object sender, EventArgs e)
        {
            // Requires a login that is not blank and a password that is not empty.
            if (string.IsNullOrWhiteSpace(LoginInput.Text) || string.IsNullOrEmpty(PasswordInput.Text))
            {
                await DisplayAlert(AppResources.Common_Info, AppResources.PermisionsPage_EmptyData, AppResources.Common_Ok);
                return;
            }
            SetLoading(true);
            try
            {
                var identityToken = CreateIdentityToken();
                var testLogin = await _client.TestLogin(identityToken);
                // A null or failed test stops the sign-in before any App state is changed.
                if (testLogin == null || testLogin.IsError)
                {
                    SetLoading(false);
                    await DisplayAlert(AppResources.Common_Error, testLogin?.ErrorMessage ?? AppResources.Common_UnableLogIn, AppResources.Common_Ok);
                    return;
                }
                // The token is stored only after a passed test. App.MyAccount takes the
                // GetMyAccount reply as it is.
                App.IdentityToken = identityToken;
                App.MyAccount = await _client.GetMyAccount(identityToken);

                // The login and password are stored as typed, not stripped or hashed. An unticked
                // box removes any stored login.
                if (RememberPasswordCheck.IsChecked)
                    PermissionHelper.SaveLogin(new PermissionLoginToStore { Login = LoginInput.Text, Password = PasswordInput.Text });
                else
                    PermissionHelper.CleanSavedLogin();

                SetLoading(false);
                await OpenTargetPage();
            }
            catch (Exception ex)
            {
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
        }

        /// <summary>
        /// The cases use nameof, so each name must match its class name. Any other value, including
        /// "MainPage", returns to the root page.
        /// </summary>
        private async System.Threading.Tasks.Task OpenTargetPage()
        {
            Page page;
            switch (_targetPage)
            {
                case nameof(VehicleDetails):
                    // -1 selects the parameterless constructor.
                    page = _deviceId == -1 ? new VehicleDetails() : new VehicleDetails(_deviceId);
                    break;
                case nameof(MyAccountPage):
                    // A new MyAccountPage takes over any data parked in
                    // MyAccountPage.myAccountDataDto.
                    page = new MyAccountPage();
                    break;
                case nameof(PaymentPage):
                    page = new PaymentPage();
                    break;
                case nameof(BugReportingPage):
                    page = new BugReportingPage("");
                    break;
                default:
                    // "MainPage": back to the start, which shows the signed-in menu.
                    await Navigation.PopToRootAsync();
                    return;
            }
            // The target takes this page's place, so back from it skips the sign-in.
            Navigation.InsertPageBefore(page, this);
            // The insert must come before the pop, since popping first would show the page below
            // the sign-in instead of the target.
            await Navigation.PopAsync();
        }

        private async void OnCallRecoverPassword(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LoginInput.Text))
            {
                await DisplayAlert(AppResources.Common_Info, AppResources.CreateAccount_EnterEmail, AppResources.Common_Ok);
                return;
            }
            SetLoading(true);
            try
            {
                // Recovery sends the same kind of token, including a hash of whatever is in the
                // password field, even when it is empty.
                var result = await _client.RecoverPassword(CreateIdentityToken());
                SetLoading(false);
                if (result == null)
                    await DisplayAlert(AppResources.Common_Error, AppResources.Common_CommunicationError, AppResources.Common_Ok);
                else if (result.IsError)
                    await DisplayAlert(AppResources.Common_Error, result.ErrorMessage, AppResources.Common_Ok);
                else
                    await DisplayAlert(AppResources.Common_Info, result.SuccessMessage, AppResources.Common_Ok);
            }
            catch (Exception ex)
            {
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
        }

        private async void OnCallCreateAccount(object sender, EventArgs e)
        {
            // Pushed on top of this page, so back returns to the sign-in.
            await Navigation.PushAsync(new CreateAccountPage());
        }

        private async void OnCallBack(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void SetLoading(bool isLoading)
        {
            // Disables inputs and shows LoadingScreen during the login and recovery calls.
            Content.IsEnabled = !isLoading;
            LoadingScreen.IsVisible = isLoading;
        }
    }
}
