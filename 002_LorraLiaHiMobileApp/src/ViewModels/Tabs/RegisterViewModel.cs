/*
 * Drives the registration tab. It holds the typed fields in a RegisterModel, validates them
 * locally, marks errors per field, and sends a RegisterUserRequest with the ids of the ticked
 * consent checkboxes. GetCheckboxList must finish first, because both validation and the request
 * read CheckBoxViews. If the server reports an error, its code is mapped back onto a field, and
 * only "EmailIsBusy" is mapped. A command toggles the hide flag of either password field and the
 * lock icon bound to it.
 */
using LorraLia.Hi.MobileApp.LanguageResources;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Models.Tabs;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class RegisterViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the raw field values; ValidateModel reads them from here, not through the
        /// properties.
        /// </summary>
        private RegisterModel _model;
        public string PhoneNumber
        {
            get { return _model.PhoneNumber; }
            set
            {
                if (_model.PhoneNumber != value)
                {
                    _model.PhoneNumber = value;
                    OnPropertyChanged(nameof(PhoneNumber));
                }
            }
        }
        /// <summary>
        /// The error text and flag pairs are plain auto-properties. RegisterValidation and
        /// RegisterServerValidation raise their change notifications by hand after setting them.
        /// </summary>
        public string PhoneNumberErrorText { get; set; }
        public bool PhoneNumberIsError { get; set; }
        public string Email
        {
            get { return _model.Email; }
            set
            {
                if (_model.Email != value)
                {
                    value = value.Trim();
                    _model.Email = value;
                    OnPropertyChanged(nameof(Email));
                }
            }
        }
        public string EmailErrorText { get; set; }
        public bool EmailIsError { get; set; }
        public string Password
        {
            get { return _model.Password; }
            set
            {
                if (_model.Password != value)
                {
                    _model.Password = value;
                    OnPropertyChanged(nameof(Password));
                }
            }
        }
        public string PasswordErrorText { get; set; }
        public bool PasswordIsError { get; set; }
        public string ConfirmPassword
        {
            get { return _model.ConfirmPassword; }
            set
            {
                if (_model.ConfirmPassword != value)
                {
                    _model.ConfirmPassword = value;
                    OnPropertyChanged(nameof(ConfirmPassword));
                }
            }
        }
        public string ConfirmPasswordErrorText { get; set; }
        public bool ConfirmPasswordIsError { get; set; }
        /// <summary>
        /// The hide flags start true, so both password fields begin masked and show the closed-lock
        /// image.
        /// </summary>
        public bool HidePassword1 { get; set; }
        public ImageSource LockImage1 { get { return HidePassword1 ? ImageSource.FromFile("klodka_zamknieta.png") : ImageSource.FromFile("klodka_otwarta.png"); } }
        public bool HidePassword2 { get; set; }
        public ImageSource LockImage2 { get { return HidePassword2 ? ImageSource.FromFile("klodka_zamknieta.png") : ImageSource.FromFile("klodka_otwarta.png"); } }
        public ICommand RegisterCommand { private set; get; }
        public ICommand ShowHidePasswordCommand { private set; get; }
        public List<CheckBoxView> CheckBoxViews { get; set; }
        public RegisterViewModel()
        {
            _model = new RegisterModel();

            HidePassword1 = true;
            HidePassword2 = true;
            Title = "Rejestracja";

            RegisterCommand = new Command(async () =>
            {
                try
                {
                    // Without internet access the user sees a popup and neither validation nor the
                    // request runs.
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "", null)));

                        return;
                    }

                    if (RegisterValidation())
                    {
                        // Only ticked boxes are sent; each box's Id is the value the server
                        // receives.
                        List<int> checkboxIdList = CheckBoxViews.Where(c => c.viewModel.IsChecked == true).Select(c => c.viewModel.Id).ToList();

                        // The request carries both passwords and a device struct built from the
                        // app's current one. Consent ids are widened to int? to match
                        // RegulationList.
                        RegisterUserRequest request = new RegisterUserRequest
                        {
                            UserEmail = this.Email,
                            UserPhoneNumber = this.PhoneNumber,
                            Password = this.Password,
                            ConfirmPassword = this.ConfirmPassword,
                            DeviceStruct = new RegisterUserRequestDeviceStruct(App.MainRoot.DeviceStruct),
                            SecretHash = App.MainRoot.GetSecretKey(),
                            RegulationList = checkboxIdList.Select(i => (int?)i).ToList()
                        };

                        RegisterUserResponse response = await App.MainRoot.HiClient.Register(request);

                        // On failure, the server's error code is mapped onto a field. A successful
                        // response takes no further action here.
                        if (!await App.MainRoot.CheckResponse(response.ErrorInfo, response?.Message))
                        {
                            RegisterServerValidation(response?.ErrorInfo?.ErrorCode);

                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
                }
            });

            // The command parameter is the string "true" for the first password field; any other
            // value, null included, toggles the second.
            ShowHidePasswordCommand = new Command<string>((first) =>
            {
                if (first == "true")
                {
                    HidePassword1 = !HidePassword1;
                    OnPropertyChanged(nameof(HidePassword1));
                    OnPropertyChanged(nameof(LockImage1));
                }
                else
                {
                    HidePassword2 = !HidePassword2;
                    OnPropertyChanged(nameof(HidePassword2));
                    OnPropertyChanged(nameof(LockImage2));
                }

            });
        }

        /// <summary>
        /// First clears all four field errors and notifies the view, then applies the new ones, so
        /// errors fixed since the last attempt disappear.
        /// </summary>
        private bool RegisterValidation()
        {
            EmailErrorText = string.Empty;
            PhoneNumberErrorText = string.Empty;
            PasswordErrorText = string.Empty;
            ConfirmPasswordErrorText = string.Empty;

            EmailIsError = false;
            PhoneNumberIsError = false;
            PasswordIsError = false;
            ConfirmPasswordIsError = false;

            OnPropertyChanged(nameof(EmailErrorText));
            OnPropertyChanged(nameof(EmailIsError));

            OnPropertyChanged(nameof(PhoneNumberErrorText));
            OnPropertyChanged(nameof(PhoneNumberIsError));

            OnPropertyChanged(nameof(PasswordErrorText));
            OnPropertyChanged(nameof(PasswordIsError));

            OnPropertyChanged(nameof(ConfirmPasswordErrorText));
            OnPropertyChanged(nameof(ConfirmPasswordIsError));

            // ValidateModel yields at most one entry per key, so each field gets at most one
            // message, and the IsError guards keep the first.
            var errors = ValidateModel();

            foreach (var error in errors)
            {
                switch (error.Key)
                {
                    case "Email":
                        if (EmailIsError) { continue; }
                        EmailErrorText = error.Value;
                        EmailIsError = true;

                        OnPropertyChanged(nameof(EmailErrorText));
                        OnPropertyChanged(nameof(EmailIsError));

                        break;
                    case "PhoneNumber":
                        if (PhoneNumberIsError) { continue; }
                        PhoneNumberErrorText = error.Value;
                        PhoneNumberIsError = true;

                        OnPropertyChanged(nameof(PhoneNumberErrorText));
                        OnPropertyChanged(nameof(PhoneNumberIsError));

                        break;
                    case "Password":
                        if (PasswordIsError) { continue; }
                        PasswordErrorText = error.Value;
                        PasswordIsError = true;

                        OnPropertyChanged(nameof(PasswordErrorText));
                        OnPropertyChanged(nameof(PasswordIsError));

                        break;
                    case "ConfirmPassword":
                        if (ConfirmPasswordIsError) { continue; }
                        ConfirmPasswordErrorText = error.Value;
                        ConfirmPasswordIsError = true;

                        OnPropertyChanged(nameof(ConfirmPasswordErrorText));
                        OnPropertyChanged(nameof(ConfirmPasswordIsError));

                        break;
                }
            }

            // Checkbox validation marks unticked required boxes on screen; one of them blocks
            // the submission like a field error.
            var consentsReady = true;
            foreach (var c in CheckBoxViews)
            {
                // &= evaluates CheckBoxValidation for every box without short-circuiting, so all
                // unticked required boxes are marked, not only the first.
                consentsReady &= c.viewModel.CheckBoxValidation();
            }

            // Both the field checks and the consents must pass. For example, one unticked required
            // box alone blocks the request.
            return errors.Count == 0 && consentsReady;
        }

        /// <summary>
        /// Only "EmailIsBusy" sets a field error. Any other code, or null, leaves the fields
        /// unchanged.
        /// </summary>
        private void RegisterServerValidation(string ErrorCode)
        {
            switch (ErrorCode)
            {
                case "EmailIsBusy":
                    EmailErrorText = AppResources.Common_EmailIsInUse;
                    EmailIsError = true;

                    OnPropertyChanged(nameof(EmailErrorText));
                    OnPropertyChanged(nameof(EmailIsError));

                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Builds a list of (property name, message) pairs. For Email, PhoneNumber and
        /// ConfirmPassword, the format check runs only when the emptiness check passed, which also
        /// keeps it from touching a null value.
        /// </summary>
        private List<KeyValuePair<string, string>> ValidateModel()
        {
            List<KeyValuePair<string, string>> errors = new List<KeyValuePair<string, string>>();

            if (string.IsNullOrWhiteSpace(_model.Email))
            {
                errors.Add(new KeyValuePair<string, string>(nameof(Email), AppResources.Validators_EmailCannotBeEmpty));
            }
            if (errors.Any(e => e.Key == "Email") == false)
            {
                // A loose check: the address needs at least one '@' and at least one '.',
                // anywhere. "jan@poczta" fails for lack of a dot, while "a.b@c" passes.
                if (_model.Email.Split('@').Length < 2 || _model.Email.Split('.').Length < 2)
                {
                    errors.Add(new KeyValuePair<string, string>(nameof(Email), AppResources.Validators_ThereIsNoEmailAddress));
                }
            }

            if (string.IsNullOrWhiteSpace(_model.PhoneNumber))
            {
                errors.Add(new KeyValuePair<string, string>(nameof(PhoneNumber), AppResources.Validators_PhoneNumberCannotBeEmpty));
            }
            if (errors.Any(e => e.Key == "PhoneNumber") == false)
            {
                // The length counts every character, spaces and '+' included, so "123 45 67" with
                // 9 characters passes.
                if (_model.PhoneNumber.Length < 9)
                {
                    errors.Add(new KeyValuePair<string, string>(nameof(PhoneNumber), AppResources.Validators_MinimumPhoneLenght));
                }
            }

            if (string.IsNullOrWhiteSpace(_model.Password))
            {
                errors.Add(new KeyValuePair<string, string>(nameof(Password), AppResources.Validators_PasswordCannotByEmpty));
            }

            if (string.IsNullOrWhiteSpace(_model.ConfirmPassword))
            {
                errors.Add(new KeyValuePair<string, string>(nameof(ConfirmPassword), AppResources.Validators_PasswordConfirmationCannotByEmpty));
            }
            if (errors.Any(e => e.Key == "ConfirmPassword") == false)
            {
                // string.Equals is an ordinal, case-sensitive comparison. An empty Password also
                // fails here, so that case adds errors to both fields.
                if (!_model.ConfirmPassword.Equals(_model.Password))
                {
                    errors.Add(new KeyValuePair<string, string>(nameof(ConfirmPassword), AppResources.Validators_PasswordsMustBeTheSame));
                }
            }

            return errors;
        }

        /// <summary>
        /// async void: fetches the consent checkboxes for the current UI culture and puts them into
        /// the given layout. Any exception is shown in a popup; CheckBoxViews then keeps whatever
        /// was assigned before the failure.
        /// </summary>
        public async void GetCheckboxList(StackLayout CheckBoxList)
        {
            try
            {
                RegisterCheckBoxesResponse Response = await App.MainRoot.HiClient.RegisterCheckBoxes(AppResources.Culture.ToString());

                // Replaced before the loop, so a failure while reading Response.CheckBoxes leaves
                // an empty list instead of the previous one.
                CheckBoxViews = new List<CheckBoxView>();

                foreach (var c in Response.CheckBoxes)
                {
                    CheckBoxViews.Add(new CheckBoxView(new Models.CheckBoxModel(c), false));
                }

                if (CheckBoxViews != null)
                {

                    // Clearing first keeps repeated calls from adding the same set of boxes twice.
                    CheckBoxList.Children.Clear();

                    foreach (var c in CheckBoxViews)
                    {
                        CheckBoxList.Children.Add(c);
                    }
                }


            }
            catch (Exception ex)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
            }
        }
    }
}
