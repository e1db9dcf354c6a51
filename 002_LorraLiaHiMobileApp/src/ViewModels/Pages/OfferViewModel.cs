/*
 * Shows a single offer, identified by the offer and user ids passed to the constructor, and lets
 * the user buy tickets, open the location in a maps app, share the offer or start a chat with its
 * owner. Nothing loads until InitMap runs: it fires the offer-text request, the owner icon request
 * and ten image requests without awaiting them, and each one writes into the shared OfferModel and
 * raises change notifications for the properties that read it. Most bound properties are read-only
 * views over that model, computed on every read. The ticket count is the one editable value, and
 * every change to it passes through the TicketsToBuy setter, which keeps it in range. Buying is a
 * two-step exchange: the command shows a confirmation popup and then waits for one "PopupResponse"
 * message before calling the server.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using LorraLia.Hi.MobileApp.Models.Pages;
using LorraLia.Hi.MobileApp.Models.Popups;
using static LorraLia.Hi.MobileApp.Utils.Enums;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    /// <summary>
    /// Also implements IChatReviver, so it can be handed chat notifications, although both of its
    /// handlers do nothing.
    /// </summary>
    public class OfferViewModel : BaseViewModel, LorraLia.Hi.MobileApp.Interfaces.IChatReviver
    {
        #region Fields
        /// <summary>
        /// Single store for everything the page displays; every getter below reads it, and the
        /// loaders overwrite it in place.
        /// </summary>
        private OfferModel _model;
        private CarouselView _userCarousel;
        private CarouselView _imagesCarousel;
        private Xamarin.Forms.GoogleMaps.Map _mapView;
        /// <summary>
        /// Identifies the offer in the GetOffer, BuyTicket and image requests and in the shared
        /// link.
        /// </summary>
        private long _offerId;
        /// <summary>
        /// Owner id; when null, the owner icon is not fetched and AskForOfferCommand does nothing.
        /// </summary>
        private long? _userId;
        /// <summary>
        /// Filled from the offer response; it only picks the fallback logo when the offer has no
        /// main image.
        /// </summary>
        private int _offerTypeId;
        /// <summary>
        /// Backing value for TicketsToBuy; it starts at 1 and is read directly by TicketPrice and
        /// BuyCommand.
        /// </summary>
        private int _ticketsToBuy;
        /// <summary>
        /// Guest currently centred in the user carousel; the Guest* properties read it.
        /// </summary>
        private UserBasicViewModel _currentGuest;
        /// <summary>
        /// Gallery item currently highlighted with zero padding, so the previous one can be given
        /// its padding back.
        /// </summary>
        private CarouselImageViewModel _currentGalleryImage;
        #endregion

        #region Properties
        #region ContactProperties
        public ImageSource MainImage => _model.MainImage;
        /// <summary>
        /// MainImageIsVisible and MainImageIsNotVisible are complementary, so the view can swap
        /// between the image and a placeholder.
        /// </summary>
        public bool MainImageIsVisible => _model.MainImage != null;
        public bool MainImageIsNotVisible => _model.MainImage == null;
        public ImageSource UserImage => _model.User?.UserImage;
        public bool PlaceholderForMainImage => MainImage == null;
        public string UserName => _model.User?.Name;
        public int PositiveRates => _model.User?.PositiveRate ?? 0;
        public int NegativeRates => _model.User?.NegativeRate ?? 0;
        public string OfferTitle => _model?.OfferTitle;
        public string OfferDescription => _model?.Description;
        /// <summary>
        /// Whitespace-only dresscode counts as none, so the dresscode section stays hidden.
        /// </summary>
        public bool IsDresscode => !string.IsNullOrWhiteSpace(_model.Dresscode);
        public string Dresscode => _model.Dresscode;
        /// <summary>
        /// Bound as text, so typed input and the +/- commands both arrive here as strings and get
        /// clamped.
        /// </summary>
        public string TicketsToBuy
        {
            get => _ticketsToBuy.ToString();
            set
            {
                int num;
                // A failed parse leaves num at 0, so text such as "abc" falls into the num <= 0
                // branch and becomes 1.
                int.TryParse(value, out num);
                // Same-text assignments are ignored, which stops the PropertyChanged raised below
                // from re-entering the setter through the binding.
                if (_ticketsToBuy.ToString() != value)
                {
                    // Accepted only if it is between 1 and 99 and no more than the tickets still
                    // free; with 40 seats of 50 taken, "5" is stored as 5.
                    if (num > 0 && num < 100 && num <= AllTickets - SoldTickets)
                    {
                        _ticketsToBuy = num;
                    }
                    else
                    {
                        if (num <= 0)
                            _ticketsToBuy = 1;
                        // With 10 tickets free, "25" becomes 10, and "150" takes the num >= 100
                        // branch and becomes 99. When no tickets are free, "1" becomes 0.
                        if (num >= 100 || num > AllTickets - SoldTickets)
                        {
                            if (num >= 100)
                                _ticketsToBuy = 99;
                            else
                                _ticketsToBuy = AllTickets - SoldTickets;
                        }
                    }
                    // Raised even when the value was clamped, so the entry shows the corrected
                    // number and the price follows.
                    OnPropertyChanged(nameof(TicketsToBuy));
                    OnPropertyChanged(nameof(TicketPrice));
                }
            }
        }
        /// <summary>
        /// Unit price times the count, formatted with no decimals in the current culture; a price
        /// of 25 and 3 tickets gives "75 PLN".
        /// </summary>
        public string TicketPrice => (_model.Price * _ticketsToBuy).ToString("N0") + " PLN";
        public string BeginTimeLabelText => _model.Start?.ToString("HH:mm");
        public string BeginDateLabelText => _model.Start?.ToString("d MMMM yyyy");
        public string City => _model.City;
        public string Street => _model.Street;
        public string EndTimeLabelText => _model.End?.ToString("HH:mm");
        public string EndDateLabelText => _model.End?.ToString("d MMMM yyyy");
        public int SoldTickets => _model.SoldTickets;
        public int AllTickets => _model.AllTickets;
        /// <summary>
        /// Fraction of tickets sold, capped at 1: 30 of 40 gives 0.75 and 45 of 40 gives 1. With
        /// AllTickets 0, double division gives NaN for 0 sold, which the cap leaves as is, or
        /// infinity for any sold, which the cap turns into 1.
        /// </summary>
        public double ProgressTickets => ((double)_model.SoldTickets / (double)_model.AllTickets) > 1 ? 1 : ((double)_model.SoldTickets / (double)_model.AllTickets);
        public ObservableCollection<UserBasicViewModel> UsersList => _model.UsersList;
        public bool GuestsIsVisible => UsersList.Count > 0;
        /// <summary>
        /// The setter raises change events for the four Guest* properties that derive from the
        /// selection, but not for CurrentGuest itself.
        /// </summary>
        public UserBasicViewModel CurrentGuest
        {
            get => _currentGuest;
            set
            {
                if (_currentGuest != value)
                {
                    _currentGuest = value;
                    OnPropertyChanged(nameof(GuestName));
                    OnPropertyChanged(nameof(GuestPositiveRates));
                    OnPropertyChanged(nameof(GuestNegativeRates));
                    OnPropertyChanged(nameof(CurrentGuestImage));
                }
            }
        }
        public ImageSource CurrentGuestImage => _currentGuest?.UserImage;
        public string GuestName => _currentGuest?.Name;
        public int GuestPositiveRates => CurrentGuest?.PositiveRate ?? 0;
        public int GuestNegativeRates => CurrentGuest?.NegativeRate ?? 0;
        public ObservableCollection<CarouselImageViewModel> OfferImages => _model.OfferImages;
        public bool GalleryIsVisible => OfferImages.Count > 0;
        /// <summary>
        /// Coordinates of (0, 0) mean no location, so the map and the navigate button stay hidden.
        /// </summary>
        public bool MapIsVisible => _model.Lat != 0 || _model.Lon != 0;
        #endregion

        #region PreferencesProperties

        public bool OwnAlcohol => _model.OwnAlcohol;

        /// <summary>
        /// Each preference colour switches between the PinkColor and GrayColor resource keys on its
        /// flag. The loader raises only the colour properties, not the bool ones.
        /// </summary>
        public Color OwnAlcoholColor => OwnAlcohol ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");

        public bool AutomaticApproval => _model.AutomaticApproval;
        public Color AutomaticApprovalColor =>
           AutomaticApproval ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");
        public bool Majority => _model.Majority;
        public Color MajorityColor =>
           Majority ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");
        public bool Animals => _model.Animals;
        public Color AnimalsColor =>
           Animals ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");
        public bool Insurance => _model.Insurance;
        public Color InsuranceColor =>
           Insurance ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");
        public bool VerifiedAccount => _model.VerifiedAccount;
        public Color VerifiedAccountColor =>
           VerifiedAccount ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");
        public bool Protection => _model.Protection;
        public Color ProtectionColor =>
           Protection ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");
        public bool AnonymousTicket => _model.AnonymousTicket;
        public Color AnonymousTicketColor =>
           AnonymousTicket ? GetColorFromResources("PinkColor") : GetColorFromResources("GrayColor");

        #endregion
        public string PlaceInformation => _model.PlaceInformation;
        public string Hashtags => _model.Hashtags;
        public bool HashTagsAreVisible => !string.IsNullOrEmpty(_model.Hashtags);
        /// <summary>
        /// Hides buying once every ticket is sold, so the setter's zero-remaining case is not
        /// reached through the button.
        /// </summary>
        public bool BuyIsVisible => AllTickets > SoldTickets;
        public string BuyButtonText => "KUP";
        public string MoreLabelText => "więcej";
        public string BeginLabelText => "POCZĄTEK";
        public string LocationLabelText => "MIEJSCE";
        public string EndLabelText => "KONIEC";
        public string GuestsLabelText => "goście";
        public string SoldTicketsLabelText => "zajętych";
        public string AllTicketsLabelText => "wszystkich";
        public string GaleryLabelText => "galeria";
        public string PreferenceLabelText => "preferencje";
        public string PreferenceDescriptionLabelText => "Preferencje oferty";
        public string NavigateLabelText => "lokalizacja";
        public string DresscodeLabelText => "dresscode";
        public string HashtagsLabelText => "hashtagi";
        public string PriceLabelText => "cena";
        public string NavigateButtonText => "NAWIGUJ";
        public string ShareButtonText => "udostępnij ofertę";
        public string AskButtonText => "zapytaj o ofertę";

        #endregion

        #region Commands
        public ICommand ShowUserProfileCommand { get; protected set; }
        public ICommand DecreaseTicketsCommand { get; protected set; }
        public ICommand IncreaseTicketsCommand { get; protected set; }
        public ICommand CarouselUsersCurrentItemChangedCommand { get; protected set; }
        public ICommand CarouselImagesCurrentItemChangedCommand { get; protected set; }
        public ICommand BuyCommand { get; protected set; }
        public ICommand NavigateCommand { get; protected set; }
        public ICommand ShareCommand { get; protected set; }
        public ICommand AskForOfferCommand { get; protected set; }
        #endregion

        #region Construction
        /// <summary>
        /// The view passes in its carousels and map because the commands read CurrentItem from them
        /// directly and SetPin draws on the map.
        /// </summary>
        public OfferViewModel(long offerId, long? userId, CarouselView userCarousel, CarouselView imagesCarousel, Xamarin.Forms.GoogleMaps.Map mapView, INavigation navigation)
        {
            _offerId = offerId;
            _userId = userId;
            _ticketsToBuy = 1;
            _userCarousel = userCarousel;
            _imagesCarousel = imagesCarousel;
            _mapView = mapView;

            Navigation = navigation;
            // Starts empty; InitMap fills it.
            _model = new OfferModel();

            // Currently does nothing when invoked.
            ShowUserProfileCommand = new Command(() =>
            {
            });

            // Both step commands go through the TicketsToBuy setter, so limits still apply;
            // decreasing from 1 sends "0", which is reset to 1.
            DecreaseTicketsCommand = new Command(() =>
            {
                TicketsToBuy = (_ticketsToBuy - 1).ToString();
            });
            IncreaseTicketsCommand = new Command(() =>
            {
                TicketsToBuy = (_ticketsToBuy + 1).ToString();
            });

            // The previous guest gets its padding of 20 back and the new centred guest gets 0, so
            // only the current item is drawn larger.
            CarouselUsersCurrentItemChangedCommand = new Command(() =>
            {
                if (CurrentGuest != null)
                    CurrentGuest.Padding = 20;
                CurrentGuest = _userCarousel.CurrentItem as UserBasicViewModel;
                if (CurrentGuest != null)
                    CurrentGuest.Padding = 0;
            });
            // Same highlight swap for the gallery, using 15 as the resting padding.
            CarouselImagesCurrentItemChangedCommand = new Command(() =>
            {
                if (_currentGalleryImage != null)
                    _currentGalleryImage.Padding = 15;
                _currentGalleryImage = _imagesCarousel.CurrentItem as CarouselImageViewModel;
                if (_currentGalleryImage != null)
                    _currentGalleryImage.Padding = 0;
            });
            
            NavigateCommand = new Command(() =>
            {
                if (MapIsVisible)
                {
                    var latLng = "";
                    var url = "";
                    // ToString uses the current culture, which may write a comma as the decimal
                    // separator; replacing it gives URL-ready text such as "52.23,21.01".
                    latLng = _model.Lat.ToString().Replace(",", ".") + "," +
                             _model.Lon.ToString().Replace(",", ".");
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            url = "http://maps.apple.com/?q=" + latLng;
                            break;
                        case Device.Android:
                            url = "geo:" + latLng + "?q=" + latLng;
                            break;
                        default:
                            url = string.Empty;
                            break;
                    }

                    if (!string.IsNullOrEmpty(url))
                    {
                        // Not awaited, so the command returns before the maps app opens.
                        Launcher.OpenAsync(new Uri(url));
                    }
                }
            });
            BuyCommand = new Command(async () =>
            {
                // IsBusy is cleared only in the response handler's finally block, so further taps
                // are ignored until the confirmation popup is answered.
                if (IsBusy)
                    return;
                IsBusy = true;
                try
                {
                    // The popup's answer does not come back through this await; it arrives later
                    // as a "PopupResponse" message handled by the subscription below.
                    await PopupNavigation.Instance.PushAsync(
                        new AlertPopupPage(new PopupModel(
                            $"Za chwilę dokonasz zakupu biletu w ilości: {TicketsToBuy}. W cenie: {TicketPrice}. Czy chcesz dokonać tego zakupu?",
                            "Kup bilet", "Tak", "Nie")));

                    MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse",
                    async (sender, popupResponse) =>
                    {
                        // One answer only: the success popup's OK below must not buy again.
                        MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                        try
                        {
                            if (popupResponse)
                            {
                                // Buys _ticketsToBuy at the time of the answer, which is the count
                                // shown in the confirmation text unless it changed in between.
                                var response = await App.MainRoot.HiClient.BuyTicket(
                                    App.MainRoot.CurrentUser,
                                    _offerId,
                                    _ticketsToBuy,
                                    App.MainRoot.DeviceStruct);
                                // CheckResponse decides whether the request went through; when it
                                // returns false the page stays and nothing is refreshed.
                                if (await App.MainRoot.CheckResponse(response.ErrorInfo, response.Description))
                                {
                                    // A response marked not correct but carrying a link opens that
                                    // link externally before the user is taken to their tickets.
                                    if (!response.IsCorrect.Value && !string.IsNullOrEmpty(response.Link))
                                    {
                                        await Launcher.OpenAsync(new Uri(response.Link));
                                    }
                                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.MyTickets);
                                    // Sent after the menu switch so the tickets list reloads with
                                    // the new purchase.
                                    MessagingCenter.Send<OfferViewModel>(this,"RefreshMyTicketList");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures in the purchase, such as a server or network error, are
                            // shown as an alert instead of crashing the handler.
                            await PopupNavigation.Instance.PushAsync(
                                new AlertPopupPage(new PopupModel(ex.Message)));
                        }
                        finally
                        {
                            // Repeats the first unsubscribe so the subscription is gone on every
                            // path through the handler.
                            MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                            IsBusy = false;
                        }
                    });
                }
                catch (Exception)
                {
                }
            });


            ShareCommand = new Command(() =>
            {
                // Not awaited; PublishOffer shows its own errors. The link is built from _offerId.
                PublishOffer($"Hej, zobacz tę ofertę {OfferTitle} https://offers.example/offer/{_offerId}. Myślę, że powinniśmy skorzystać. ");
            });

            AskForOfferCommand = new Command(() =>
            {
                // Without an owner id there is no one to open a chat with, so the command does
                // nothing.
                if (_userId.HasValue)
                {
                    WriteMessage("Hej, jestem zainteresowany Twoją ofertą: " + OfferTitle + ". Mam pytanie odnośnie ... ", _userId.Value);
                }
            });
        }
        #endregion

        #region Methods

        /// <summary>
        /// Opens the system share sheet with the given text; if sharing throws, the message is
        /// shown as an alert.
        /// </summary>
        public async Task PublishOffer(string messageText)
        {
            try
            {
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = messageText, Title = $"Hi udostępnij ofertę"
                });
            }
            catch (Exception ex)
            {
                await PopupNavigation.Instance.PushAsync(
                    new AlertPopupPage(new PopupModel(ex.Message)));
            }
        }

        /// <summary>
        /// Opens or creates a chat with the given user on the server, then opens the conversation
        /// with messageText pre-filled for the user to edit and send.
        /// </summary>
        public async Task WriteMessage(string messageText, long userId)
        {
            try
            {
                var response = await App.MainRoot.HiClient.AddChatByUserId(App.MainRoot.CurrentUser, userId);
                // A null ErrorInfo is the only success test here; otherwise the server's error
                // message is shown and no page opens.
                if (response.ErrorInfo == null)
                {
                    // The local chat row comes first: the conversation stores its messages under it.
                    new HiDataBase.Repositories.ChatRepository(App.MainRoot.HiDatabaseContext).UpdateChat(response.Chat);
                    // Only the user id, name and chat id are copied; that is what
                    // ChatMessagesViewModel receives to identify the conversation.
                    ChatListElement chatListItem = new ChatListElement();
                    chatListItem.UserId = response.Chat.UserId;
                    chatListItem.UserName = response.Chat.UserName;
                    chatListItem.ChatId = response.Chat.ChatId.Value;

                    await Navigation.PushAsync(
                        new ChatMessagesPage(new ChatMessagesViewModel(
                            chatListItem, 
                            Navigation, 
                            messageText)));
                }
                else
                {
                    await PopupNavigation.Instance.PushAsync(
                        new AlertPopupPage(new PopupModel(response.ErrorInfo.ErrorMessage)));
                }
            }
            catch (Exception ex)
            {
                await PopupNavigation.Instance.PushAsync(
                    new AlertPopupPage(new PopupModel(ex.Message)));
            }
        }

        /// <summary>
        /// The constructor loads nothing; the offer text, owner icon, images and map pin are
        /// fetched only when this runs.
        /// </summary>
        public void InitMap()
        {
            InitOffer();
        }

        /// <summary>
        /// Places the offer's coordinates on the map as the only pin and centres the view on it
        /// within a 10-mile radius.
        /// </summary>
        private void SetPin()
        {
            try
            {
                var offerLat = _model.Lat;
                var offerLon = _model.Lon;

                var position = new Xamarin.Forms.GoogleMaps.Position(offerLat, offerLon);

                var pin = new Pin
                {
                    IsVisible = true,
                    Position = position,
                    Label = "",
                    Type = PinType.Place,
                    Icon = BitmapDescriptorFactory.FromBundle("map_pin"),
                    Anchor = new Point(1, 1)
                };

                pin.Flat = true;
                // Clearing first keeps exactly one pin when the offer is loaded again.
                _mapView.Pins.Clear();
                _mapView.Pins.Add(pin);
                // Any exception from building or placing the pin is swallowed, leaving the map as
                // it was.
                _mapView.MoveToRegion(MapSpan.FromCenterAndRadius(position, Distance.FromMiles(10.0)));
            }
            catch (Exception)
            {
            }
        }

        private void InitOffer()
        {
            // Runs first because it assigns a placeholder _model.User before its first await, and
            // GetUserImage writes to _model.User.UserImage without a null check.
            GetTextOfferData();
            GetUserImage();
            // Index 0 is the main image and 1..9 are gallery candidates. Indexes the server
            // returns nothing for are skipped.
            // Clearing first keeps each image once if this runs again.
            _model.OfferImages.Clear();
            _currentGalleryImage = null;
            for (int i = 0; i < 10; i++)
            {
                // GetOfferImages is async void and not awaited, so all ten requests run at once
                // and gallery items are added in the order their responses finish, not by index.
                GetOfferImages(i);
            }
        }

        /// <summary>
        /// Index 0 fills the main image; any other index adds one gallery item if the server has an
        /// image for it.
        /// </summary>
        private async void GetOfferImages(int id)
        {
            if (id == 0)
            {
                _model.MainImage = await App.MainRoot.GetOfferImage(_offerId, 0);

                if (_model.MainImage == null)
                {
                    // With no main image, a bundled logo is chosen by offer type, and unknown
                    // types get the generic logo; the string is turned into an ImageSource by its
                    // implicit conversion.
                    switch ((OfferTypes)_offerTypeId)
                    {
                        case OfferTypes.Other:
                            _model.MainImage = "bigHi_logo.png";
                            break;
                        case OfferTypes.Party:
                            _model.MainImage = "bigHiParty_logo.png";
                            break;
                        case OfferTypes.Food:
                            _model.MainImage = "bigHiFood_logo.png";
                            break;
                        default:
                            _model.MainImage = "bigHi_logo.png";
                            break;
                    }
                }

                if (_model.MainImage != null)
                {
                    OnPropertyChanged(nameof(MainImage));
                    OnPropertyChanged(nameof(MainImageIsVisible));
                    OnPropertyChanged(nameof(MainImageIsNotVisible));
                }
            }
            else
            {
                CarouselImageViewModel toAdd = new CarouselImageViewModel()
                {
                    ImageSource = await App.MainRoot.GetOfferImage(_offerId, id)
                };
                // Missing images are skipped so the gallery holds only real pictures.
                if(toAdd.ImageSource != null)
                {
                    _model.OfferImages.Add(toAdd);
                    // The first image to arrive becomes the highlighted gallery item, and only
                    // then does the gallery become visible.
                    if (_currentGalleryImage == null)
                    {
                        _currentGalleryImage = toAdd;
                        OnPropertyChanged(nameof(GalleryIsVisible));
                    }
                }

                // Raised for every index, including ones that added nothing.
                OnPropertyChanged(nameof(OfferImages));
            }
        }
        /// <summary>
        /// Fetches the owner's icon when an owner id is known and stores it on _model.User.
        /// </summary>
        private async void GetUserImage()
        {
            if (_userId.HasValue)
            {
                _model.User.UserImage = await App.MainRoot.GetUserIcon(_userId.Value);
                OnPropertyChanged(nameof(UserImage));
            }
        }
        /// <summary>
        /// Fills the model from the GetOffer response and raises each dependent property after
        /// setting its source field.
        /// </summary>
        private async void GetTextOfferData()
        {
            try
            {
                // Defaults are set before the request so that getters reading _model.User, Start,
                // End or the ticket counts have values while the request is pending. No change
                // events are raised for them.
                _model.User = new UserBasicModel()
                {
                    Id = 0,
                    FirstName = string.Empty,
                    BirthDate = DateTime.Now,
                    PositiveRate = 0,
                    NegativeRate = 0
                };
                _model.OfferTitle = string.Empty;
                _model.Description = string.Empty;
                _model.Price = 0;
                _model.Start = DateTime.Now;
                _model.End = DateTime.Now;
                _model.City = string.Empty;
                _model.Street = string.Empty;
                _model.PlaceInformation = string.Empty;
                _model.AllTickets = 0;
                _model.SoldTickets = 0;
                _model.OwnAlcohol = false;
                _model.AutomaticApproval = false;
                _model.Majority = false;
                _model.Animals = false;
                _model.Insurance = false;
                _model.VerifiedAccount = false;
                _model.Protection = false;
                _model.AnonymousTicket = false;

                var response = await App.MainRoot.HiClient.GetOffer(App.MainRoot.CurrentUser, _offerId, App.MainRoot.DeviceStruct);
                // When CheckResponse rejects the response, the page is popped and none of the
                // offer fields are filled.
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo))
                {
                    await Navigation.PopAsync();
                    return;
                }


                // Replaces the placeholder user, so UserName and the rating properties are raised
                // again right after.
                _model.User = new UserBasicModel()
                {
                    Id = response.Offer.User.Id.GetValueOrDefault(),
                    FirstName = response.Offer.User.FirstName,
                    LastName = response.Offer.User.LastName,
                    BirthDate = response.Offer.User.BirthDate,
                    PositiveRate = response.Offer.User.PositiveRate.GetValueOrDefault(),
                    NegativeRate = response.Offer.User.NegativeRate.GetValueOrDefault()
                };

                OnPropertyChanged(nameof(UserName));
                OnPropertyChanged(nameof(PositiveRates));
                OnPropertyChanged(nameof(NegativeRates));
                                
                _model.OfferTitle = response.Offer.Name;
                OnPropertyChanged(nameof(OfferTitle));

                _model.Description = response.Offer.Description;
                OnPropertyChanged(nameof(OfferDescription));

                // The server price is converted to decimal, and a missing price becomes 0.
                _model.Price = (decimal)response.Offer.Price.GetValueOrDefault();
                OnPropertyChanged(nameof(TicketPrice));

                _model.Start = response.Offer.StampFrom;
                OnPropertyChanged(nameof(BeginTimeLabelText));
                OnPropertyChanged(nameof(BeginDateLabelText));

                _model.End = response.Offer.StampTo;
                OnPropertyChanged(nameof(EndTimeLabelText));
                OnPropertyChanged(nameof(EndDateLabelText));

                _model.City = response.Offer.City;
                OnPropertyChanged(nameof(City));

                _model.Street = response.Offer.Street;
                OnPropertyChanged(nameof(Street));

                _model.PlaceInformation = response.Offer.PlaceInformation;
                OnPropertyChanged(nameof(PlaceInformation));

                _model.Hashtags = response.Offer.Hashtags;
                OnPropertyChanged(nameof(Hashtags));
                OnPropertyChanged(nameof(HashTagsAreVisible));

                _model.Dresscode = response.Offer.Dresscode;
                OnPropertyChanged(nameof(Dresscode));
                OnPropertyChanged(nameof(IsDresscode));

                _model.AllTickets = response.Offer.AllTickets.GetValueOrDefault();
                OnPropertyChanged(nameof(AllTickets));

                _model.SoldTickets = response.Offer.SoldTickets.GetValueOrDefault();
                OnPropertyChanged(nameof(SoldTickets));
                OnPropertyChanged(nameof(ProgressTickets));
                OnPropertyChanged(nameof(BuyIsVisible));

                // Cleared before refilling, so loading again does not duplicate guests.
                _model.UsersList.Clear();
                foreach (var user in response.Offer.UsersList.Select(o => new UserBasicViewModel()
                {
                    Id = o.Id.GetValueOrDefault(),
                    FirstName = o.FirstName,
                    LastName = o.LastName,
                    BirthDate = o.BirthDate,
                    PositiveRate = o.PositiveRate.GetValueOrDefault(),
                    NegativeRate = o.NegativeRate.GetValueOrDefault()
                }))
                {
                    _model.UsersList.Add(user);
                }

                if (_model.UsersList.Count > 0)
                {
                    // Preselects the first guest so the guest details show before the carousel
                    // reports a current item.
                    CurrentGuest = _model.UsersList[0];
                }

                OnPropertyChanged(nameof(UsersList));
                OnPropertyChanged(nameof(GuestsIsVisible));

                _model.OwnAlcohol = response.Offer.OwnAlcohol.GetValueOrDefault();
                OnPropertyChanged(nameof(OwnAlcoholColor));

                _model.AutomaticApproval = response.Offer.AutomaticApproval.GetValueOrDefault();
                OnPropertyChanged(nameof(AutomaticApprovalColor));

                _model.Majority = response.Offer.Majority.GetValueOrDefault();
                OnPropertyChanged(nameof(MajorityColor));

                _model.Animals = response.Offer.Animals.GetValueOrDefault();
                OnPropertyChanged(nameof(AnimalsColor));

                _model.Insurance = response.Offer.Insurance.GetValueOrDefault();
                OnPropertyChanged(nameof(InsuranceColor));

                _model.VerifiedAccount = response.Offer.VerifiedAccount.GetValueOrDefault();
                OnPropertyChanged(nameof(VerifiedAccountColor));

                _model.Protection = response.Offer.Protection.GetValueOrDefault();
                OnPropertyChanged(nameof(ProtectionColor));

                _model.AnonymousTicket = response.Offer.AnonymousTicket.GetValueOrDefault();
                OnPropertyChanged(nameof(AnonymousTicketColor));

                // Missing coordinates become 0, which MapIsVisible treats as no location.
                _model.Lat = response.Offer.Lat.GetValueOrDefault();
                _model.Lon = response.Offer.Lon.GetValueOrDefault();

                // Used only when GetOfferImages falls back to a logo for a missing main image.
                _offerTypeId = response.Offer.OfferTypeId.GetValueOrDefault();
                
                OnPropertyChanged(nameof(MapIsVisible));
                // Runs after the coordinates are stored, because the pin position is read from
                // _model.
                SetPin();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both IChatReviver handlers have empty bodies, so incoming chat messages have no effect
        /// on this page.
        /// </summary>
        public void NewMessage(string sender, string message, int totalUnread)
        {
        }

        public void NewMessage(ChatMessageInfo messageImage)
        {
        }
        #endregion
    }
}
