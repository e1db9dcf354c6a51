/*
 * Backs the popup that creates a new offer. The constructor fills the given picker with five offer
 * types and builds AddCommand, which checks connectivity, validates the three fields, maps the
 * chosen type to a numeric id and sends the offer to the service. Name and Price are kept in a
 * private model, while OfferType lives only on the view model. On success it broadcasts
 * RefreshWIPOffer, closes the popup and opens the edit page for the new offer.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.Views.Pages;

namespace LorraLia.Hi.MobileApp.ViewModels.Popups
{
    public class AddOfferPopupViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds Name and Price; Price is nullable, so the Price getter returns an empty string
        /// when no valid number has been typed.
        /// </summary>
        private AddOfferPopupModel _model;
        private ObservableCollection<string> _offerTypeList = null;

        public string Name
        {
            get { return _model.Name; }
            set
            {
                if (_model.Name != value)
                {
                    _model.Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }
        public string NamePlaceholder { get; } = "Nazwa oferty";
        public bool NameIsError { get; set; }
        public string NameErrortext { get; } = "Nazwa nie może być pusta";
        public string Price
        {
            get { return _model.Price.ToString(); }
            set
            {
                if (_model.Price.ToString() != value)
                {
                    // Text that is not a number (or is empty) clears the price to null, so the
                    // required-price message shows on submit.
                    _model.Price = decimal.TryParse(value, out var price) ? price : new Nullable<decimal>();
                    OnPropertyChanged(nameof(Price));
                }
            }
        }
        public string PricePlaceholder { get; } = "Cena oferty";
        public bool PriceIsError { get; set; }
        public string PriceErrortext { get; } = "Cena nie może być pusta";
        public string OfferType { get; set; }
        public string OfferTypePlaceholder { get; } = "Typ oferty";
        public bool OfferTypeIsError { get; set; }
        public string OfferTypeErrortext { get; } = "Musisz wybrać typ oferty";
        public string AddButtonText { get; } = "DODAJ";
        public ICommand AddCommand { get; protected set; }

        public AddOfferPopupViewModel(Picker offerTypePicker, INavigation navigation)
        {
            _model = new Models.Popups.AddOfferPopupModel();
            Navigation = navigation;
            Title = "NOWA OFERTA";
            _offerTypeList = new ObservableCollection<string>() { "Inne", "Impreza", "Jedzenie", "Sportowe", "Rock & Roll" };
            // The picker shows these exact strings, and the switch in AddCommand must spell them
            // identically to map a choice to its id.
            offerTypePicker.ItemsSource = _offerTypeList;

            AddCommand = new Command(async () =>
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    // When offline, an alert is pushed on top of this popup and nothing is sent;
                    // the popup itself stays open.
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                    return;
                }

                // All three flags are set before any early return, so every invalid field shows
                // its error at once. The explicit PropertyChanged calls are needed because these
                // auto-properties raise nothing themselves.
                NameIsError = string.IsNullOrWhiteSpace(Name);
                PriceIsError = string.IsNullOrWhiteSpace(Price);
                OfferTypeIsError = string.IsNullOrWhiteSpace(OfferType);
                OnPropertyChanged(nameof(NameIsError));
                OnPropertyChanged(nameof(PriceIsError));
                OnPropertyChanged(nameof(OfferTypeIsError));

                if (NameIsError || PriceIsError || OfferTypeIsError)
                    return;

                // Ids follow the picker order, so "Inne" becomes 0 and "Rock & Roll" becomes 4;
                // text not in the list leaves -1.
                int offerTypeId = -1;
                switch (OfferType)
                {
                    case "Inne": offerTypeId = 0; break;
                    case "Impreza": offerTypeId = 1; break;
                    case "Jedzenie": offerTypeId = 2; break;
                    case "Sportowe": offerTypeId = 3; break;
                    case "Rock & Roll": offerTypeId = 4; break;
                }
                // Price has passed the empty check, so _model.Price has a value here; it is turned
                // into text and parsed back as a double for the request.
                var newOfferStruct = new AddOfferRequestNewOffer()
                {
                    Name = this.Name,
                    Price = double.Parse(_model.Price.ToString()),
                    OfferTypeId = offerTypeId
                };

                try
                {
                    var response = await App.MainRoot.HiClient.AddMyOffer(App.MainRoot.CurrentUser, newOfferStruct);
                    // A null response or a failed check leaves the popup open and does nothing
                    // further.
                    if (response != null && await App.MainRoot.CheckResponse(response.ErrorInfo, null))
                    {
                        MessagingCenter.Send(this, "RefreshWIPOffer");
                        await PopupNavigation.Instance.PopAsync();
                        // The push is not awaited. The offer id from the response is cast to long,
                        // and Name is still the text the user entered.
                        _ = Navigation.PushAsync(new OfferEditPage((long)response.OfferId, Name));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the service call or the navigation is shown as an alert
                    // with its message.
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
                }
            });

        }
    }
}
