/*
 * Backs a profile tab that shows a user's social handles, location, state and "looking" flag, and
 * fills two carousels with that user's offers: one list as host and one as guest. The constructor
 * binds each carousel to its collection and wires the commands. Init then stores the user id, sets
 * the texts, raises the visibility notifications and starts the first page of both lists. Each
 * list loads further offers when its carousel reaches the last item, sending the ids already shown
 * so the server can leave them out. IsBusyH and IsBusyG keep each list to one request at a time.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels.Controls;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class ProfileInformationViewModel : BaseViewModel
    {
        /// <summary>
        /// The carousels are kept only to hook their CurrentItemChanged handlers for paging. Their
        /// ItemsSource is set once, in the constructor, to ItemsAsHost and ItemsAsGuest.
        /// </summary>
        private CarouselView _offersAsHostCarousel;
        private CarouselView _offersAsGuestCarousel;
        /// <summary>
        /// Id of the profile being shown. It stays 0 until Init runs, and every server call in this
        /// class sends it.
        /// </summary>
        private long _userId = 0;
        public ObservableCollection<BaseOfferViewModel> ItemsAsHost { get; set; }
        public ObservableCollection<BaseOfferViewModel> ItemsAsGuest { get; set; }
        /// <summary>
        /// Separate guards for the host list (H) and the guest list (G). Each is set while a page
        /// request runs and cleared in finally, so carousel events during a load are ignored and
        /// one list never blocks the other.
        /// </summary>
        bool IsBusyH = false;
        bool IsBusyG = false;

        private string _tikTokText = "";
        public string TikTokText { get { return _tikTokText; } set { SetProperty(ref _tikTokText, value); } }
        public bool TikTokIsVisible => !string.IsNullOrWhiteSpace(TikTokText);

        private string _instagramText = "";
        public string InstagramText { get { return _instagramText; } set { SetProperty(ref _instagramText, value); } }
        public bool InstagramIsVisible => !string.IsNullOrWhiteSpace(InstagramText);

        private string _facebookText = "";
        public string FacebookText { get { return _facebookText; } set { SetProperty(ref _facebookText, value); } }
        public bool FacebookIsVisible => !string.IsNullOrWhiteSpace(FacebookText);

        private string _localizationText = "";
        public string LocalizationText { get { return _localizationText; } set { SetProperty(ref _localizationText, value); } }
        /// <summary>
        /// Also hidden when only ", " separators are left. For example, ", " becomes "" after
        /// Replace and is hidden, while "Town, " becomes "Town" and is shown.
        /// </summary>
        public bool LocalizationIsVisible => !string.IsNullOrWhiteSpace(LocalizationText) && !string.IsNullOrWhiteSpace(LocalizationText.Replace(", ", ""));

        private string _stateText = "";
        public string StateText { get { return _stateText; } set { SetProperty(ref _stateText, value); } }
        public bool StateIsVisible => !string.IsNullOrWhiteSpace(StateText);

        /// <summary>
        /// The looking toggle is shown only on profiles other than the signed-in user's. It depends
        /// on _userId, which is why Init raises its change.
        /// </summary>
        public bool IsLookinIsVisible => _userId != App.MainRoot.CurrentUser.UserId;

        private bool _isLooking;
        /// <summary>
        /// The setter also raises IsLookingBorder, because that colour is derived from the same
        /// field.
        /// </summary>
        public bool IsLooking { get { return _isLooking; } set { SetProperty(ref _isLooking, value); OnPropertyChanged(nameof(IsLookingBorder)); } }
        public Color IsLookingBorder => _isLooking ? GetColorFromResources("PinkColor") : GetColorFromResources("WhiteColor");

        public string AsHostLabelText => "Jako gospodarz";
        public string AsGuestLabelText => "Jako gość";

        public ICommand LoadOffersAsHostCommand { get; protected set; }
        public ICommand LoadOffersAsGuestCommand { get; protected set; }
        public ICommand ChangeIsLookingCommand { get; protected set; }
        public ICommand GoToSocialCommand { get; protected set; }
        public ICommand WriteCommand { get; protected set; }

        public ProfileInformationViewModel(CarouselView offersAsHostCarousel, CarouselView offersAsGuestCarousel, INavigation navigation)
        {
            this.Navigation = navigation;

            _userId = 0;

            ItemsAsHost = new ObservableCollection<BaseOfferViewModel>();
            ItemsAsGuest = new ObservableCollection<BaseOfferViewModel>();

            _offersAsHostCarousel = offersAsHostCarousel;
            _offersAsGuestCarousel = offersAsGuestCarousel;

            _offersAsHostCarousel.ItemsSource = ItemsAsHost;
            _offersAsGuestCarousel.ItemsSource = ItemsAsGuest;


            // When the carousel's current item becomes the last one in ItemsAsHost, the next page
            // is requested. The match is by reference to the view model. An empty list or a load
            // already running skips it.
            _offersAsHostCarousel.CurrentItemChanged += (sender, e) =>
            {
                if (IsBusyH)
                    return;
                if (ItemsAsHost.Count == 0)
                    return;
                var current = (BaseOfferViewModel)e.CurrentItem;
                if (current == ItemsAsHost[ItemsAsHost.Count - 1])
                {
                    ExecuteLoadItemsAsHostCommand();
                }
            };
            _offersAsGuestCarousel.CurrentItemChanged += (sender, e) =>
            {
                if (IsBusyG)
                    return;
                if (ItemsAsGuest.Count == 0)
                    return;
                var current = (BaseOfferViewModel)e.CurrentItem;
                if (current == ItemsAsGuest[ItemsAsGuest.Count - 1])
                {
                    ExecuteLoadItemsAsGuestCommand();
                }
            };

            // Clearing first empties the exclusion list that the loader builds from the items, so
            // the server returns the first page again.
            LoadOffersAsHostCommand = new Command(() =>
            {
                ItemsAsHost.Clear();
                ExecuteLoadItemsAsHostCommand();
            });
            LoadOffersAsGuestCommand = new Command(() =>
            {
                ItemsAsGuest.Clear();
                ExecuteLoadItemsAsGuestCommand();
            });

            ChangeIsLookingCommand = new Command(() =>
            {
                ChangeLooking();
            });

            // The parameter picks the network, and the stored handle is appended to that site's
            // base URL. Any other parameter does nothing. An exception from building the Uri or
            // from the launch is swallowed.
            GoToSocialCommand = new Command<string>(async (social) =>
            {
                try
                {
                    switch (social)
                    {
                        case "TikTok":
                            await Launcher.OpenAsync(new Uri("http://www.tiktok.com/@" + TikTokText));
                            break;
                        case "Instagram":
                            await Launcher.OpenAsync(new Uri("http://www.instagram.com/" + InstagramText));
                            break;
                        case "Facebook":
                            await Launcher.OpenAsync(new Uri("http://www.facebook.com/" + FacebookText));
                            break;
                        default:
                            return;
                    }
                }
                catch (Exception ex)
                {
                }
            });

            WriteCommand = new Command(async () =>
            {
                try
                {
                    // Asks the server for a chat between the signed-in user and the profile's
                    // user.
                    AddChatByUserIdResponse response = await App.MainRoot.HiClient.AddChatByUserId(App.MainRoot.CurrentUser, _userId);
                    // If the check passes, the returned chat is written to the local database and
                    // the messages page is opened for it. Otherwise the server's error message is
                    // shown in a popup.
                    if (await App.MainRoot.CheckResponse(response.ErrorInfo, null))
                    {
                        new HiDataBase.Repositories.ChatRepository(App.MainRoot.HiDatabaseContext).UpdateChat(response.Chat);
                        // The chat page is built from the returned chat's user id, user name and
                        // ChatId.Value, and is pushed onto this view model's navigation stack.
                        await Navigation.PushAsync(new Views.Pages.ChatMessagesPage(new Pages.ChatMessagesViewModel(
                        new ChatListElement()
                        {
                            UserId = response.Chat.UserId,
                            UserName = response.Chat.UserName,
                            ChatId = response.Chat.ChatId.Value,
                        },
                        Navigation)), true);
                    }
                    else
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(response.ErrorInfo.ErrorMessage)), true);
                    }
                }
                catch (Exception exc)
                {
                    return;
                }
            });
        }

        /// <summary>
        /// Must be called after construction. It sets the _userId that every server call and
        /// IsLookinIsVisible read.
        /// </summary>
        public void Init(string tikTokText, string instagramText, string facebookText, string localizationText, string stateText, long userId, bool isLooking)
        {
            _userId = userId;
            TikTokText = tikTokText;
            InstagramText = instagramText;
            FacebookText = facebookText;
            LocalizationText = localizationText;
            StateText = stateText;

            // The *IsVisible properties are computed, so the setters above do not notify them;
            // each is raised explicitly.
            OnPropertyChanged(nameof(TikTokIsVisible));
            OnPropertyChanged(nameof(LocalizationIsVisible));
            OnPropertyChanged(nameof(InstagramIsVisible));
            OnPropertyChanged(nameof(FacebookIsVisible));
            OnPropertyChanged(nameof(StateIsVisible));
            OnPropertyChanged(nameof(IsLookinIsVisible));

            // Both loaders are async void, so Init returns without waiting for them and the two
            // lists fill independently.
            ExecuteLoadItemsAsHostCommand();
            ExecuteLoadItemsAsGuestCommand();
            // The server's flag is only shown here; ChangeLooking is for the user's tap.
            IsLooking = isLooking;
        }

        /// <summary>
        /// Sends the negation of the current flag for the shown user; for example, a false flag
        /// sends true. With no internet a popup is shown and the flag is left as it is. A rejected
        /// response also leaves it unchanged, and exceptions are swallowed.
        /// </summary>
        public async void ChangeLooking()
        {
            try
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    return;
                }
                // The server receives the new state, and the local flag flips only after the
                // server accepts it.
                var response = await App.MainRoot.HiClient.SetUserLookingAsync(App.MainRoot.CurrentUser, _userId, !_isLooking, App.MainRoot.DeviceStruct);
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo, null))
                {
                    IsBusyH = false;
                    return;
                }
                IsLooking = !IsLooking;
            }
            catch(Exception ex)
            {
            }
            finally
            {
                IsBusyH = false;
            }
        }

        /// <summary>
        /// Loads the next page of host offers. The offerIds already in ItemsAsHost go out as
        /// exclusions; for example, with offers 3 and 7 shown, the request carries [3, 7]. New
        /// offers are appended after the existing ones. With no internet a popup is shown and
        /// nothing loads, and the finally block still clears IsBusyH.
        /// </summary>
        async void ExecuteLoadItemsAsHostCommand()
        {
            if (IsBusyH)
                return;

            IsBusyH = true;
            try
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    return;
                }
                var exceptOfferIds = ItemsAsHost.Select(o => o.offerId).ToList();
                GetNextPageOfferDtoResponse OfferList = await App.MainRoot.HiClient.GetNextPageOfferDtoAsHost(App.MainRoot.CurrentUser, _userId, exceptOfferIds, App.MainRoot.DeviceStruct);
                if (!await App.MainRoot.CheckResponse(OfferList.ErrorInfo, null))
                {
                    IsBusyH = false;
                    return;
                }
                foreach (var offer in OfferList.Offers)
                {
                    ItemsAsHost.Add(new BaseOfferViewModel(offer, false, Navigation));
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusyH = false;
            }
        }
        /// <summary>
        /// Same flow as the host loader, but it uses the guest endpoint, ItemsAsGuest and IsBusyG.
        /// It builds each offer view model with true where the host list passes false.
        /// </summary>
        async void ExecuteLoadItemsAsGuestCommand()
        {
            if (IsBusyG)
                return;

            IsBusyG = true;
            try
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    return;
                }
                var exceptOfferIds = ItemsAsGuest.Select(o => o.offerId).ToList();
                GetNextPageOfferDtoResponse OfferList = await App.MainRoot.HiClient.GetNextPageOfferDtoAsGuest(App.MainRoot.CurrentUser, _userId, exceptOfferIds, App.MainRoot.DeviceStruct);
                if (!await App.MainRoot.CheckResponse(OfferList.ErrorInfo, null))
                {
                    IsBusyG = false;
                    return;
                }
                foreach (var offer in OfferList.Offers)
                {
                    ItemsAsGuest.Add(new BaseOfferViewModel(offer, true, Navigation));
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusyG = false;
            }
        }

    }
}
