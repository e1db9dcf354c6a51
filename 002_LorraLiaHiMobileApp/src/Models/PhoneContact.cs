/*
 * Contact-list row for a phone contact that may or may not be linked to an app user. Setting
 * UserId to a positive value starts loading the user's icon, while IsBelongsToHi and
 * IsNotBelongsToHi depend only on whether UserId has a value. SelectCommand either composes an
 * invitation SMS to the contact's number or opens an in-app chat with the linked user. Opening a
 * chat first requests it from the server and stores it locally. Navigation must be set before the
 * navigating commands run.
 */
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Models
{
    public class PhoneContact : BaseViewModel
    {
        public PhoneContact()
        {
            // Init only builds SelectCommand and awaits nothing, so it completes inside the
            // constructor.
            Init();
        }

        public ICommand SelectCommand { get; private set; }

        public ICommand LoginCommand
        {
            get
            {
                // Builds a new Command on each read; executing it needs UserId to have a value,
                // otherwise .Value throws.
                return new Command(async () =>
                {
                    await Navigation.PushAsync(new UserProfilePage(UserId.Value));
                });
            }
        }

        public async void Init()
        {
            SelectCommand = new Command<string>((selectedTab) =>
            {
                switch (selectedTab)
                {
                    // Builds the invitation text with the number passed through
                    // Uri.EscapeDataString, so characters such as '+' and spaces are
                    // percent-encoded in the query, and sends it to that same number; PhoneNumber
                    // must be set.
                    case "WriteSms":
                        {
                            SendSms("Cześć, od jakiegoś czasu używam aplikacji HI, świetne tam mają imprezy. Zarejestruj się uzywając tego linku https://invite.example/register/12345677?Phone=" + Uri.EscapeDataString(this.PhoneNumber.Number) + " a obydwoje uzyskamy dodatkowe profity", PhoneNumber.Number);
                            break;
                        }
                    case "WriteMessage":
                        {
                            // Opens a chat with a short greeting passed on as the message text;
                            // requires UserId to have a value.
                            WriteMessage("Cześć", UserId.Value);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            });
        }

        public string DisplayName { get; set; }

        public PhoneNumber PhoneNumber { get; set; }

        private long? _userId;
        public long? UserId
        {
            get
            {
                return _userId;

            }
            set
            {
                _userId = value;

                // Only positive ids load an icon; null or 0 leaves LoginImage as it was.
                if (_userId.HasValue && _userId.Value > 0)
                {
                    InitPhoto();
                }
            }
        }

        public bool IsNotBelongsToHi
        {
            get
            {
                // A UserId of 0 still counts as belonging, although no icon is loaded for it; the
                // empty setter discards writes.
                return !UserId.HasValue;
            }
            set
            {

            }

        }

        public bool IsBelongsToHi
        {
            get
            {
                return UserId.HasValue;
            }
            set
            {

            }

        }

        public ImageSource LoginImage { get; set; }


        /// <summary>
        /// async void, started from the UserId setter. Any failure, including a missing UserId,
        /// falls back to "account_icon.png", and the change event is raised in both cases.
        /// </summary>
        public async void InitPhoto()
        {
            try
            {
                var userId = UserId.Value;
                LoginImage = await App.MainRoot.GetUserIcon(userId);
            }
            catch (Exception)
            {
                LoginImage = "account_icon.png";
            }

            OnPropertyChanged("LoginImage");
        }

        /// <summary>
        /// userId is not used; the chat is opened for this contact's UserId.
        /// </summary>
        public async Task WriteMessage(string messageText, long userId)
        {
            try
            {
                // Requests the chat for this contact's UserId from the server; only a response
                // without ErrorInfo reaches the local store and navigation.
                var response = await App.MainRoot.HiClient.AddChatByUserId(App.MainRoot.CurrentUser, UserId.Value);

                if (response.ErrorInfo == null)
                {
                    // Saves the chat locally before the page opens. A minimal ChatListElement
                    // carrying user id, name and chat id then seeds the messages view model along
                    // with messageText.
                    new HiDataBase.Repositories.ChatRepository(App.MainRoot.HiDatabaseContext).UpdateChat(response.Chat);
                    ChatListElement rt = new ChatListElement();
                    rt.UserId = response.Chat.UserId;
                    rt.UserName = response.Chat.UserName;
                    rt.ChatId = response.Chat.ChatId.Value;

                    await Navigation.PushAsync(new ChatMessagesPage(new ChatMessagesViewModel(rt, Navigation, messageText)), true);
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

        public async Task SendSms(string messageText, string recipient)
        {
            try
            {
                var message = new SmsMessage(messageText, recipient);
                // Opens the device's SMS composer with text and recipient filled in; errors are
                // swallowed, so callers get no signal.
                await Sms.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException)
            {
                // Sms is not supported on this device.
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }
    }
}
