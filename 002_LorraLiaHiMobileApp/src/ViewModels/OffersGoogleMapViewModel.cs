/*
 * Shows offers as pins on a Google map and lets the user step through them and filter them by type
 * and price. OnAppearing clears the pins and the list of loaded offers, and then LoadOffers asks
 * the web client for a page of offers, leaving out the ids already loaded. Each offer with
 * coordinates gets a pin whose BindingContext is the offer. SetMyPosition centres the map on the
 * device and adds a plain pin with no offer. Taps, NextOffer and PrevOffer all go through
 * AfterSelect, which highlights the pin, fills OfferListItemDto, works out the distance, loads the
 * owner's icon and slides the detail panel into view.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.WebService.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using LorraLia.Hi.WebService;
using Map = Xamarin.Forms.GoogleMaps.Map;
using LorraLia.Hi.MobileApp.Models.ListViewItems;


namespace LorraLia.Hi.MobileApp.ViewModels
{
    public class OffersGoogleMapViewModel : BaseViewModel
    {
        /// <summary>
        /// Assigned near the end of the constructor as a copy of App.MainRoot.OffersFilter. The
        /// MinPrice and MaxPrice wrappers read it directly.
        /// </summary>
        public OffersFilter FilterModel { get; set; }

        private string _range;
        private string _rangeUnit;

        public List<CheckBoxView> CheckBoxViews { get; set; } = new List<CheckBoxView>();

        /// <summary>
        /// Empty when an account is present, otherwise a fixed login label. It raises no change
        /// notification, so bindings pick up a new value only when they read it again.
        /// </summary>
        public string LoginText
        {
            get
            {
                if (App.MainRoot?.MyAccount != null)
                {
                    return string.Empty;
                }
                return "Zaloguj";
            }
        }
        public string Range
        {
            get { return _range; }
            set { SetProperty(ref _range, value); }
        }
        public string RangeUnit
        {
            get { return _rangeUnit; }
            set { SetProperty(ref _rangeUnit, value); }
        }
        public OfferListItemDtoEx _offerListItemDto;
        /// <summary>
        /// The setter raises no notification itself. Any non-null assignment, including the empty
        /// wrapper created in AfterSelect, slides the detail panel up through ShowPopUp.
        /// </summary>
        public OfferListItemDtoEx OfferListItemDto
        {
            get
            {
                return _offerListItemDto;
            }
            set
            {
                _offerListItemDto = value;
                if (_offerListItemDto != null)
                {
                    ShowPopUp();
                }
            }
        }
       
        public bool _isShowFilter;
        /// <summary>
        /// Also notifies IsHideFilter, because that property is computed from the same field and
        /// has no setter of its own.
        /// </summary>
        public bool IsShowFilter
        {
            get => _isShowFilter;
            set
            {
                _isShowFilter = value;
                OnPropertyChanged(nameof(IsShowFilter));
                OnPropertyChanged(nameof(IsHideFilter));
            }
        }

        public bool IsHideFilter
        {
            get => !_isShowFilter;
        }

        /// <summary>
        /// Entry text for the upper price bound. Any text that int.TryParse rejects, such as "" or
        /// "12a", clears the bound to null, while "150" stores 150. A null bound reads back as an
        /// empty string.
        /// </summary>
        public string MaxPrice
        {
            get
            {
                return FilterModel.MaxPrice.ToString();
            }
            set
            {
                int val;
                if (int.TryParse(value, out val))
                {
                    FilterModel.MaxPrice = val;
                }
                else
                {
                    FilterModel.MaxPrice = null;
                }
            }
        }

        /// <summary>
        /// Same parsing rule as MaxPrice, applied to the lower bound.
        /// </summary>
        public string MinPrice
        {
            get
            {
                return FilterModel.MinPrice.ToString();
            }
            set
            {
                int val;
                if (int.TryParse(value, out val))
                {
                    FilterModel.MinPrice = val;
                }
                else
                {
                    FilterModel.MinPrice = null;
                }
            }
        }

        /// <summary>
        /// Fire-and-forget: Icon is replaced whenever the lookup finishes, so with two quick
        /// selections, the one that completes last decides the picture.
        /// </summary>
        private async void SetPicture(long userId)
        {
            Icon = await App.MainRoot.GetUserIcon(userId);
        }
        /// <summary>
        /// Default picture, shown until SetPicture replaces it.
        /// </summary>
        public ImageSource _icon = "account_icon.png";
        public ImageSource Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value); }
        }
        private int _unreadMessages;
        public int UnreadMessages
        {
            get { return _unreadMessages; }
            set { SetProperty(ref _unreadMessages, value); }
        }
        public bool IsUnreadMessages
        {
            get { return _unreadMessages > 0; }
        }

        public ICommand ShowOffer { get; private set; }
        public ICommand NextOffer { get; private set; }
        public ICommand PrevOffer { get; private set; }
        public ICommand ShowFilter { get; private set; }
        public ICommand ClocePopUp { get; private set; }
        public ICommand ViewList { get; private set; }
        public ICommand SaveFilter { get; protected set; }

        public AbsoluteLayout OfferDetail { get; set; }
        /// <summary>
        /// Offers loaded so far. Their ids go to the service as excluded ids, so each LoadOffers
        /// call adds only new offers. OnAppearing and ReLoadOffers empty it.
        /// </summary>
        private List<OfferListItemDto> _offerListItemDtos = new List<OfferListItemDto>();
        Map _map;
        /// <summary>
        /// The highlighted pin and the starting point for NextOffer and PrevOffer, which do nothing
        /// while it is null.
        /// </summary>
        private Pin _lastSelectPin;
        /// <summary>
        /// The given StackLayout is cleared and refilled with the offer-type checkboxes.
        /// App.MainRoot and its OffersFilter must already exist, because both are read here.
        /// </summary>
        public OffersGoogleMapViewModel(INavigation navigation, Map map, AbsoluteLayout offerDetail, StackLayout OfferTypeFilterList)
          
        {

            Title = "Main";
            Navigation = navigation;
            _map = map;
            _map.PinClicked += _map_PinClicked;
            OfferDetail = offerDetail;

            // Slides the detail panel 500 units down over 500 ms, out of view.
            ClocePopUp = new Command(async () =>
            {
                await OfferDetail.TranslateTo(0, 500, 500);
            });

            ViewList = new Command(async () =>
            {
                // Switches to the Main menu entry through the main page rather than pushing a page
                // onto this page's navigation stack.
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Main);
            });

            ShowOffer = new Command(async () =>
            {
                // Nothing is selected yet, or the selected pin carried no offer.
                if (OfferListItemDto?.OfferListItemDto == null)
                {
                    return;
                }

                await Navigation.PushAsync(new Views.Pages.OfferPage(OfferListItemDto.OfferListItemDto.Id.Value, OfferListItemDto.OfferListItemDto.UserId));

            });
            // Selects the next offer pin and centres the map on it with a 10 mile radius. It then
            // runs the same AfterSelect path as a tap, because setting SelectedPin alone does not
            // highlight the pin or fill the panel.
            NextOffer = new Command(async () =>
            {
                if (_lastSelectPin != null)
                {
                    Pin nextPin = GetNextPin();
                    if (nextPin != null)
                    {
                        _map.SelectedPin = nextPin;
                        _map.MoveToRegion(MapSpan.FromCenterAndRadius(
                            new Position(_map.SelectedPin.Position.Latitude, _map.SelectedPin.Position.Longitude), Distance.FromMiles(10)), true);

                        AfterSelect(_map.SelectedPin);

                    }
                }
            });
            // The mirror of NextOffer, walking backwards through the pins.
            PrevOffer = new Command(async () =>
            {
                if (_lastSelectPin != null)
                {
                    Pin prevPin = GetPrevPin();
                    if (prevPin != null)
                    {
                        _map.SelectedPin = prevPin;
                        _map.MoveToRegion(MapSpan.FromCenterAndRadius(
                            new Position(_map.SelectedPin.Position.Latitude, _map.SelectedPin.Position.Longitude), Distance.FromMiles(10)), true);
                        AfterSelect(_map.SelectedPin);
                    }
                }
            });
            ShowFilter = new Command(() =>
            {
                IsShowFilter = !IsShowFilter;
            });

            // Starts the detail panel off-screen below. The animation task is discarded, so the
            // constructor does not wait for it.
            _ = OfferDetail.TranslateTo(0, 500, 250);
            // A copy: the map's bounds and type choices must not change the list's filter.
            var listFilter = App.MainRoot.OffersFilter;
            // Uses ?. so that null type or property lists stay null in the copy instead of
            // throwing.
            FilterModel = new OffersFilter(listFilter.OfferTypes?.ToList(), listFilter.OfferProperty?.ToList(), listFilter.OfferTitle, listFilter.MaxPrice, listFilter.MinPrice);
            CheckBoxViews = new List<CheckBoxView>();
            InitTypeOfferFilter(OfferTypeFilterList);
        
            SaveFilter = new Command(() =>
            {
                // Replaces OfferTypes with the ids of the checked boxes in list order, so checking
                // the second and last boxes gives [2, 0]. The prices are already in FilterModel
                // through the MinPrice and MaxPrice setters.
                FilterModel.OfferTypes = CheckBoxViews.Where(ot => ot.viewModel.IsChecked).Select(ot=>ot.viewModel?.Id).ToList();
                ReLoadOffers();
                IsShowFilter = false;
            });
            _ = OfferDetail.TranslateTo(0, 500, 250);    
        
        }
        /// <summary>
        /// Walks forward from the selected pin with wraparound and returns the first pin bound to
        /// an offer. This skips the device location pin. Example: with 3 pins and index 2 selected,
        /// the next step wraps to 0. It gives up after 10 steps and returns null. If the pin is no
        /// longer in the list, IndexOf returns -1 and the search starts at index 0.
        /// </summary>
        private Pin GetNextPin()
        {
            if (_lastSelectPin != null && _map.Pins.Count > 0)
            {
                int index = _map.Pins.IndexOf(_lastSelectPin);
                for (int c = 0; c < 10; c++)
                {
                    index++;
                    if (index >= _map.Pins.Count)
                    {
                        index = 0;
                    }
                    Pin p = _map.Pins[index];
                    if (p.BindingContext is OfferListItemDto)
                    {
                        return p;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Backward counterpart of GetNextPin. An index of -1 from IndexOf steps to -2 and wraps to
        /// the last pin.
        /// </summary>
        private Pin GetPrevPin()
        {
            if (_lastSelectPin != null && _map.Pins.Count > 0)
            {
                int index = _map.Pins.IndexOf(_lastSelectPin);
                for (int c = 0; c < 10; c++)
                {
                    index--;
                    if (index < 0)
                    {
                        index = _map.Pins.Count - 1;
                    }
                    Pin p = _map.Pins[index];
                    if (p.BindingContext is OfferListItemDto)
                    {
                        return p;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Clears every pin, including the location pin, and empties the loaded list so that the
        /// excluded-id list sent next is empty and a full page comes back.
        /// </summary>
        private async void ReLoadOffers()
        {
            _map.Pins.Clear();
            _offerListItemDtos = new List<OfferListItemDto>();
            LoadOffers();
        }

        /// <summary>
        /// Builds five fixed type checkboxes with ids 1 to 4 and 0. Their checked state comes from
        /// the shared App filter, not FilterModel. The == true comparison leaves a box unchecked
        /// when that filter or its type list is null. Boxes are appended, so CheckBoxViews must be
        /// emptied before this runs.
        /// </summary>
        private void InitTypeOfferFilter(StackLayout CheckBoxList)
        {
            CheckBoxList.Children.Clear();
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(1, false, "Impreza")), App.MainRoot.OffersFilter?.OfferTypes?.Contains(1) == true));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(2, false, "Jedzenie")), App.MainRoot.OffersFilter?.OfferTypes?.Contains(2) == true));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(3, false, "Sportowe")), App.MainRoot.OffersFilter?.OfferTypes?.Contains(3) == true));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(4, false, "Rock & Roll")), App.MainRoot.OffersFilter?.OfferTypes?.Contains(4) == true));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(0, false, "Inne")), App.MainRoot.OffersFilter?.OfferTypes?.Contains(0) == true));
            foreach (CheckBoxView checkBoxView in CheckBoxViews)
            {
                CheckBoxList.Children.Add(checkBoxView);
            }
        }
        /// <summary>
        /// Resets the selection and all pins each time the page appears. Both calls are async void
        /// and run concurrently, so the location pin may be added before or after the offer pins.
        /// </summary>
        public void OnAppearing()
        {
            _lastSelectPin = null;
            _map.SelectedPin = null;
            _map.Pins.Clear();
            _offerListItemDtos.Clear();
            LoadOffers();
            SetMyPosition();
        }

        /// <summary>
        /// Stores the device coordinates in App.MainRoot.DeviceStruct, creating it as needed,
        /// because LoadOffers sends that struct to the service. It centres the map with a 100 mile
        /// radius and adds a pin with no BindingContext. Any failure, including a denied location,
        /// ends the method silently.
        /// </summary>
        private async void SetMyPosition()
        {
            try
            {
                var location = await Geolocation.GetLocationAsync();

                if (location != null)
                {
                    if (App.MainRoot.DeviceStruct == null)
                    {
                        App.MainRoot.DeviceStruct = new DeviceStruct();
                    }
                    if (App.MainRoot.DeviceStruct.Location == null)
                    {
                        App.MainRoot.DeviceStruct.Location = new DeviceStructLocation();
                    }
                    App.MainRoot.DeviceStruct.Location.Lat = location.Latitude;
                    App.MainRoot.DeviceStruct.Location.Lon = location.Longitude;

                    try
                    {
                        _map.MoveToRegion(MapSpan.FromCenterAndRadius(
                        new Position(location.Latitude, location.Longitude), Distance.FromMiles(100)), true);
                        var position1 = new Position(location.Latitude, location.Longitude);
                        Pin pin = new Pin { IsVisible = true, Position = position1, Label = "", Type = PinType.Place, Flat = true };

                        _map.Pins.Add(pin);
                    }
                    catch (Exception ex1)
                    {

                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                // Unable to get location
            }
        }

        public void Refresh()
        {
   

        }

        private void SerFilterGeo()
        {


            // Overwrites the map's filter before every load with fixed bounds and AllOffers = true,
            // so any geographic bounds set elsewhere do not survive a call to LoadOffers.
            FilterModel.MinLat = -90;
            FilterModel.MaxLat = 90;

            FilterModel.MinLon = -180;
            FilterModel.MaxLon = 180;


            FilterModel.AllOffers = true;


        }
        /// <summary>
        /// Ids of every loaded offer, including offers that had no coordinates. The list is empty
        /// on the first load.
        /// </summary>
        private List<long> GetExceptedIds()
        {
            List<long> exceptedIds = new List<long>();
            exceptedIds.AddRange(_offerListItemDtos.Select(p => p.Id.Value));
            return exceptedIds;
        }
        /// <summary>
        /// Requests one page of offers. It stops when CheckResponse rejects the error info or the
        /// page is empty, and adds pins only for offers not already loaded. Any exception is
        /// swallowed, leaving the map as it was.
        /// </summary>
        private async void LoadOffers()
        {
            try
            {
                SerFilterGeo();

                WebService.Models.GetNextPageResponse offerList = await App.MainRoot.HiClient.GetOffersNextPage(App.MainRoot.CurrentUser, GetExceptedIds(), FilterModel, App.MainRoot.DeviceStruct);


                if (!await App.MainRoot.CheckResponse(offerList.ErrorInfo, null))
                {
                    return;
                }
                if (offerList.Offers.Count == 0)
                {
                    return;
                }

                lock (this)
                {
                    foreach (OfferListItemDto offer in offerList.Offers)
                    {
                        if (!_offerListItemDtos.Exists(prop => prop.Id == offer.Id))
                        {
                            AddPointToMap(offer);

                        }
                    }
                }


            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Slides the detail panel up to y 0 over 200 ms.
        /// </summary>
        private async void ShowPopUp()
        {

            await OfferDetail.TranslateTo(0, 0, 200);
        }

        private void AddPointToMap(OfferListItemDto offer)
        {
            // The offer is recorded even when it has no coordinates, so it is still excluded from
            // later requests.
            if (!_offerListItemDtos.Any(p => p.Id == offer.Id))
            {
                _offerListItemDtos.Add(offer);
            }
            if (offer.Lat != null)
            {
                if (offer.Lon != null)
                {
                    var position = new Position(offer.Lat.Value, offer.Lon.Value);
                    // BindingContext carries the offer, which is how AfterSelect and GetNextPin
                    // tell offer pins from the location pin.
                    Pin pin = new Pin { IsVisible = true, Position = position, Label = "", Type = PinType.Place, 
                        Icon = BitmapDescriptorFactory.FromBundle("map_pin"), Anchor = new Point (1,1), BindingContext = offer, Flat = true };
                    _map.Pins.Add(pin);
                }
            }
        }

        /// <summary>
        /// Restores the previous pin's icon before anything else. A pin without an offer, such as
        /// the location pin, therefore un-highlights the previous pin but leaves _lastSelectPin and
        /// the panel contents unchanged.
        /// </summary>
        private void AfterSelect(Pin pin)
        {
            if (_lastSelectPin != null)
            {
                _lastSelectPin.Icon = BitmapDescriptorFactory.FromBundle("map_pin");
            }

            if (OfferListItemDto == null)
            {
                OfferListItemDto = new OfferListItemDtoEx();
            }
            if (pin != null)
            {
                OfferListItemDto offerListItem = pin.BindingContext as OfferListItemDto;
                if (offerListItem != null)
                {
                    // Writes through the field so the property setter does not run again.
                    // OnPropertyChanged below then refreshes the bindings.
                    _offerListItemDto.OfferListItemDto= offerListItem;
                    pin.Icon = BitmapDescriptorFactory.FromBundle("map_pin_select");
                    _lastSelectPin = pin;
                    OnPropertyChanged("OfferListItemDto");
                    CalculateRange();
                    SetPicture(_offerListItemDto.OfferListItemDto.UserId.Value);
                    ShowPopUp();
                }
            }
        }

        /// <summary>
        /// The handler marshals to the main thread because AfterSelect changes pins, bound
        /// properties and animations.
        /// </summary>
        private void _map_PinClicked(object sender, PinClickedEventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    AfterSelect(e.Pin);
                });
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Clears Range and RangeUnit first, so no stale distance shows while the location lookup
        /// is pending. Distances over 1 km show one decimal, so 3.456 gives "3.5" km. Otherwise the
        /// value is metres, so 0.42 gives "420" m. Exactly 1.0 km takes the metre branch and gives
        /// 1000 m, with the culture's group separator from N0.
        /// </summary>
        private async void CalculateRange()
        {
            try
            {
                Range = "";
                RangeUnit = "";
                OnPropertyChanged("Range");
                OnPropertyChanged("RangeUnit");

                if (_lastSelectPin != null)
                {

                    // Uses the cached last known location, so the distance can be based on an
                    // older fix or be skipped when none exists.
                    var location = await Geolocation.GetLastKnownLocationAsync();

                    if (location != null)
                    {
                        double dist = location.CalculateDistance(_lastSelectPin.Position.Latitude, _lastSelectPin.Position.Longitude, DistanceUnits.Kilometers);
                        if (dist > 1)
                        {
                            Range = dist.ToString("N1");
                            RangeUnit = "km";
                        }
                        else
                        {
                            Range = (dist * 1000).ToString("N0");
                            RangeUnit = "m";
                        }
                        OnPropertyChanged("Range");
                        OnPropertyChanged("RangeUnit");
                    }
                }


            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Does what a tap in AfterSelect does for the panel and picture, but does not swap icons,
        /// compute the distance or update _lastSelectPin.
        /// </summary>
        private void Marker1_Clicked(object sender, EventArgs e)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (OfferListItemDto == null)
                    {
                        OfferListItemDto = new OfferListItemDtoEx();
                    }
                    Pin pin = sender as Pin;
                    if (pin != null)
                    {
                        OfferListItemDto offerListItem = pin.BindingContext as OfferListItemDto;
                        if (offerListItem != null)
                        {
                            OfferListItemDto.OfferListItemDto = offerListItem;
                            OnPropertyChanged("OfferListItemDto");
                            SetPicture(_offerListItemDto.OfferListItemDto.UserId.Value);
                            ShowPopUp();
                        }
                    }
                });
            }
            catch (Exception ex)
            {

            }
        }

    }
}
