/*
 * Collects the details of a new payment card in a popup, checks each field, and sends the card to
 * the web service. Each check sets an error flag the form binds to and raises a change notice only
 * when that flag flips. Sending happens only when every check passes. A successful reply may open
 * a redirect URL in the browser, then the "RefreshCardList" message is broadcast.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.LanguageResources;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
namespace LorraLia.Hi.MobileApp.ViewModels.Popups
{
    public class AddCardPopupViewModel: BaseViewModel
    {
        /// <summary>
        /// Consent flag read by ValidateCheckBox; it is a plain field, so nothing is notified when
        /// it changes.
        /// </summary>
        public bool CheckBoxIsChecked = false;
        public AddCardPopupModel Model { get; set; }


        public string NamePlaceholder => "Nazwa";
        public String NumberPlaceholder => "Numer karty";
        public Boolean NumberIsError { get; set; }
        public string NumberErrortext => "Numer nie może być pusty"; 

        public String FirstNamePlaceholder => "Imię";
        public bool FirstNameIsError { get; set; } = false;
        public string FirstNameErrortext => "Imie nie może być puste";

        public String LastNamePlaceholder => "Nazwisko";
        public Boolean LastNameIsError { get; set; }
        public string LastNameErrortext => "Nazwisko nie może być puste";
 
        /// <summary>
        /// Unguarded parse, read only after ValidateMonth has accepted the text; "07" trims to "7"
        /// and gives 7.
        /// </summary>
        private Int32 MonthAsInteger => Int32.Parse(Model.CardValidToMonth.TrimStart('0'));
        public String MonthPlaceholder => "Mc";
        public Boolean MonthIsError { get; set; }
        public string MonthErrortext => AppResources.EmptyCardMonthError;
        private Int32 YearAsInteger => Int32.Parse(Model.CardValidToYear);
        public String YearPlaceholder => "Rok";
        public Boolean YearIsError { get; set; }
        public string YearErrortext => AppResources.EmptyCardYeartError;
        
        public String CvvCodePlaceholder => "Cvv";
        public Boolean CvvCodeIsError { get; set; }
        public string CvvCodeErrortext => AppResources.EmptyCVVError;

        public String CheckBoxText => "* Wyrażam zgodę na użycie mojej karty";
        public String AddButtonText => "DODAJ";



        public ICommand AddCommand { get; protected set; }

        public AddCardPopupViewModel()
        {
            Model = new AddCardPopupModel();

            Title = "NOWA KARTA";


            AddCommand = new Command(async () =>
            {
                try
                {

                    if (IsBusy)
                    {
                        return;
                    }
                    IsBusy = true;
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "")), true);
                        IsBusy = false;
                        return;
                    }
                    // ValidateCardData returns true when any field fails, so a true value here
                    // stops the add.
                    var validationSuccess = ValidateCardData();
                    if (validationSuccess)
                    {
                        IsBusy = false;
                        return;
                    }
                    // Closes the topmost popup before the request is sent.
                    if (PopupNavigation.PopupStack.Count > 0)
                    {
                        PopupNavigation.Instance.PopAsync();
                    }

                    var cardData = new WebService.Models.CardInfo()
                    {
                        CardNumber = Model.CardNumber,
                        FirstName = Model.FirstName,
                        LastName = Model.LastName,
                        Name = Model.Name,
                        CardValidMc = MonthAsInteger,
                        CardValidYear = YearAsInteger,
                        CardCvv = Model.CvvCode,
                        IsEnabled = false
                    };
                    var response = await App.MainRoot.HiClient.AddCard(App.MainRoot.CurrentUser, cardData, App.MainRoot.DeviceStruct);
                    var ifSuccess = await App.MainRoot.CheckResponse(response.ErrorInfo);
                    if (ifSuccess)
                    {
                        // A reply with a redirect URL opens it before the card list is told to
                        // refresh.
                        if (!string.IsNullOrWhiteSpace(response.RedirectToUrl))
                            await Launcher.OpenAsync(new Uri(response.RedirectToUrl));
                        MessagingCenter.Send(this, "RefreshCardList");
                    }
                    IsBusy = false;
                }
                catch (Exception)
                {
                    throw;
                }



            });

        }
        /// <summary>
        /// Uses |= rather than ||, so every check runs and every field shows its own error. The
        /// consent popup appears too even when earlier fields failed. With an empty number and no
        /// consent, two errors show and the result is true.
        /// </summary>
        private bool ValidateCardData()
        {
            bool validationError = false;
            validationError |= ValidateCardNumber();
            validationError |= ValidateFirstName();
            validationError |= ValidateLastName();
            validationError |= ValidateMonth();
            validationError |= ValidateYear();
            validationError |= ValidateCvvCode();
            validationError |= ValidateCheckBox();

            return validationError;
        }

        private bool ValidateCardNumber()
        {
            // A flag that differs from the current emptiness is stale, so it is updated and bound
            // views are notified.
            if(this.NumberIsError != string.IsNullOrWhiteSpace(Model.CardNumber))
            {
                this.NumberIsError = string.IsNullOrWhiteSpace(Model.CardNumber);
                OnPropertyChanged(nameof(NumberIsError));
            }
            return this.NumberIsError;
        }
        private bool ValidateFirstName()
        {
            if (this.FirstNameIsError != string.IsNullOrWhiteSpace(Model.FirstName))
            {
                this.FirstNameIsError = string.IsNullOrWhiteSpace(Model.FirstName);
                OnPropertyChanged(nameof(FirstNameIsError));
            }
            return this.FirstNameIsError;
        }
        private bool ValidateLastName()
        {
            if (this.LastNameIsError != string.IsNullOrWhiteSpace(Model.LastName))
            {
                this.LastNameIsError = string.IsNullOrWhiteSpace(Model.LastName);
                OnPropertyChanged(nameof(LastNameIsError));
            }
            return this.LastNameIsError;
        }

        private bool ValidateMonth()
        {
            // "00" trims to "" and fails to parse; "13" is out of range; "7" or "07" passes.
            bool isValid = !string.IsNullOrWhiteSpace(Model.CardValidToMonth)
                && int.TryParse(Model.CardValidToMonth.TrimStart('0'), out int month)
                && month > 0 && month < 13;
            // Here the flag is stale when it equals isValid, because the flag means "invalid".
            if(MonthIsError == isValid)
            {
                MonthIsError = !isValid;
               OnPropertyChanged(nameof(MonthIsError));
            }
            return this.MonthIsError;
        }
        private bool ValidateYear()
        {
            // Only two-digit years from 20 to 99 pass, so "2025" and "5" are both rejected.
            bool isValid = !string.IsNullOrWhiteSpace(Model.CardValidToYear)
                && int.TryParse(Model.CardValidToYear, out int year) 
                && year >= 20 && year <= 99;
            if (YearIsError == isValid)
            {
                YearIsError = !isValid;
                OnPropertyChanged(nameof(YearIsError));
            }
            return this.YearIsError;
        }
        private bool ValidateCvvCode()
        {
            // The text must parse as an integer and be exactly three characters: "123" passes,
            // "12" and "1234" fail.
            bool isValid = Int32.TryParse(Model.CvvCode, out int val) && Model.CvvCode.Length == 3;
            if (CvvCodeIsError == isValid)
            {
                CvvCodeIsError = !isValid;
                OnPropertyChanged(nameof(CvvCodeIsError));
            }
            return this.CvvCodeIsError;
        }
        private bool ValidateCheckBox()
        {
            // Missing consent is reported with a popup, not a bound flag, and counts as an error.
            if (!CheckBoxIsChecked)
                PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Aby dodać kartę musisz wyrazić zgodę na jej użycie", "")), true);
            return !this.CheckBoxIsChecked;
        }
    }
}
