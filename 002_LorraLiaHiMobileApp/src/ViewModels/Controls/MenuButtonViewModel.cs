/*
 * Drives the shared top menu bar: unread message and notification badges, a back or menu button,
 * login and chat shortcuts, and a pop-up preview of the newest chat message. The constructor
 * subscribes to the "RefreshMenu" message from MainRoot and wires commands that mostly route
 * through NavigateFromMenu to a MenuPageType. InitAfterLoged loads the counts from the web
 * service, and calls to NewMessage and NewNotification then raise them locally.
 * ChatLastMessageStackLayout must be set before a message arrives, because the preview animates
 * that frame directly.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Models.ListViewItems;

namespace LorraLia.Hi.MobileApp.ViewModels.Controls
{
    public class MenuButtonViewModel : BaseViewModel, IChatReviver
    {
        ChatRepository _chatRepository;
        public StackLayout QrCodeButton;
        public StackLayout NotificationButton;
        #region PrivateFields

        const int _fadeTime = 150;

        private int _unreadMessages;
        private int _unreadNotifications;
        private bool _showBackButton;
        private bool _notificationMenuIsVisible;
        private bool _qrMenuIsVisible;
        #endregion

        #region PublicFields

        /// <summary>
        /// Each setter notifies the count and every property derived from it, so all the badges
        /// bound to them update together.
        /// </summary>
        public int UnreadMessages { get { return _unreadMessages; } set { _unreadMessages = value; OnPropertyChanged(nameof(UnreadMessages)); OnPropertyChanged(nameof(IsUnreadMessages)); OnPropertyChanged(nameof(UnreadMessagesAndNotification)); OnPropertyChanged(nameof(IsUnreadMessagesOrNotifications)); } }

        public int UnreadNotifications { get { return _unreadNotifications; } set { _unreadNotifications = value; OnPropertyChanged(nameof(UnreadNotifications)); OnPropertyChanged(nameof(IsUnreadNotifications)); OnPropertyChanged(nameof(UnreadMessagesAndNotification)); OnPropertyChanged(nameof(IsUnreadMessagesOrNotifications)); } }

        /// <summary>
        /// For example, 3 unread messages and 2 notifications give 5.
        /// </summary>
        public int UnreadMessagesAndNotification { get { return UnreadNotifications + UnreadMessages; } }

        public bool IsUnreadMessages { get { return _unreadMessages > 0; } }

        public bool IsUnreadNotifications { get { return _unreadNotifications > 0; } }

        public bool IsUnreadMessagesOrNotifications { get { return _unreadMessages > 0 || _unreadNotifications > 0; } }

        public bool IsNotSelectedRecommender { get; set; }

        public string LastMessage { get; set; }
        public string LastMessageStamp { get; set; }
        public string LastMessageUserName { get; set; }

        /// <summary>
        /// ShowMenu is derived as the inverse, so the setter notifies both properties.
        /// </summary>
        public bool ShowBackButton { get { return _showBackButton; } set { _showBackButton = value; OnPropertyChanged(nameof(ShowBackButton)); OnPropertyChanged(nameof(ShowMenu)); } }

        public bool ShowMenu { get { return !ShowBackButton; } }

        public bool IsVisible { get { return _isVisible; } set { SetProperty(ref _isVisible, value); } }

        public bool NotificationMenuIsVisible { get { return _notificationMenuIsVisible; } set { SetProperty(ref _notificationMenuIsVisible, value); } }

        public bool QrMenuIsVisible { get { return _qrMenuIsVisible; } set { SetProperty(ref _qrMenuIsVisible, value); } }

        /// <summary>
        /// Logged-in state is inferred from a loaded MyAccount, not from CurrentUser, and bindings
        /// see a change only when IsLogin is notified.
        /// </summary>
        public bool IsLogin { get { if (App.MainRoot?.MyAccount != null) return true; return false; } }


        public ICommand BackCommand { get; private set; }
        public ICommand ShowMenuCommand { get; private set; }

        public ICommand ChatCommand { get; private set; }
        public ICommand UseTicketCommand { get; private set; }
        public ICommand SetRecommenderCommand { get; private set; }
        public ICommand OpenRecommendationPage { get; private set; }
        public ICommand NotificationListCommand { get; private set; }
        public ICommand LoginCommand { get; private set; }
        #endregion

        #region Execution

        private bool _isVisible = true;

        public MenuButtonViewModel()
        {
            _chatRepository = new ChatRepository(App.MainRoot.HiDatabaseContext); 
            // The handler runs only for messages whose sender is a MainRoot; RefreshPage is
            // started without being awaited.
            MessagingCenter.Subscribe<MainRoot>(this, "RefreshMenu", (obj) =>
            {
                RefreshPage();
            });

            BackCommand = new Command(() =>
            {
                // With one page or fewer on the stack there is nothing to pop, so it goes to the
                // main page instead; neither call is awaited.
                if (Navigation.NavigationStack.Count <= 1)
                    App.GetMainPage().NavigateFromMenu((int)MenuPageType.Main);
                else
                    Navigation.PopAsync();
            });

            ShowMenuCommand = new Command(() =>
            {
                App.GetMainPage().IsPresented = true;
            });

            ChatCommand = new Command(async () =>
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Chat);

            });

            UseTicketCommand = new Command(async () =>
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.UseTicket);
            });

            SetRecommenderCommand = new Command(async () =>
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.SetRecommender);
            });

            OpenRecommendationPage = new Command(async () =>
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Recommendation);
            });

            NotificationListCommand = new Command(async () =>
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Notification);
            });

            LoginCommand = new Command(async () =>
            {
                // Logged-in users go to their account page and everyone else to the login page.
                if (App.MainRoot.MyAccount != null)
                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.MyAccount);
                else
                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Login);

            });

        }

        #endregion

        /// <summary>
        /// The counts change only when the response has UnreadMessages. UnreadNotifications and
        /// RecommenderIsSelected are then read with .Value. Any exception, from the call or from a
        /// null there, is swallowed, so a value already set before it stays set.
        /// </summary>
        public async Task InitAfterLoged()
        {
            try
            {
                var result = await App.MainRoot.HiClient.GetUnreadMessages(App.MainRoot.CurrentUser);
                if (result.UnreadMessages != null)
                {
                    UnreadMessages = result.UnreadMessages.Value;
                    UnreadNotifications = result.UnreadNotifications.Value;
                    // IsNotSelectedRecommender has no notifying setter; RefreshPage raises its
                    // change afterwards.
                    IsNotSelectedRecommender = !result.RecommenderIsSelected.Value;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This text-only overload does nothing here; updates come through the ChatMessageInfo
        /// overload.
        /// </summary>
        public void NewMessage(string sender, string message, int totalUnread)
        {
        }

        public void NewMessage(ChatMessageInfo messageImage)
        {
            // The message is counted and stored before the preview starts, because ShowMessage
            // reads the chat back from the same repository by ChatId. The preview is not awaited,
            // so the caller returns before the animation ends.
            UnreadMessages++;
            _chatRepository.UpdateChat(messageImage);
            ShowMessage(messageImage);

        }

        public void NewNotification()
        {
            UnreadNotifications++;
        }

        public Frame ChatLastMessageStackLayout { get; set; }

        /// <summary>
        /// Wiadomość wyskakująca
        /// </summary>
        /// <param name="messageImage"></param>
        private async void ShowMessage(ChatMessageInfo messageImage)
        {
            // ChatId, the chat's UserId and SendStamp are all read with .Value and throw when
            // missing.
            var chat = _chatRepository.GetById(messageImage.ChatId.Value);
            long userId = chat.UserId.Value;
            ChatImage = await App.MainRoot.GetUserIcon(userId);
            LastMessage = messageImage.MessageContant;
            // Shown in local time on a 24-hour clock, for example 14:05:09.
            LastMessageStamp = messageImage.SendStamp.Value.ToLocalTime().ToString("HH:mm:ss");
            LastMessageUserName = chat.UserName;
            OnPropertyChanged(nameof(LastMessage));
            OnPropertyChanged(nameof(LastMessageStamp));
            OnPropertyChanged(nameof(LastMessageUserName));
            try
            {
                OnPropertyChanged(nameof(ChatImage));
            }
            catch (Exception)
            {
            }

            // Preview timing is a 1 s fade in, 5 s on screen and a 1 s fade out, about 7 s in all,
            // and then the frame is hidden again.
            ChatLastMessageStackLayout.IsVisible = true;
            await ChatLastMessageStackLayout.FadeTo(1, 1000);
            await Task.Delay(5000);
            await ChatLastMessageStackLayout.FadeTo(0, 1000);
            ChatLastMessageStackLayout.IsVisible = false;
        }

        public ImageSource LoginImage
        {
            get
            {
                // Priority: the account's base64 picture, decoded each time the stream is
                // requested; otherwise a bundled account icon when logged in; otherwise null when
                // no account is loaded.
                if (App.MainRoot?.MyAccount?.PictureBase64 != null)
                    return ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(App.MainRoot?.MyAccount?.PictureBase64)));
                if (App.MainRoot?.MyAccount != null)
                    return "account_icon.png";
                return null;
            }
        }

        public ImageSource ChatImage { get; set; }

        /// <summary>
        /// Reloads the counts, then notifies properties that have no notifying setter of their own,
        /// such as LoginImage and IsLogin; the count notifications repeat what the setters already
        /// raised.
        /// </summary>
        public async Task RefreshPage()
        {
            await InitAfterLoged();
            OnPropertyChanged(nameof(LoginImage));
            OnPropertyChanged(nameof(UnreadMessages));
            OnPropertyChanged(nameof(IsUnreadMessages));
            OnPropertyChanged(nameof(UnreadNotifications));
            OnPropertyChanged(nameof(UnreadMessagesAndNotification));
            OnPropertyChanged(nameof(IsNotSelectedRecommender));
            OnPropertyChanged(nameof(IsLogin));
        }

    }
}
