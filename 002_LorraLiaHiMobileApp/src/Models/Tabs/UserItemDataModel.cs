/*
 * List-item model for another user. Assigning UserDto stores the DTO and starts a background
 * calculation of the distance from the device's location to the user's coordinates, which
 * publishes Range and RangeUnit. InitPhoto loads the user's icon with a fallback image, and
 * LoginCommand opens the user's profile. SelectCommand requests a chat from the server, maps the
 * reply into a ChatInfo, saves it through the shared ChatRepository and pushes the messages page.
 * Navigation must be set before the commands run.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using static LorraLia.Hi.MobileApp.ViewModels.Pages.ChatMessagesViewModel;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.ViewModels.Pages;

namespace LorraLia.Hi.MobileApp.Models.Tabs
{
    public class UserItemDataModel : BaseViewModel
    {
        private UserItemDto _userItemDto;
        public UserItemDto UserDto
        {
            get
            {
                return _userItemDto;
            }
            set
            {
                _userItemDto = value;

                // CalculateRange is async void, so this setter returns before Range and RangeUnit
                // are filled; they update later through their change events.
                CalculateRange();
            }
        }

        #region Dataepicker validation

        public string EmailOrPhone { get; set; }

        public string Password { get; set; }

        public bool RememberPassword { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Initialised from App.MainRoot.HiDatabaseContext when the object is constructed, so that
        /// context must exist before any instance is created.
        /// </summary>
        private ChatRepository _chatRepository = new ChatRepository(App.MainRoot.HiDatabaseContext);

        #endregion

        public ICommand SelectCommand
        {
            get; private set;
        }
        public UserItemDataModel()
        {
            // Ignores the command argument; every invocation runs WriteMessage for UserDto.
            SelectCommand = new Command<string>(async (selectedTab) =>
            {
                await WriteMessage();
            });
        }

        public ImageSource LoginImage { get; set; }


        /// <summary>
        /// Needs UserDto with an Id; a null DTO, a null Id or a failed fetch all fall back to
        /// "account_icon.png".
        /// </summary>
        public async void InitPhoto()
        {
            try
            {
                var userId = UserDto.Id.Value;
                LoginImage = await App.MainRoot.GetUserIcon(userId);
            }
            catch (Exception)
            {
                LoginImage = "account_icon.png";
            }

            OnPropertyChanged("LoginImage");
            OnPropertyChanged("LoginImage");
        }


        public ICommand LoginCommand
        {
            get
            {
                // Builds a new Command on each read; executing it needs UserDto.Id to have a
                // value.
                return new Command(async () =>
                {
                    await Navigation.PushAsync(new UserProfilePage(UserDto.Id.Value));
                });
            }
        }

        public async Task WriteMessage()
        {
            try
            {
                var response = await App.MainRoot.HiClient.AddChatByUserId(App.MainRoot.CurrentUser, UserDto.Id.Value);

                if (response.ErrorInfo == null)
                {
                    ChatInfo updatedOrInsertedChat = new ChatInfo();
                    updatedOrInsertedChat.ChatId = response.Chat.ChatId.Value;
                    updatedOrInsertedChat.UserName = response.Chat.UserName;
                    updatedOrInsertedChat.UserId = response.Chat.UserId;
                    // ChatId and UnreadMessages are read with .Value; if the server leaves either
                    // null, the exception is caught below and the chat page is not opened.
                    updatedOrInsertedChat.UnreadMessages = response.Chat.UnreadMessages.Value;
                    updatedOrInsertedChat.LastMessageStamp = response.Chat.LastMessageStamp;
                    updatedOrInsertedChat.LastChatMessage = response.Chat.LastChatMessage;
                    // IsMute is copied only when present; otherwise ChatInfo keeps its default.
                    if (response.Chat.IsMute != null)
                        updatedOrInsertedChat.IsMute = response.Chat.IsMute.Value;

                    updatedOrInsertedChat.LastHertBeat = response.Chat.LastHertBeat;
                    updatedOrInsertedChat.UserName = response.Chat.UserName;

                    // Updates the local record before the page is pushed; the page itself receives
                    // only chat id, user id and name through ChatListElement.
                    _chatRepository.UpdateChat(updatedOrInsertedChat);

                    ChatListElement rt = new ChatListElement();
                    rt.UserId = response.Chat.UserId;
                    rt.UserName = response.Chat.UserName;
                    rt.ChatId = response.Chat.ChatId.Value;

                    // Opens the messages page with an empty initial text and animation on.
                    await Navigation.PushAsync(new ChatMessagesPage(new ChatMessagesViewModel(rt, Navigation, "")), true);

                }
                else
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Models.Popups.PopupModel(response.ErrorInfo.ErrorMessage, "")));
                }
            }
            catch (FeatureNotSupportedException)
            {
            }
            catch (Exception)
            {
                // Other error has occurred.
            }

        }

        #region properties

        /// <summary>
        /// Set by CalculateRange; raising the change event here lets the value arrive after the
        /// item is already shown.
        /// </summary>
        public string Range
        {
            get
            {
                return _range;
            }
            set
            {
                _range = value;
                OnPropertyChanged("Range");
            }
        }



        public string RangeUnit
        {
            get
            {
                return _rangeUnit;
            }
            set
            {
                _rangeUnit = value;
                OnPropertyChanged("RangeUnit");
            }
        }

        #endregion


        #region Methods

        private async void CalculateRange()
        {
            try
            {

                // Asks Xamarin.Essentials for the current location; permission or availability
                // errors land in the empty catch and leave Range unset.
                var location = await Geolocation.GetLocationAsync();

                if (location != null)
                {
                    if (UserDto.Lat.HasValue && UserDto.Lon.HasValue)
                    {
                        var range = location.CalculateDistance(UserDto.Lat.Value, UserDto.Lon.Value, DistanceUnits.Kilometers);

                        // Above 1 km the value is shown in km with one decimal, e.g. 2.345 gives
                        // "2.3". Otherwise it is shown in metres with no decimals, e.g. 0.4 gives
                        // "400", and exactly 1 gives "1,000" m under a culture using comma
                        // grouping.
                        if (range > 1)
                        {
                            Range = range.ToString("N1");
                            RangeUnit = "km";
                        }
                        else
                        {
                            Range = (range * 1000).ToString("N0");
                            RangeUnit = "m";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Backing fields for Range and RangeUnit; writing them directly skips the change events.
        /// </summary>
        public string _range;
        public string _rangeUnit;

        #endregion
    }
}
