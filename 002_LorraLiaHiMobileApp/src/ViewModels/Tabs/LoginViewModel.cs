/*
 * Backs the login tab by binding the email-or-phone and password fields to a LoginModel,
 * validating them and sending a hashed password to the web client. On success it installs the user
 * token, starts chat, saves or clears remembered credentials and moves to the main menu page. The
 * constructor takes a CheckBoxView that serves as the remember-me toggle and pre-fills the fields
 * from stored credentials. A login runs from OnLoginByEmailOrPhone through LoginValidation and
 * ValidateModel to the client call, then FinishLogin. Validation results are exposed as paired
 * error-text and error-flag properties, raised by name for the view to bind.
 */
using LorraLia.Hi.MobileApp.LanguageResources;
using LorraLia.Hi.Library.Crypt;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Models.Tabs;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Models.ListViewItems;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class LoginViewModel : BaseViewModel
    {

        #region Fields
        /// <summary>
        /// Holds the raw field values, and ValidateModel reads it directly instead of going through
        /// the trimming properties.
        /// </summary>
        LoginModel _model;
        /// <summary>
        /// RememberMe reads and writes this checkbox's own view model, so the checkbox is where the
        /// remember-me state actually lives.
        /// </summary>
        CheckBoxView _checkBoxView;
        /// <summary>
        /// Filled by GetStoredLogin, and null when PermissionHelper.GetLogin returns nothing.
        /// </summary>
        public PermissionLoginToStoreModel StoredLogin;
        #endregion

        #region Properties
        public string EmailOrPhonePlaceholder => "Email lub numer telefonu";
        public string PasswordPlaceholder => AppResources.Login_PasswordPlaceholder;
        public string LoginTextButton => AppResources.Login_LoginTextButton;
        public string RememberTextLabel => AppResources.Common_Remember;
        public string RemindPasswordTextButton => AppResources.Login_RemindPasswordTextButton;
        public bool HidePassword { get; set; }
        /// <summary>
        /// HidePassword raises no change notification itself, so ShowHidePasswordCommand raises
        /// both HidePassword and LockImage after each toggle.
        /// </summary>
        public ImageSource LockImage => HidePassword ? "klodka_zamknieta.png" : "klodka_otwarta.png";

        public string EmailOrPhone
        {
            get
            {
                // A null model value is exposed as an empty string, so bindings and the blank
                // check in OnLoginByEmailOrPhone always see text.
                return _model.EmailOrPhone == null ? string.Empty : _model.EmailOrPhone;
            }
            set
            {
                // The comparison runs before trimming, so a value that differs only by spaces is
                // still written. The stored value is always trimmed, for example " abc " is stored
                // as "abc".
                if (_model.EmailOrPhone != value)
                {
                    value = value.Trim();
                    _model.EmailOrPhone = value;
                    OnPropertyChanged("EmailOrPhone");
                }
            }
        }

        public string EmailOrPhoneErrorText { get; set; }
        public bool EmailOrPhoneIsError { get; set; }

        public string Password
        {
            get
            {
                return _model.Password;
            }
            set
            {
                // Same pattern as EmailOrPhone: the model only ever receives the trimmed password,
                // and that trimmed value is what gets hashed and saved.
                if (_model.Password != value)

                {
                    value = value.Trim();
                    _model.Password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        public string PasswordErrorText { get; set; }
        public bool PasswordIsError { get; set; }

        public bool RememberMe
        {
            get
            {
                return _checkBoxView.viewModel.IsChecked;
            }
            set
            {
                _checkBoxView.viewModel.IsChecked = value;
            }
        }
        #endregion

        #region Commands
        public ICommand ForgotPasswordCommand { get; private set; }
        public ICommand ShowHidePasswordCommand { get; private set; }
        public ICommand LoginCommand { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Model constructor
        /// </summary>
        public LoginViewModel(CheckBoxView rememberMe, INavigation navigation)
        {
            // The model must exist before GetStoredLogin runs, because the property setters write
            // into it.
            _model = new LoginModel();

            Navigation = navigation;
            HidePassword = true;

            var model = new CheckBoxModel()
            {
                IsRequied = false,
                Text = AppResources.Common_Remember,
            };
            // The checkbox is initialised before GetStoredLogin, which may set RememberMe through
            // the checkbox's view model.
            _checkBoxView = rememberMe;
            _checkBoxView.Init(model);
            GetStoredLogin();


            ShowHidePasswordCommand = new Command(() => {
                HidePassword = !HidePassword;
                OnPropertyChanged("HidePassword");
                OnPropertyChanged("LockImage");
            });

            // The IsBusy guard ignores repeated taps while the page push is in progress, and
            // IsBusy is reset only after PushAsync completes.
            ForgotPasswordCommand = new Command(async () => {
                if (IsBusy)
                {
                    return;
                }

                IsBusy = true;
                await Navigation.PushAsync(new ForgotPasswordPage());
                IsBusy = false;
            });

            // The argument is the command parameter supplied by the view. Only "EmailOrPhone"
            // starts a login; any other value, including null, shows the incorrect-login-method
            // popup.
            LoginCommand = new Command<string>((arg) =>
            {

                switch (arg)
                {
                    case "EmailOrPhone":
                        OnLoginByEmailOrPhone();
                        return;
                    default:
                        PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(AppResources.Login_IncorrectLoginMethodMessage)), true);
                        break;
                }
            });
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Runs fire-and-forget from LoginCommand. It stops early on validation errors or missing
        /// internet, and otherwise always hands the response, possibly null, to FinishLogin.
        /// </summary>
        async void OnLoginByEmailOrPhone()
        {
            var isValid = LoginValidation();

            if (!isValid)
                return;

            LoginResponse response = null;
            if (!string.IsNullOrWhiteSpace(EmailOrPhone))
            {
                // Without internet access it shows a popup and returns before FinishLogin, so no
                // login state changes.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    return;
                }

                try
                {
                    // Only the SHA-256 string of the PermissionHelper.Strip result is sent to the
                    // client, together with the device data.
                    var passwordHash = PasswordHash.GenerateSHA256String(PermissionHelper.Strip(Password));
                    response = await App.MainRoot.HiClient.LoginByEmailOrPhone(EmailOrPhone, passwordHash, App.MainRoot.DeviceStruct);
                }
                catch (Exception e)
                {
                    // After a failed call the response stays null, so FinishLogin, which requires
                    // a non-null response, does nothing further.
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message)), true);
                }
            }
            FinishLogin(response, false);
        }
        async void FinishLogin(LoginResponse response, bool LoginBySocial)
        {
            // Short-circuits, so CheckResponse is never called for a null response. The login
            // counts only when both conditions hold.
            var logged = response != null && await App.MainRoot.CheckResponse(response.ErrorInfo);
            if (logged)
            {
                // The language key is taken from the current resource culture at the moment of
                // login.
                App.MainRoot.CurrentUser = new UserLoginToken { UserId = response.UserId.Value, UserToken = response.Token, LanguageKey = AppResources.Culture.ToString() };
                App.MainRoot.ChatManager.InitChat(response.UserId.Value, response.Token);
                PermissionHelper.SaveUser();

                // Credentials are saved only when the box is checked and the login is not a social
                // one. An unchecked box clears any saved login, and a failure there only shows a
                // popup without stopping navigation.
                if (RememberMe)
                {
                    if (!LoginBySocial)
                        SaveLogin();
                }
                else
                {
                    try
                    {
                        PermissionHelper.CleanSavedLogin();
                    }
                    catch (Exception e)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(AppResources.Login_LoginPasswordClearMessage + " - " + e.Message)), true);
                    }
                }

                // Navigation to the main page happens only when GetMyAccount returns true.
                // Otherwise the user stays on this page even though CurrentUser and chat are
                // already set.
                if (await App.MainRoot.GetMyAccount())
                {
                    MessagingCenter.Send(this, "RefreshMenu");
                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Main);
                }
            }
        }
        /// <summary>
        /// Clears all four error properties and raises them, then applies the first message found
        /// for each field. Returns true only when ValidateModel reported nothing.
        /// </summary>
        bool LoginValidation()
        {
            EmailOrPhoneErrorText = string.Empty;
            PasswordErrorText = string.Empty;
            EmailOrPhoneIsError = false;
            PasswordIsError = false;

            OnPropertyChanged("EmailOrPhoneErrorText");
            OnPropertyChanged("PasswordErrorText");
            OnPropertyChanged("EmailOrPhoneIsError");
            OnPropertyChanged("PasswordIsError");

            var errors = ValidateModel();
            foreach (var item in errors)
            {
                switch (item.Key)
                {
                    case "EmailOrPhone":
                        if (!EmailOrPhoneIsError)
                        {
                            EmailOrPhoneErrorText = item.Value;
                            EmailOrPhoneIsError = true;

                            OnPropertyChanged("EmailOrPhoneErrorText");
                            OnPropertyChanged("EmailOrPhoneIsError");
                        }
                        break;
                    case "Password":
                        if (!PasswordIsError)
                        {
                            PasswordErrorText = item.Value;
                            PasswordIsError = true;

                            OnPropertyChanged("PasswordErrorText");
                            OnPropertyChanged("PasswordIsError");
                        }
                        break;

                    default:
                        break;
                }
            }

            return errors.Count == 0;
        }
        /// <summary>
        /// Stores the current Password property value, not the hash. A storage failure shows a
        /// popup with the exception message.
        /// </summary>
        void SaveLogin()
        {
            try
            {
                PermissionHelper.SaveLogin(new PermissionLoginToStoreModel { EmailOrPhone = EmailOrPhone, Password = Password });
            }
            catch (Exception e)
            {
                PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(AppResources.Login_LoginPasswordSaveErrorMessage + " - " + e.Message)), true);
            }
        }
        /// <summary>
        /// Pre-fills the fields through the property setters, so values are trimmed and notified.
        /// Remember-me is checked only when both stored values are non-blank.
        /// </summary>
        void GetStoredLogin()
        {
            StoredLogin = PermissionHelper.GetLogin();
            if (StoredLogin != null)
            {
                EmailOrPhone = StoredLogin.EmailOrPhone;
                Password = StoredLogin.Password;
                if (!string.IsNullOrWhiteSpace(Password) && !string.IsNullOrWhiteSpace(EmailOrPhone))
                    RememberMe = true;
            }
        }
        /// <summary>
        /// Returns at most one entry per field, and its keys match the case labels in
        /// LoginValidation. For example, a blank login and a blank password give two entries, so
        /// validation fails.
        /// </summary>
        private List<KeyValuePair<string, string>> ValidateModel()
        {
            var errors = new List<KeyValuePair<string, string>>();

            if (string.IsNullOrWhiteSpace(_model.EmailOrPhone))
            {
                errors.Add(new KeyValuePair<string, string>("EmailOrPhone", "Login nie może być pusty"));
            }

            if (string.IsNullOrWhiteSpace(_model.Password))
            {
                errors.Add(new KeyValuePair<string, string>("Password", "Hasło nie może być puste"));
            }

            return errors;
        }
        #endregion
    }
}
