/*
 * Backs the tab that edits an offer's basic data by exposing an OfferDataModel as string, bool,
 * date and picker properties for binding, and raising change notifications so floating labels and
 * preference colors refresh. Init loads the dresscode list and then the offer from the web client,
 * and pushes each value through the matching setter. NextCommand calls Save, which builds a
 * request from the current values and sends it, then asks the owning OfferEditViewModel to select
 * "Images". The view's pickers and radio buttons come in through the constructor, so commands can
 * open them and Init can fill or check them. Init must run before NextCommand, because it is the
 * only place that sets the owning view model.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Models.Tabs;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class OfferDataViewModel : BaseViewModel
    {
        #region fields

        /// <summary>
        /// Holds the edited values, and most properties below read and write straight through it.
        /// The constructor creates it with default dates, so the date and time getters find values
        /// before Init runs.
        /// </summary>
        OfferDataModel _model;
        /// <summary>
        /// Assigned in Init before the connectivity check, so NextCommand has a target even when
        /// loading stopped early.
        /// </summary>
        OfferEditViewModel _offerEditViewModel;
        /// <summary>
        /// Copied from the loaded offer in Init and sent as the request Id in Save. It stays 0 if
        /// the offer never loaded.
        /// </summary>
        long _offerId;
        /// <summary>
        /// The view's picker controls are kept so the Select commands can call Focus on them. The
        /// dresscode picker also gets its ItemsSource replaced in Init.
        /// </summary>
        DatePicker _startDatePicker;
        DatePicker _endDatePicker;
        TimePicker _startTimePicker;
        TimePicker _endTimePicker;
        Picker _dresscodePicker;

        /// <summary>
        /// Starts empty in the constructor so the Dresscode getter can search it before Init. Init
        /// swaps in a new collection built from the server response.
        /// </summary>
        public ObservableCollection<PickerItem> DresscodeList;

        /// <summary>
        /// Indexed by OfferTypeId in Init to check the button for the loaded type, so position in
        /// this list must match the type id.
        /// </summary>
        public List<RadioButton> _radioButtonsList;
        /// <summary>
        /// Backing flags for Preference1 to Preference9, which Save maps in order to OwnAlcohol,
        /// AutomaticApproval, Majority, Animals, Insurance, VerifiedAccount, Protection,
        /// VisibilityGuestListForOthers and AnonymousTicket.
        /// </summary>
        private bool _preference1 { get; set; }
        private bool _preference2 { get; set; }
        private bool _preference3 { get; set; }
        private bool _preference4 { get; set; }
        private bool _preference5 { get; set; }
        private bool _preference6 { get; set; }
        private bool _preference7 { get; set; }
        private bool _preference8 { get; set; }
        private bool _preference9 { get; set; }

        /// <summary>
        /// Writing a new value notifies only Preference1Color, so views react through the color. An
        /// equal value raises nothing. Preferences 2 to 9 follow the same pattern.
        /// </summary>
        public bool Preference1
        {
            get => _preference1; set
            {
                if (_preference1 != value)
                {
                    _preference1 = value;
                    OnPropertyChanged(nameof(Preference1Color));
                }
            }
        }

        /// <summary>
        /// Resolves the resource "BlackColor" while the preference is off and "PinkColor" while it
        /// is on, using the base class lookup.
        /// </summary>
        public Color Preference1Color
        {
            get
            {
                if (!Preference1)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        public bool Preference2
        {
            get => _preference2;
            set
            {
                if (_preference2 != value)
                {
                    _preference2 = value;
                    OnPropertyChanged(nameof(Preference2Color));
                }
            }
        }

        public Color Preference2Color
        {
            get
            {
                if (!Preference2)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        public bool Preference3
        {
            get => _preference3;
            set
            {
                if (_preference3 != value)
                {
                    _preference3 = value;
                    OnPropertyChanged(nameof(Preference3Color));
                }
            }
        }

        public Color Preference3Color
        {
            get
            {
                if (!Preference3)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        public bool Preference4
        {
            get => _preference4;
            set
            {
                if (_preference4 != value)
                {
                    _preference4 = value;
                    OnPropertyChanged(nameof(Preference4Color));
                }
            }
        }

        public Color Preference4Color
        {
            get
            {
                if (!Preference4)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        public bool Preference5
        {
            get => _preference5;
            set
            {
                if (_preference5 != value)
                {
                    _preference5 = value;
                    OnPropertyChanged(nameof(Preference5Color));
                }
            }
        }

        public Color Preference5Color
        {
            get
            {
                if (!Preference5)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        public bool Preference6
        {
            get => _preference6;
            set
            {
                if (_preference6 != value)
                {
                    _preference6 = value;
                    OnPropertyChanged(nameof(Preference6Color));
                }
            }
        }

        public Color Preference6Color
        {
            get
            {
                if (!Preference6)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        public bool Preference7
        {
            get => _preference7;
            set
            {
                if (_preference7 != value)
                {
                    _preference7 = value;
                    OnPropertyChanged(nameof(Preference7Color));
                }
            }
        }

        public Color Preference7Color
        {
            get
            {
                if (!Preference7)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        public bool Preference8
        {
            get => _preference8;
            set
            {
                if (_preference8 != value)
                {
                    _preference8 = value;
                    OnPropertyChanged(nameof(Preference8Color));
                }
            }
        }

        public Color Preference8Color
        {
            get
            {
                if (!Preference8)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        /// <summary>
        /// Last flag. Init loads it from AnonymousTicket and Save writes it back there.
        /// </summary>
        public bool Preference9
        {
            get => _preference9;
            set
            {
                if (_preference9 != value)
                {
                    _preference9 = value;
                    OnPropertyChanged(nameof(Preference9Color));
                }
            }
        }

        public Color Preference9Color
        {
            get
            {
                if (!Preference9)
                {
                    return GetColorFromResources("BlackColor");
                }
                else
                {
                    return GetColorFromResources("PinkColor");
                }
            }
        }

        /// <summary>
        /// Besides the value itself, NameIsShowLabel is notified, so the label appears as soon as
        /// the text stops being blank.
        /// </summary>
        public string Name
        {
            get => _model.Name;
            set
            {
                if (_model.Name != value)
                {
                    _model.Name = value;

                    OnPropertyChanged(nameof(Name));
                    OnPropertyChanged(nameof(NameIsShowLabel));
                }
            }
        }

        public string NamePlaceholder
        {
            get => "Nazwa oferty";
        }

        /// <summary>
        /// Plain auto-property. Setting it raises no change notification.
        /// </summary>
        public bool NameIsError { get; set; }

        public string NameErrorText
        {
            get => "Nazwa nie może być pusta";
        }

        /// <summary>
        /// True only when Name has at least one non-whitespace character. Null and "" both give
        /// false.
        /// </summary>
        public bool NameIsShowLabel
        {
            get => !string.IsNullOrWhiteSpace(Name);
        }

        /// <summary>
        /// The getter formats the nullable decimal, so a null price reads as "". The comparison is
        /// made on that string form, so writing back the same text changes nothing.
        /// </summary>
        public string Price
        {
            get => $"{_model.Price}";
            set
            {
                if ($"{_model.Price}" != value)
                {
                    // The parse result is discarded. On failure price stays 0, so non-blank text
                    // that does not parse, such as "abc", is stored as 0.
                    _ = decimal.TryParse(value, out decimal price);

                    // Blank input clears the price to null, while parsed or unparsable text stores
                    // a number. For example, "" gives null and "abc" gives 0.
                    _model.Price = !string.IsNullOrWhiteSpace(value) ? price : default(decimal?);

                    OnPropertyChanged(nameof(Price));
                    OnPropertyChanged(nameof(PriceIsShowLabel));
                }
            }
        }

        public string PricePlaceholder
        {
            get => "cena PLN";
        }

        public bool PriceIsError { get; set; }

        public string PriceErrortext
        {
            get => "Cena nie może być pusta";
        }

        /// <summary>
        /// False only when the model price is null, because any stored number, including 0, formats
        /// to non-blank text.
        /// </summary>
        public bool PriceIsShowLabel
        {
            get => !string.IsNullOrWhiteSpace(Price);
        }

        /// <summary>
        /// Tickets reads back as "" when the model holds null.
        /// </summary>
        public string Tickets
        {
            get => $"{_model.Tickets}";
            set
            {
                if ($"{_model.Tickets}" != value)
                {
                    _ = int.TryParse(value, out int tickets);

                    // Zero and unparsable input are both stored as null. For example, "0" becomes
                    // null and then reads back as "", which hides the label.
                    _model.Tickets = tickets != 0 ? tickets : default(int?);
                    OnPropertyChanged(nameof(Tickets));
                    OnPropertyChanged(nameof(TicketsIsShowLabel));
                }
            }
        }

        public string TicketsPlaceholder
        {
            get => "ilość osób";
        }

        public bool TicketsIsError { get; set; }

        public string TicketsErrortext
        {
            get => "Cena nie może być pusta";
        }

        /// <summary>
        /// Same rule as the price label: visible whenever the model holds a ticket count.
        /// </summary>
        public bool TicketsIsShowLabel
        {
            get => !string.IsNullOrWhiteSpace($"{Tickets}");
        }

        public string PreferencePlaceholder
        {
            get => "wybierz preferencje swojej oferty";
        }

        /// <summary>
        /// The stored date may carry a time of day. Save uses only its year, month and day.
        /// </summary>
        public DateTime? StartDate
        {
            get => _model.StartDate;
            set
            {
                if (_model.StartDate != value)
                {
                    _model.StartDate = value;
                    OnPropertyChanged(nameof(StartDate));
                }
            }
        }

        /// <summary>
        /// Reads .Value, so the model's StartTime must be non-null. The constructor sets it, and
        /// Init always assigns a fallback instead of null.
        /// </summary>
        public TimeSpan? StartTime
        {
            get => _model.StartTime.Value;
            set
            {
                if (_model.StartTime.Value != value)
                {
                    _model.StartTime = value;
                    OnPropertyChanged(nameof(StartTime));
                }
            }
        }

        public string StartDatePlaceholder
        {
            get => "początek";
        }

        /// <summary>
        /// As with StartDate, only the date part of this value reaches Save.
        /// </summary>
        public DateTime? EndDate
        {
            get => _model.EndDate;
            set
            {
                if (_model.EndDate != value)
                {
                    _model.EndDate = value;
                    OnPropertyChanged(nameof(EndDate));
                }
            }
        }

        /// <summary>
        /// Same rule as StartTime: the getter and the comparison both need a non-null model
        /// EndTime.
        /// </summary>
        public TimeSpan? EndTime
        {
            get => _model.EndTime.Value;
            set
            {
                if (_model.EndTime.Value != value)
                {
                    _model.EndTime = value;
                    OnPropertyChanged(nameof(EndTime));
                }
            }
        }

        public string EndDatePlaceholder
        {
            get => "koniec";
        }

        public string Description
        {
            get => _model.Description;
            set
            {
                if (_model.Description != value)
                {
                    _model.Description = value;

                    OnPropertyChanged(nameof(Description));
                    OnPropertyChanged(nameof(DescriptionIsShowLabel));
                }
            }
        }

        public string DescriptionPlaceholder
        {
            get => "Opis";
        }

        public bool DescriptionIsShowLabel
        {
            get => !string.IsNullOrWhiteSpace(Description);
        }

        public string Hashtags
        {
            get => _model.Hashtags;
            set
            {
                if (_model.Hashtags != value)
                {
                    _model.Hashtags = value;

                    OnPropertyChanged(nameof(Hashtags));
                    OnPropertyChanged(nameof(HashtagsIsShowLabel));
                }
            }
        }

        public string HashtagsPlaceholder
        {
            get => "Hashtagi";
        }

        public bool HashtagsIsShowLabel
        {
            get => !string.IsNullOrWhiteSpace(Hashtags);
        }

        /// <summary>
        /// Looks up the entry whose Id matches the stored id. SingleOrDefault returns null when
        /// nothing matches, for example before the list loads, and throws if two entries share the
        /// id. Setting null clears the stored id.
        /// </summary>
        public PickerItem Dresscode
        {
            get => DresscodeList.Where(d => d.Id == _model.DresscodeId).SingleOrDefault();
            set
            {
                if (_model.DresscodeId != value?.Id)
                {
                    _model.DresscodeId = value?.Id;
                    OnPropertyChanged(nameof(Dresscode));
                }
            }
        }

        /// <summary>
        /// Also notifies Dresscode, so a binding that depends on the switch re-reads the selected
        /// entry.
        /// </summary>
        public bool IsDresscode
        {
            get => _model.IsDresscode;
            set
            {
                if (_model.IsDresscode != value)
                {
                    _model.IsDresscode = value;

                    OnPropertyChanged(nameof(Dresscode));
                    OnPropertyChanged(nameof(IsDresscode));
                }
            }
        }

        public string DresscodePlaceholder
        {
            get => "dresscode";
        }

        /// <summary>
        /// Auto-property without notification, which is why Init raises the change event by hand
        /// after assigning it.
        /// </summary>
        public bool IsPublic { get; set; }

        public string NextButtonText
        {
            get => "ZAPISZ I PRZEJDŹ DALEJ";
        }

        #endregion

        #region command
        public ICommand SelectStartDateCommand { get; protected set; }

        public ICommand SelectStartTimeCommand { get; protected set; }

        public ICommand SelectEndDateCommand { get; protected set; }

        public ICommand SelectEndTimeCommand { get; protected set; }

        public ICommand NextCommand { get; protected set; }

        public ICommand TogglePreferenceCommand { get; protected set; }

        public ICommand SelectOfferTypeCommand { get; protected set; }

        #endregion

        #region ctor
        /// <summary>
        /// Takes the view's controls so the commands can open them, and seeds the model with
        /// default times. For example, at 14:30 the start becomes today at 15:00 and the end
        /// becomes tomorrow, with the end time 14:00. At 23:30, adding an hour crosses midnight, so
        /// the start becomes tomorrow at 00:00.
        /// </summary>
        public OfferDataViewModel(DatePicker startDatePicker, DatePicker endDatePicker, TimePicker startTimePicker, TimePicker endTimePicker, Picker dresscodePicker, List<RadioButton> radioButtonsList)
        {
            _model = new OfferDataModel()
            {
                StartDate = DateTime.Now.AddHours(1).Date,
                StartTime = new TimeSpan(DateTime.Now.AddHours(1).Hour, 0, 0),
                EndDate = DateTime.Now.AddDays(1),
                EndTime = new TimeSpan(DateTime.Now.Hour, 0, 0),
            };

            _startDatePicker = startDatePicker;
            _startTimePicker = startTimePicker;
            _endDatePicker = endDatePicker;
            _endTimePicker = endTimePicker;
            _dresscodePicker = dresscodePicker;
            _radioButtonsList = radioButtonsList;
            DresscodeList = new ObservableCollection<PickerItem>();

            // Focusing a date or time picker opens its selector, so the view can trigger it from
            // its own buttons.
            SelectStartDateCommand = new Command(() => _startDatePicker.Focus());
            SelectStartTimeCommand = new Command(() => _startTimePicker.Focus());
            SelectEndDateCommand = new Command(() => _endDatePicker.Focus());
            SelectEndTimeCommand = new Command(() => _endTimePicker.Focus());
            // The IsBusy check drops taps while a save is already running. Offline, it only shows
            // an alert and changes nothing.
            NextCommand = new Command(async () =>
            {
                if (IsBusy)
                {
                    return;
                }

                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                    return;
                }

                IsBusy = true;

                await Save();

                // Save returns normally when the service reports an error or the call throws, so
                // the switch to the "Images" tab happens after both outcomes.
                _offerEditViewModel.SelectCommand.Execute("Images");

                IsBusy = false;
            });

            // Expects the parameters "1" to "9" from the view. Any other string, including null,
            // falls to default and changes nothing.
            TogglePreferenceCommand = new Command<string>((id) =>
            {
                switch (id)
                {
                    case "1":
                        Preference1 = !Preference1;
                        break;
                    case "2":
                        Preference2 = !Preference2;
                        break;
                    case "3":
                        Preference3 = !Preference3;
                        break;
                    case "4":
                        Preference4 = !Preference4;
                        break;
                    case "5":
                        Preference5 = !Preference5;
                        break;
                    case "6":
                        Preference6 = !Preference6;
                        break;
                    case "7":
                        Preference7 = !Preference7;
                        break;
                    case "8":
                        Preference8 = !Preference8;
                        break;
                    case "9":
                        Preference9 = !Preference9;
                        break;
                    default: break;
                }
            });

            // int.Parse throws for a null or non-numeric parameter. The parsed number is the same
            // value Init uses as an index into the radio button list.
            SelectOfferTypeCommand = new Command<string>((id) => _model.OfferTypeId = int.Parse(id));
        }

        #endregion

        #region methods
        /// <summary>
        /// Declared async void, so callers cannot await it, and the view may show defaults until
        /// the responses arrive.
        /// </summary>
        public async void Init(long offerId, OfferEditViewModel offerEditViewModel)
        {
            _offerEditViewModel = offerEditViewModel;

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                return;
            }

            try
            {
                // GetDresscodes
                var responseDresscode = await App.MainRoot.HiClient.GetDresscodes(App.MainRoot.CurrentUser);
                // CheckResponse yields false for a response carrying an error. In that case the
                // dresscode list keeps its previous contents.
                var responseDresscodeCheck = await App.MainRoot.CheckResponse(responseDresscode.ErrorInfo);

                if (responseDresscodeCheck)
                {
                    // Replaces both the bound collection and the picker's source together, so
                    // lookups and the picker see the same items. d.Id.Value throws for an entry
                    // without an id, which the catch below reports.
                    _dresscodePicker.ItemsSource = DresscodeList = new ObservableCollection<PickerItem>(responseDresscode.Dresscodes.Select(d => { return new PickerItem() { Id = d.Id.Value, Name = d.Name }; }));
                }

                // GetMyOfferData
                var response = await App.MainRoot.HiClient.GetMyOfferData(App.MainRoot.CurrentUser, offerId);
                var responseCheck = await App.MainRoot.CheckResponse(response.ErrorInfo);

                // When the offer request fails, every field keeps the constructor defaults and the
                // offer id stays 0.
                if (!responseCheck)
                {
                    return;
                }

                // Dresscodes load before this point, so setting the dresscode id further down can
                // resolve to an entry in the list.
                _offerId = response.Offer.Id.Value;
                Name = response.Offer.Name;
                // A missing price becomes "0", which the Price setter stores as 0, so the label
                // shows. A missing count becomes "0", which the Tickets setter turns into null,
                // leaving the field empty.
                Price = $"{response.Offer.Price ?? 0.0}";
                Tickets = $"{response.Offer.Count ?? 0}";
                // An offer without a start gets the next full hour. The end
                // falls back to tomorrow at the current hour.
                StartDate = response.Offer.StampFrom ?? DateTime.Now.AddHours(1);
                // TimeOfDay keeps any seconds, but Save later builds the stamps with seconds set
                // to 0.
                StartTime = response.Offer.StampFrom?.TimeOfDay ?? new TimeSpan(DateTime.Now.AddHours(1).Hour, 0, 0);
                EndDate = response.Offer.StampTo ?? DateTime.Now.AddDays(1);
                EndTime = response.Offer.StampTo?.TimeOfDay ?? new TimeSpan(DateTime.Now.Hour, 0, 0);
                Description = response.Offer.Description;
                Hashtags = response.Offer.Hashtags;
                // Each server flag defaults to false when absent, and setting it also refreshes
                // that preference's color.
                Preference1 = response.Offer.OwnAlcohol ?? false;
                Preference2 = response.Offer.AutomaticApproval ?? false;
                Preference3 = response.Offer.Majority ?? false;
                Preference4 = response.Offer.Animals ?? false;
                Preference5 = response.Offer.Insurance ?? false;
                Preference6 = response.Offer.VerifiedAccount ?? false;
                Preference7 = response.Offer.Protection ?? false;
                Preference8 = response.Offer.VisibilityGuestListForOthers ?? false;
                Preference9 = response.Offer.AnonymousTicket ?? false;
                // IsPublic has no notifying setter, so the change is raised here.
                IsPublic = response.Offer.IsPublish ?? false;
                OnPropertyChanged(nameof(IsPublic));
                IsDresscode = response.Offer.IsDresscode ?? false;
                OnPropertyChanged(nameof(IsDresscode));
                // Assigns the model directly, bypassing the Dresscode setter, so the notification
                // is raised by hand.
                _model.DresscodeId = response.Offer.DresscodeId;
                OnPropertyChanged(nameof(Dresscode));
                _model.OfferTypeId = response.Offer.OfferTypeId ?? 0;
                // A missing type becomes 0 and checks the first button. A value outside the list's
                // range throws, and the catch turns that into an alert, with the earlier fields
                // already filled.
                _radioButtonsList[_model.OfferTypeId].IsChecked = true;
            }
            catch (Exception ex)
            {
                // Any failure, whether a network error or a bad index, is shown as a popup with
                // the exception message and is not rethrown.
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
            }
        }

        /// <summary>
        /// Builds the request from the current property values before the try, so parsing happens
        /// outside the error handling.
        /// </summary>
        public async Task Save()
        {
            // Price and Tickets are parsed back from their formatted text, and blank becomes null.
            // The count is parsed as a double and truncated to int. The stamps join the date part
            // with the hours and minutes of the time. For example, day D with 15:45:30 gives D at
            // 15:45:00.
            var request = new SaveMyOfferBasicRequestOffer()
            {
                Id = _offerId,
                Name = Name,
                Price = !string.IsNullOrWhiteSpace(Price) ? double.Parse(Price) : default(double?),
                Count = !string.IsNullOrWhiteSpace(Tickets) ? (int)double.Parse(Tickets) : default(int?),
                Description = Description,
                StampFrom = new DateTime(_model.StartDate.Value.Year, _model.StartDate.Value.Month, _model.StartDate.Value.Day, _model.StartTime.Value.Hours, _model.StartTime.Value.Minutes, 0),
                StampTo = new DateTime(_model.EndDate.Value.Year, _model.EndDate.Value.Month, _model.EndDate.Value.Day, _model.EndTime.Value.Hours, _model.EndTime.Value.Minutes, 0),
                IsPublish = IsPublic,
                DresscodeId = _model.DresscodeId,
                IsDresscode = IsDresscode,
                OfferTypeId = _model.OfferTypeId,
                Hashtags = Hashtags,
                OwnAlcohol = Preference1,
                AutomaticApproval = Preference2,
                Majority = Preference3,
                Animals = Preference4,
                Insurance = Preference5,
                VerifiedAccount = Preference6,
                Protection = Preference7,
                VisibilityGuestListForOthers = Preference8,
                AnonymousTicket = Preference9
            };

            // Only the service call and its check sit inside the try.
            try
            {
                var response = await App.MainRoot.HiClient.SaveMyOfferData(App.MainRoot.CurrentUser, request);
                var responseCheck = await App.MainRoot.CheckResponse(response.ErrorInfo);

                if (!responseCheck)
                {
                    // Clears the busy flag when the service reports an error. NextCommand clears
                    // it again after this returns.
                    IsBusy = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
            }
        }
        #endregion
    }
}
