/*
 * Lists users returned by the web service for a name filter and the device location, appending
 * more results as the list is scrolled to its end. Setting FiltrName raises IsReload and calls
 * Init. Init writes the current location into the shared App.MainRoot.DeviceStruct, asks
 * HiClient.GetUsers for a fresh result and replaces ItemsUsers. ExecuteLoadItemsCommand is fired
 * from the ListView's ItemAppearing when the last item shows; it passes the ids of users already
 * listed and appends what comes back. IsBusy keeps scroll loads from overlapping, and
 * _searchVersion lets Init drop results from a search that a newer filter change has overtaken.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Models.Tabs;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class ChatAddUserCommunityViewModel : BaseViewModel
    {
        private INavigation _navigation;
        private string _filtrName;
        private bool _isReload;
        /// <summary>
        /// Incremented by each Init. An Init whose number is no longer current when the server
        /// answers leaves ItemsUsers untouched.
        /// </summary>
        private int _searchVersion;

        public ObservableCollection<UserItemDataModel> ItemsUsers { get; set; }

        public ChatAddUserCommunityViewModel(INavigation navigation, ListView listView)
        {
           ItemsUsers = new ObservableCollection<UserItemDataModel>();
            // Infinite scroll: the last item appearing triggers another load. It is skipped while
            // a load is running or the list is empty, so the first fill comes from Init.
            listView.ItemAppearing += (sender, e) =>
            {
                if (IsBusy || ItemsUsers.Count == 0)
                {
                    return;
                }
                if (e.Item == ItemsUsers[ItemsUsers.Count - 1])
                {
                    ExecuteLoadItemsCommand();
                }
            };

            Navigation = navigation;
        }

        public string FiltrName
        {
            get => _filtrName;
            set
            {
                SetProperty(ref _filtrName, value);
                // Init sets this back to false after refilling the list or after catching an
                // error.
                IsReload = true;
                // Each change starts a new Init; any earlier call still waiting is made to discard
                // its results through _searchVersion.
                Init();
            }
        }
        public bool IsReload
        {
            get => _isReload;
            set => SetProperty(ref _isReload, value);
        }

        /// <summary>
        /// async void called from the event handler. Failures are swallowed in the catch, and the
        /// list keeps what it already had.
        /// </summary>
        private async void ExecuteLoadItemsCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;

            try
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    PopupModel model = new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "");

                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(model));
                    return;
                }

                    // The ids already shown go to the server with the same filter and the
                    // DeviceStruct that Init filled. Each returned user is appended after its
                    // photo is initialised.
                    List<long> IdsOldUser = new List<long>();
                    foreach (UserItemDataModel item in ItemsUsers)
                    {
                        IdsOldUser.Add(item.UserDto.Id.Value);
                    }

                    GetUsersResponse response = await App.MainRoot.HiClient.GetUsers(App.MainRoot.CurrentUser, IdsOldUser, new UserFilter() { Name = FiltrName }, App.MainRoot.DeviceStruct);
                    if (response != null && response.Users != null)
                    {
                        foreach (UserItemDto item in response.Users)
                        {
                            UserItemDataModel userItemDataModel = new UserItemDataModel();
                            userItemDataModel.Navigation = Navigation;
                            userItemDataModel.UserDto = item;
                            userItemDataModel.InitPhoto();
                            ItemsUsers.Add(userItemDataModel);
                        }
                    }

                IsBusy = false;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async void Init()
        {
            // The version is taken before any await, so a later call can mark this one stale while
            // it waits.
            int version = ++_searchVersion;
            try
            {
                Location location = await Geolocation.GetLocationAsync();
                // A null location stops the search with an alert and leaves the list as it was.
                if (location == null)
                {
                    PopupModel model = new PopupModel("Brak dostępu do lokalizacji, aby wyszukać użytkowników włącz lokalizację.");
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(model));
                    return;
                }

                // The location goes into the app-wide DeviceStruct, which the scroll loads send as
                // well.
                if (App.MainRoot.DeviceStruct.Location == null)
                {
                    App.MainRoot.DeviceStruct.Location = new DeviceStructLocation();
                }
                App.MainRoot.DeviceStruct.Location.Lat = location.Latitude;
                App.MainRoot.DeviceStruct.Location.Lon = location.Longitude;

                GetUsersResponse response = await App.MainRoot.HiClient.GetUsers(App.MainRoot.CurrentUser, new List<long>(), new UserFilter() { Name = FiltrName }, App.MainRoot.DeviceStruct);
                // A newer Init started while this one was waiting, so its result will replace the
                // list instead.
                if (version != _searchVersion)
                {
                    return;
                }
                lock (this)
                {
                    // Clear and refill run together only after the version check, so the list is
                    // never emptied for a stale result.
                    ItemsUsers.Clear();
                    if (response != null && response.Users != null)
                    {
                        foreach (UserItemDto item in response.Users)
                        {
                            UserItemDataModel userItemDataModel = new UserItemDataModel();
                            userItemDataModel.Navigation = Navigation;
                            userItemDataModel.UserDto = item;
                            userItemDataModel.InitPhoto();
                            ItemsUsers.Add(userItemDataModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the location lookup or the service are discarded, and execution
                // falls through to reset IsReload.
                ex.ToString();
            }

            IsReload = false;
        }
    }
}
