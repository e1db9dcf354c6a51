/*
 * Holds one chat's display state as bindable properties, plus two commands. MuteClick flips the
 * mute flag on the server and then in the local chat table, LoginCommand opens the other user's
 * profile, and Init loads the user's picture. The computed properties UnreadMessagesVisable,
 * LastMessageStampDesc and BackGroundColor have no setters, so the setters they depend on raise
 * their change notifications.
 */
using System;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Models
{
    /// <summary>
    /// One chat in the chat list and the header of an open conversation.
    /// </summary>
    public class ChatListElement : BaseViewModel
    {
        long _chatId;
        long? _userId;
        string _userName;
        int _unreadMessages;
        DateTime? _lastMessageStamp;
        string _lastMessage;
        bool _isMute;
        DateTime? _lastHeartBeat;
        ImageSource _loginImage;

        public long ChatId { get { return _chatId; } set { SetProperty(ref _chatId, value); } }
        public long? UserId { get { return _userId; } set { SetProperty(ref _userId, value); } }
        public string UserName { get { return _userName; } set { SetProperty(ref _userName, value); } }
        public string LastMessage { get { return _lastMessage; } set { SetProperty(ref _lastMessage, value); } }
        public bool IsMute { get { return _isMute; } set { SetProperty(ref _isMute, value); } }
        public ImageSource LoginImage { get { return _loginImage; } set { SetProperty(ref _loginImage, value); } }

        public int UnreadMessages
        {
            get { return _unreadMessages; }
            // UnreadMessagesVisable is derived from this value, so its change is announced here
            // too; e.g. going from 0 to 3 unread shows the badge.
            set { SetProperty(ref _unreadMessages, value, onChanged: () => OnPropertyChanged(nameof(UnreadMessagesVisable))); }
        }

        public bool UnreadMessagesVisable => UnreadMessages > 0;

        public DateTime? LastMessageStamp
        {
            get { return _lastMessageStamp; }
            set { SetProperty(ref _lastMessageStamp, value, onChanged: () => OnPropertyChanged(nameof(LastMessageStampDesc))); }
        }

        /// <summary>
        /// Recomputed from the current time on each read, e.g. a stamp 90 minutes old gives "1
        /// godz. temu". It is empty when there is no stamp.
        /// </summary>
        public string LastMessageStampDesc => LastMessageStamp.HasValue ? Library.Common.DateTimeTranslate.GetDelayString(LastMessageStamp.Value) : "";

        public DateTime? LastHeartBeat
        {
            get { return _lastHeartBeat; }
            // BackGroundColor also depends on the current time, but its change is announced only
            // when a new heartbeat stamp is set here.
            set { SetProperty(ref _lastHeartBeat, value, onChanged: () => OnPropertyChanged(nameof(BackGroundColor))); }
        }

        /// <summary>
        /// The online dot: green when the user was seen in the last five minutes.
        /// </summary>
        public Color BackGroundColor => LastHeartBeat.HasValue && DateTime.Now - LastHeartBeat.Value < TimeSpan.FromMinutes(5) ? Color.Green : Color.LightGray;

        public ICommand MuteClick { get; }
        public ICommand LoginCommand { get; }

        public ChatListElement()
        {
            MuteClick = new Command(async () =>
            {
                try
                {
                    // The target value comes from the current flag, and IsMute changes only after
                    // the server accepts it, so a failed call leaves the switch as it was.
                    bool mute = !IsMute;
                    var response = await App.MainRoot.HiClient.Mute(App.MainRoot.CurrentUser, ChatId, mute);
                    // A server-side error becomes an exception so that the same catch shows it as
                    // a popup.
                    if (response.ErrorInfo != null)
                    {
                        throw new Exception(response.ErrorInfo.ErrorMessage);
                    }
                    IsMute = mute;
                    var chatRepository = new ChatRepository(App.MainRoot.HiDatabaseContext);
                    var chat = chatRepository.GetById(ChatId);
                    // When no local row has this id, only the server and this object are updated.
                    if (chat != null)
                    {
                        chat.IsMute = mute;
                        App.MainRoot.HiDatabaseContext.SaveChanges();
                    }
                }
                catch (Exception e)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Popups.PopupModel(e.Message)), true);
                }
            });

            LoginCommand = new Command(async () =>
            {
                // Without a user id, the tap does nothing.
                if (UserId.HasValue)
                {
                    await App.GetMainPage().Detail.Navigation.PushAsync(new UserProfilePage(UserId.Value));
                }
            });
        }

        public async void Init()
        {
            try
            {
                // A null UserId throws here, inside the try, so it falls back to the bundled
                // account icon just as a failed download does. Because Init is async void, it
                // returns before the picture arrives.
                LoginImage = await App.MainRoot.GetUserIcon(UserId.Value);
            }
            catch (Exception)
            {
                LoginImage = "account_icon.png";
            }
        }
    }
}
