/*
 * Backs a change-password form with three password fields, an error text and error flag for each,
 * and two show/hide toggles with matching lock icons. ChangePasswordCommand first checks for
 * internet access and shows an alert popup if there is none. It then runs
 * ChangePasswordValidation, which clears all error state, gets a list of (property name, message)
 * pairs from ValidateModel and copies the first message for each field into the bound error
 * properties. The error and toggle properties are plain auto-properties, so each write to them is
 * followed by an explicit OnPropertyChanged. ChangePasswordServerValidation maps a server error
 * code onto the old-password field.
 */
using LorraLia.Hi.MobileApp.LanguageResources;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class ChangePasswordViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields written through SetProperty; ValidateModel reads them directly rather
        /// than through the properties.
        /// </summary>
        private string _oldPassword;
        private string _password;
        private string _confirmPassword;

        public string OldPassword
        {
            get => _oldPassword;
            set => SetProperty(ref _oldPassword, value);
        }
        /// <summary>
        /// Raises no change event itself; ChangePasswordValidation and
        /// ChangePasswordServerValidation call OnPropertyChanged for this property and
        /// OldPasswordIsError after writing them.
        /// </summary>
        public string OldPasswordErrorText { get; set; }
        public bool OldPasswordIsError { get; set; }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }
        public string PasswordErrorText { get; set; }
        public bool PasswordIsError { get; set; }

        public string ConfirmPassword
        {
            get => _confirmPassword;
            set => SetProperty(ref _confirmPassword, value);
        }
        public string ConfirmPasswordErrorText { get; set; }
        public bool ConfirmPasswordIsError { get; set; }

        /// <summary>
        /// True means the first entry is hidden. The constructor starts it at true, and
        /// ShowHidePasswordCommand flips it when given the parameter "true".
        /// </summary>
        public bool HidePassword1 { get; set; }
        /// <summary>
        /// Computed from HidePassword1, so it has no change event of its own;
        /// ShowHidePasswordCommand raises it by name after flipping the flag. The returned file
        /// name converts implicitly to ImageSource.
        /// </summary>
        public ImageSource LockImage1
        {
            get
            {
                var lockImage = HidePassword1 ? "klodka_zamknieta.png" : "klodka_otwarta.png";
                return lockImage;
            }
        }
        /// <summary>
        /// Same pair as HidePassword1 and LockImage1, but for the second entry, which any parameter
        /// other than "true" toggles.
        /// </summary>
        public bool HidePassword2 { get; set; }
        public ImageSource LockImage2
        {
            get
            {
                var lockImage = HidePassword2 ? "klodka_zamknieta.png" : "klodka_otwarta.png";
                return lockImage;
            }
        }

        public ICommand ChangePasswordCommand { get; private set; }
        public ICommand ShowHidePasswordCommand { get; private set; }

        public ChangePasswordViewModel()
        {
            HidePassword1 = true;
            HidePassword2 = true;

            Title = "Zmiana hasła (WIP)";

            // Exceptions from the checks or from pushing a popup are caught below and shown as an
            // alert holding ex.Message.
            ChangePasswordCommand = new Command(async () =>
            {
                try
                {
                    // The network check runs first, so an offline user gets the alert and the
                    // fields keep their previous error state.
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        PopupModel model = new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "");

                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(model));
                        return;
                    }

                    // Stops when any rule fails; the field errors were already set and announced
                    // by the validation call.
                    if (!ChangePasswordValidation())
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    PopupModel model = new PopupModel(ex.Message);
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(model));
                }
            });

            // The parameter is compared with "true" exactly, so "True" or null falls to the else
            // branch and toggles the second entry.
            ShowHidePasswordCommand = new Command<string>((first) =>
            {
                if (first == "true")
                {
                    this.HidePassword1 = !this.HidePassword1;
                    OnPropertyChanged(nameof(HidePassword1));
                    OnPropertyChanged(nameof(LockImage1));
                }
                else
                {
                    this.HidePassword2 = !this.HidePassword2;
                    OnPropertyChanged(nameof(HidePassword2));
                    OnPropertyChanged(nameof(LockImage2));
                }
            });
        }

        /// <summary>
        /// Returns true only when ValidateModel reports nothing. Example: with Password and
        /// ConfirmPassword both empty, two entries come back, PasswordErrorText and
        /// ConfirmPasswordErrorText are set, and the result is false.
        /// </summary>
        private bool ChangePasswordValidation()
        {
            // Clearing first makes errors from an earlier run disappear once the user has
            // corrected the field.
            OldPasswordErrorText = String.Empty;
            PasswordErrorText = String.Empty;
            ConfirmPasswordErrorText = String.Empty;

            OldPasswordIsError = false;
            PasswordIsError = false;
            ConfirmPasswordIsError = false;

            OnPropertyChanged(nameof(OldPasswordErrorText));
            OnPropertyChanged(nameof(OldPasswordIsError));
            OnPropertyChanged(nameof(PasswordErrorText));
            OnPropertyChanged(nameof(PasswordIsError));
            OnPropertyChanged(nameof(ConfirmPasswordErrorText));
            OnPropertyChanged(nameof(ConfirmPasswordIsError));

            List<KeyValuePair<string, string>> validationList = ValidateModel();

            // If a key occurs more than once, the IsError guard keeps only the first message, in
            // the order ValidateModel added them.
            foreach (var valid in validationList)
            {
                switch (valid.Key)
                {
                    case nameof(OldPassword):
                        if (!OldPasswordIsError)
                        {
                            OldPasswordErrorText = valid.Value;
                            OldPasswordIsError = true;

                            OnPropertyChanged(nameof(OldPasswordErrorText));
                            OnPropertyChanged(nameof(OldPasswordIsError));
                        }
                        break;
                    case nameof(Password):
                        if (!PasswordIsError)
                        {
                            PasswordErrorText = valid.Value;
                            PasswordIsError = true;

                            OnPropertyChanged(nameof(PasswordErrorText));
                            OnPropertyChanged(nameof(PasswordIsError));
                        }
                        break;
                    case nameof(ConfirmPassword):
                        if (!ConfirmPasswordIsError)
                        {
                            ConfirmPasswordErrorText = valid.Value;
                            ConfirmPasswordIsError = true;

                            OnPropertyChanged(nameof(ConfirmPasswordErrorText));
                            OnPropertyChanged(nameof(ConfirmPasswordIsError));
                        }
                        break;
                }
            }

            bool isValidation = validationList.Count == 0;
            return isValidation;
        }

        /// <summary>
        /// Only the code "WrongPassword" is handled; any other code leaves the error state as it
        /// is.
        /// </summary>
        private void ChangePasswordServerValidation(string ErrorCode)
        {
            if (ErrorCode == "WrongPassword")
            {
                OldPasswordErrorText = AppResources.Common_EmailIsInUse;
                OldPasswordIsError = true;

                OnPropertyChanged(nameof(OldPasswordErrorText));
                OnPropertyChanged(nameof(OldPasswordIsError));
            }
        }

        /// <summary>
        /// Each key is the nameof of a bound property, so ChangePasswordValidation can switch on
        /// it.
        /// </summary>
        private List<KeyValuePair<string, string>> ValidateModel()
        {
            List<KeyValuePair<string, string>> brokenRules = new List<KeyValuePair<string, string>>();

            // IsNullOrWhiteSpace treats null, "" and "   " alike as empty.
            if (String.IsNullOrWhiteSpace(_password))
            {
                brokenRules.Add(new KeyValuePair<string, string>(nameof(Password), AppResources.Validators_PasswordCannotByEmpty));
            }

            if (String.IsNullOrWhiteSpace(_confirmPassword))
            {
                brokenRules.Add(new KeyValuePair<string, string>(nameof(ConfirmPassword), AppResources.Validators_PasswordConfirmationCannotByEmpty));
            }

            // Equality is tested only when the confirmation produced no rule, which also ensures
            // _confirmPassword is not null before Equals. Example: Password "abc" and
            // ConfirmPassword "abd" give one mismatch entry. Password empty and ConfirmPassword
            // "x" give a Password entry plus a mismatch entry. The comparison is case-sensitive.
            if (!brokenRules.Any(e => e.Key == nameof(ConfirmPassword)))
            {
                if (!_confirmPassword.Equals(_password))
                {
                    brokenRules.Add(new KeyValuePair<string, string>(nameof(ConfirmPassword), AppResources.Validators_PasswordsMustBeTheSame));
                }
            }

            return brokenRules;
        }
    }
}
