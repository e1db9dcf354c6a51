/*
 * Backs the screen for editing an offer's location. It loads the city list and the offer's stored
 * city, region, street, extra information and coordinates from HiClient, and lets the user save or
 * publish them. The view passes in its two pickers and its map, and this class writes ItemsSource
 * and camera moves straight onto those controls. Init must run first: it stores the offer id that
 * both commands send, and it hooks city-picker changes to region reloading. Saved coordinates come
 * from the centre of the map camera when the user saves.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Map = Xamarin.Forms.GoogleMaps.Map;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class OfferMapViewModel : BaseViewModel
    {
        /// <summary>
        /// Controls owned by the view. Init and SetRegions set their ItemsSource directly, and the
        /// map's camera target supplies the coordinates that get saved.
        /// </summary>
        Picker _cityPicker;
        Picker _regionPicker;
        Map _mapView;

        /// <summary>
        /// Set by Init and sent as OfferId by both commands. It stays 0 if Init stops at its
        /// network check.
        /// </summary>
        long _offerId;
        /// <summary>
        /// The selected ids are the source of truth. City and Region look up their items from these
        /// ids, and null means nothing is selected.
        /// </summary>
        int? _cityId;
        int? _regionId;
        /// <summary>
        /// Written only in Init, from the offer's stored point or from the device-location
        /// fallback.
        /// </summary>
        double _lat;
        double _lon;
        /// <summary>
        /// These are public fields, not properties. Init and SetRegions replace them with new
        /// collections, which raises no change notice, so the pickers receive each new instance
        /// through ItemsSource.
        /// </summary>
        public ObservableCollection<PickerItem> CityList;
        public ObservableCollection<PickerItem> RegionList;

        public PickerItem City
        {
            get
            {
                // Looks the item up by id on every read. It returns null when no city is selected
                // or the list lacks that id, and SingleOrDefault throws if two items share the id.
                return CityList.Where(d => d.Id == _cityId).SingleOrDefault();
            }
            set
            {
                // Compares ids rather than item references, so setting an item with the current id
                // raises nothing, and setting null clears the id. RegionIsEnabled is raised as
                // well because it is derived from City.
                if (_cityId != value?.Id)
                {
                    _cityId = value?.Id;
                    OnPropertyChanged(nameof(City));
                    OnPropertyChanged(nameof(RegionIsEnabled));
                }
            }
        }
        public PickerItem Region
        {
            get
            {
                // Resolves against whatever RegionList currently holds, so after the list is
                // swapped the same id can resolve to another item or to null.
                return RegionList.Where(d => d.Id == _regionId).SingleOrDefault();
            }
            set
            {
                if (_regionId != value?.Id)
                {
                    _regionId = value?.Id;
                    OnPropertyChanged(nameof(Region));
                }
            }
        }
        public bool RegionIsEnabled
        {
            get
            {
                // True only while _cityId matches an item in CityList, so the region picker stays
                // off until a known city is chosen.
                return City != null;
            }
        }

        string _information;
        public string Information
        {
            get
            {
                return _information;
            }
            set
            {
                if (_information != value)
                {
                    _information = value;
                    OnPropertyChanged(nameof(Information));
                    // The floating label follows the text. For example, "  " gives false and "2"
                    // gives true.
                    OnPropertyChanged(nameof(InformationIsShowLabel));
                }
            }
        }
        public string InformationPlaceholder
        {
            get
            {
                return "Dodatkowe informacje np.: piętro";
            }
        }
        public bool InformationIsShowLabel
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Information);
            }
        }

        string _street;
        public string Street
        {
            get
            {
                return _street;
            }
            set
            {
                if (_street != value)
                {
                    _street = value;
                    OnPropertyChanged(nameof(Street));
                    OnPropertyChanged(nameof(StreetIsShowLabel));
                }
            }
        }
        public string StreetPlaceholder
        {
            get
            {
                return "Ulica";
            }
        }
        public bool StreetIsShowLabel
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Street);
            }
        }

        public string SaveButtonText { get { return "ZAPISZ"; } }
        public string PublishButtonText { get { return "OPUBLIKUJ"; } }
        public string CityPickerTitle { get { return " - Miasto - "; } }
        public string RegionPickerTitle { get { return " - Dzielnica - "; } }

        public ICommand SaveCommand { get; protected set; }
        public ICommand PublishCommand { get; protected set; }

        public OfferMapViewModel(Picker cityPicker, Picker regionPicker, Map mapView,
             INavigation navigation)
        {
            Navigation = navigation;

            _mapView = mapView;
            _cityPicker = cityPicker;
            _regionPicker = regionPicker;
            CityList = new ObservableCollection<PickerItem>();
            RegionList = new ObservableCollection<PickerItem>();

            // The bool parameter picks the feedback. True shows only errors through CheckResponse,
            // and false also shows a success message.
            SaveCommand = new Command<bool>(async (bool silentSave) =>
            {
                if (IsBusy)
                {
                    return;
                }
                // Checked before IsBusy is set, so a missing connection leaves the view model free
                // for a retry.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                    return;
                }

                IsBusy = true;

                // Lat and Lon come from the camera target, the point at the centre of the map as
                // the user left it, not from the _lat/_lon loaded in Init.
                var offer = new SaveMyOfferMapRequestOffer()
                {
                    OfferId = _offerId,
                    CityId = _cityId,
                    CityRegionId = _regionId,
                    Street = Street,
                    Information = Information,
                    Lat = _mapView.CameraPosition.Target.Latitude,
                    Lon = _mapView.CameraPosition.Target.Longitude
                };
                var response = await App.MainRoot.HiClient.SaveMyOfferMap(App.MainRoot.CurrentUser, offer);
                if (silentSave)
                {
                    await App.MainRoot.CheckResponse(response.ErrorInfo);
                }
                else
                {
                    await App.MainRoot.CheckResponse(response.ErrorInfo, "Zapis sie powiódł");
                }
                IsBusy = false;
            });
            PublishCommand = new Command(async () =>
            {
                if (IsBusy)
                {
                    return;
                }
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                    return;
                }
                IsBusy = true;

                var offer = new SaveMyOfferMapRequestOffer()
                {
                    OfferId = _offerId,
                    CityId = _cityId,
                    CityRegionId = _regionId,
                    Street = Street,
                    Information = Information,
                    Lat = _mapView.CameraPosition.Target.Latitude,
                    Lon = _mapView.CameraPosition.Target.Longitude
                };

                // Publishing first saves the current form, so what gets published matches what is
                // on screen. The confirmation popup appears only if this save passes
                // CheckResponse.
                var responseSave = await App.MainRoot.HiClient.SaveMyOfferMap(App.MainRoot.CurrentUser, offer);

                if (await App.MainRoot.CheckResponse(responseSave.ErrorInfo))
                {
                    try
                    {
                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Za chwilę wystawisz wydarzenie." + Environment.NewLine + "Gdy to zrobisz nie będzie już możliwości edycji." + Environment.NewLine + Environment.NewLine + "Czy na pewno chcesz wystawić wydarzenie?", "Wystawienie wydarzenia", "Tak", "Nie")));
                        // The user's answer arrives later as a PopupResponse message from
                        // PopupViewModel, and this handler runs after the command itself has
                        // returned.
                        MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (PopupViewModel sender, bool popupResponse) =>
                        {
                            try
                            {
                                if (popupResponse)
                                {
                                    // Publishes the same id that the save request just sent, which
                                    // is _offerId.
                                    var response = await App.MainRoot.HiClient.PublishMyOffer(App.MainRoot.CurrentUser, offer.OfferId.Value, App.MainRoot.DeviceStruct);
                                    if (await App.MainRoot.CheckResponse(response.ErrorInfo, "wystawiono wydarzenie"))
                                    {
                                        // Each user in UsersLookingAtMe gets a NewNotification
                                        // command message over chat, with one awaited send at a
                                        // time.
                                        foreach (long? userId in response.UsersLookingAtMe)
                                        {
                                            long userIdValue = userId!.Value;
                                            await App.MainRoot.ChatManager.SendCommandMessage(userIdValue, "NewNotification");
                                        }

                                        // Tells other screens to reload both offer lists, then
                                        // leaves this page. PopAsync is not awaited.
                                        MessagingCenter.Send(this, "RefreshWIPOffer");
                                        MessagingCenter.Send(this, "RefreshPublicOffer");
                                        Navigation.PopAsync();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
                            }
                            finally
                            {
                                // Unsubscribing in finally makes the subscription one-shot
                                // whatever the answer or outcome, so a later publish does not meet
                                // an old handler that is still attached.
                                MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                                IsBusy = false;
                            }
                        });
                    }
                    catch (Exception)
                    {

                    }
                }
                // Reached right after the popup is pushed and the handler subscribed, or when the
                // save fails. The handler clears IsBusy again once the user answers.
                IsBusy = false;
            });
        }

        /// <summary>
        /// As async void, Init cannot be awaited by callers. Order matters here: cities load before
        /// the offer so that OnPropertyChanged(City) can find the stored city, and regions load
        /// before _regionId is announced.
        /// </summary>
        public async void Init(long offerId)
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                return;
            }
            _offerId = offerId;
            // If this response is missing or fails, CityList keeps its previous contents and City
            // may resolve to null.
            var citesResponse = await App.MainRoot.HiClient.GetCites(App.MainRoot.CurrentUser);
            if (citesResponse != null && await App.MainRoot.CheckResponse(citesResponse.ErrorInfo))
            {
                CityList = new ObservableCollection<PickerItem>(citesResponse.Cites.Select(c => new PickerItem() { Id = c.Id.Value, Name = c.Name }));
                _cityPicker.ItemsSource = CityList;
            }


            var response = await App.MainRoot.HiClient.GetMyOfferMap(App.MainRoot.CurrentUser, offerId);
            if (response != null && await App.MainRoot.CheckResponse(response.ErrorInfo))
            {
                _cityId = response.Offer.CityId;
                Street = response.Offer.Street;
                Information = response.Offer.Information;
                // The fallback chain is offer point, then device location, then 0. For example, an
                // offer Lat of null with a device Lat of 52.2 gives 52.2, and both missing gives
                // 0.
                _lat = response.Offer.Lat ?? App.MainRoot.DeviceStruct?.Location?.Lat ?? 0;
                _lon = response.Offer.Lon ?? App.MainRoot.DeviceStruct?.Location?.Lon ?? 0;
                // The same point at zoom 15 is applied both as InitialCameraUpdate and as an
                // immediate MoveCamera.
                _mapView.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(_lat, _lon), 15d);
                _mapView.MoveCamera(CameraUpdateFactory.NewPositionZoom(new Position(_lat, _lon), 15d));

                // Regions are fetched only for an offer that already has a city. Otherwise
                // RegionList stays empty, and RegionIsEnabled keeps the region picker off until a
                // city is picked.
                if (_cityId != null)
                {
                    var regionsResponse = await App.MainRoot.HiClient.GetRegions(App.MainRoot.CurrentUser, _cityId!.Value);
                    if (regionsResponse != null && await App.MainRoot.CheckResponse(regionsResponse.ErrorInfo))
                    {
                        RegionList = new ObservableCollection<PickerItem>(regionsResponse.Regions.Select(c => new PickerItem() { Id = c.Id.Value, Name = c.Name }));
                        _regionPicker.ItemsSource = RegionList;
                    }
                    // Set after RegionList is filled so that Region resolves to the matching item.
                    // If the region call failed, the getter searches the previous list.
                    _regionId = response.Offer.CityRegionId;
                    OnPropertyChanged(nameof(Region));
                    regionsResponse = null;
                }
                OnPropertyChanged(nameof(City));
                // Attached only after the stored city has been announced, so from here on each
                // city pick reloads the regions.
                _cityPicker.SelectedIndexChanged += SetRegions;
                SetPin();
            }
        }
        public void InitMap()
        {
            SetPos();
        }
        private void SetPos()
        {
            try
            {
                if (App.MainRoot.DeviceStruct.Location != null)
                {
                    if (App.MainRoot.DeviceStruct.Location.Lat != null && App.MainRoot.DeviceStruct.Location.Lon != null)
                    {
                    }
                }
            }
            catch
            {

            }
        }

        private void SetPin()
        {

        }

        private async void SetRegions(object sender, EventArgs e)
        {
            // Expects the city picker to hold a selected PickerItem. The stored region id is not
            // cleared here, so Region may resolve to null against the new list.
            int cityID = ((PickerItem)_cityPicker.SelectedItem).Id;
            var response = await App.MainRoot.HiClient.GetRegions(App.MainRoot.CurrentUser, cityID);
            if (response != null && await App.MainRoot.CheckResponse(response.ErrorInfo))
            {
                // Replaces the list instead of filling it, so the picker is handed the new
                // instance directly on the next line.
                RegionList = new ObservableCollection<PickerItem>(response.Regions.Select(c => new PickerItem() { Id = c.Id.Value, Name = c.Name }));
                _regionPicker.ItemsSource = RegionList;
            }

        }
    }
}
