/*
 * Drives one conversation page by building message views by hand into a StackLayout and keeping a
 * matching ChatMessageListElement for each in ChatMessages. InitMyChatMessages clears both lists,
 * awaits SynchronizeWithServer to write the server's new messages into the local store, then loads
 * a batch from the repository and scrolls to the bottom. LoadNext10 prepends older stored
 * messages, triggered by RefreshCommand or ItemAppearing, and NewMessage appends live messages for
 * this chat. Text is sent through the shared chat manager, and camera or gallery media are read
 * into memory, base64-encoded, size-checked and sent the same way. ListView and ListScrollView
 * must be assigned before any load or init method runs, because every one of them touches both.
 */
using LorraLia.Hi.MobileApp.CustomControls;
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.HiDataBase.Tables;
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class ChatMessagesViewModel : BaseViewModel, IChatReviver
    {
        private string _newTextMessage;
        /// <summary>
        /// Recipient for every send; set once in the constructor from the chat partner's UserId.
        /// </summary>
        public long ToUserId;
        private bool _isSelectMyMessage;
        private bool _isServerSynchronize;
        /// <summary>
        /// RemoveMessage reads .Value, so this must hold the selected message's id before a removal
        /// is confirmed.
        /// </summary>
        private long? SelectMessageId { get; set; }
        /// <summary>
        /// Built in the constructor over the app-wide database context; it reads stored messages
        /// and records server and removal changes.
        /// </summary>
        private ChatMessageRepository _chatRepository;
        private bool _isRefreshing;
        private bool _isShowOptions;
        private bool _isSendingNow;
        private long _viewMessages;
        private long _totalMessages; 
        /// <summary>
        /// True while InitMyChatMessages rebuilds the list, so that ItemAppearing does not start
        /// paging in the middle of it.
        /// </summary>
        private bool _isInit;
        public ChatListElement ChatListElement { get; set; }
        public ObservableCollection<ChatMessageListElement> ChatMessages { get; set; }
        /// <summary>
        /// A StackLayout rather than a list control; views are inserted and removed by hand at the
        /// same positions as their elements in ChatMessages.
        /// </summary>
        public StackLayout ListView { get; set; }
        public ScrollView ListScrollView { get; set; }
        /// <summary>
        /// Optional editor that SendCommand refocuses before and after each action, so sending does
        /// not leave the text field.
        /// </summary>
        public EditorXF EditorXF { get; set; }


        /// <summary>
        /// Besides raising its own change, the setter switches the send button: null or empty text
        /// gives the disabled image and SendMessageIsEnable false, and any other text enables it.
        /// </summary>
        public string NewTextMessage
        {
            get
            {
                return _newTextMessage;
            }
            set
            {
                _newTextMessage = value;
                OnPropertyChanged("NewTextMessage");


                if (string.IsNullOrEmpty(_newTextMessage))
                {
                    SendMessageImage = "SendMessageDisable.png";
                    SendMessageIsEnable = false;
                } else
                {
                    SendMessageImage = "SendMessage.png";
                    SendMessageIsEnable = true;
                }
                OnPropertyChanged("SendMessageImage");
                OnPropertyChanged("SendMessageIsEnable");
            }
        }

        /// <summary>
        /// The getter builds a new Command on every read; it pops the page without awaiting.
        /// </summary>
        public ICommand BackCommand => new Command(() =>
        {
            Navigation.PopAsync();
        });

    
        public ImageSource LoginImage { get; set; }

        public ImageSource UserImage { get; set; }
        public ICommand SendCommand { get; private set; }
        /// <summary>
        /// Starts on the disabled image; the constructor then sets NewTextMessage, which resets
        /// both send-button properties.
        /// </summary>
        public ImageSource SendMessageImage { get; set; } = "SendMessageDisable.png";
        public bool SendMessageIsEnable { get; set; } 

        public ICommand RemoveMessage { get; private set; }
        public ICommand ShowChatMenu { get; private set; }
        public ICommand MuteClick { get; private set; }
        /// <summary>
        /// Its setter raises no change, so ShowChatMenu raises ShowChatMenuIsVisable itself after
        /// toggling.
        /// </summary>
        public bool ShowChatMenuIsVisable { get; set; }
        public bool IsSelectMyMessage
        {
            get
            {
                return _isSelectMyMessage;
            }
            set
            {
                _isSelectMyMessage = value;
                OnPropertyChanged("IsSelectMyMessage");
            }
        }
        public bool  IsServerSynchronize
        {
            get
            {
                return _isServerSynchronize;
            }
            set
            {
                _isServerSynchronize = value;
                OnPropertyChanged("IsServerSynchronize");
            }
        }

        /// <summary>
        /// The constructor sets up state, registers this page with the chat manager, wires every
        /// command and the RemoveStack subscription, and starts loading the partner's icon. It
        /// loads no messages; InitMyChatMessages does that.
        /// </summary>
        public ChatMessagesViewModel(ChatListElement chatListElement, 
            INavigation navigation, 
            string defaultMessage = "",
            EditorXF editorXF = null)
        {
            if (editorXF != null)
                this.EditorXF = editorXF;

            ChatMessages = new ObservableCollection<ChatMessageListElement>();
            ChatListElement = chatListElement;
            this.Navigation = navigation;
            // Goes through the setter so the send button matches the default text; the default ""
            // leaves it disabled.
            NewTextMessage = defaultMessage;
            // Makes this instance the chat manager's current chat page; a later page's constructor
            // overwrites the registration.
            App.MainRoot.ChatManager.ChatMessage = this;
            _chatRepository = new ChatMessageRepository(App.MainRoot.HiDatabaseContext);
            Title = ChatListElement.UserName;
            // Both branches yield ChatListElement.UserId.Value, so ToUserId is the partner's id
            // either way, and a null UserId throws InvalidOperationException here.
            ToUserId = ChatListElement.UserId == App.MainRoot.CurrentUser.UserId ? ChatListElement.UserId.Value : ChatListElement.UserId.Value;
            // The string argument selects the action; an unrecognised one only refocuses the
            // editor. Any exception thrown here shows a connection-error popup.
            SendCommand = new Command<string>(async (arg) =>
            {
                try
                {
                    if (EditorXF != null)
                        EditorXF.Focus();
                    switch (arg)
                    {
                        case "SendMessageText":
                            // An empty message shows an alert and returns before the second focus
                            // call.
                            if (string.IsNullOrEmpty(NewTextMessage))
                            {
                                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Nie można wysyłać pystych wiadomości?", "Uzupełnij treść", "Ok")));
                                return;
                            }
                            await App.MainRoot.ChatManager.SendTextMessage(this.ToUserId, NewTextMessage);
                            // Cleared only after SendTextMessage completes; if the send throws,
                            // the text is kept and the catch shows the popup.
                            NewTextMessage = "";
                            break;
                        case "SendImage":
                            // The media senders are async void and are not awaited; they catch
                            // their own exceptions, so none reach the catch below.
                            SendImage();
                            break;
                        case "SendVideo":
                            SendVideo();
                            break;
                        case "SendImageFromGallery":
                            SendImageFromGallery();
                            break;
                        case "SendVideoFromGallery":
                            SendVideoFromGallery();
                            break;
                        case "ShowOptions":
                            ShowOptions();
                            break;
                    }
                    if (EditorXF != null)
                        EditorXF.Focus();
                } catch (Exception ex)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Czy na pewno masz dostęp do Internetu?","Błąd połączenia","Ok")));
                }
            });
            // Shows a yes/no popup, then listens for the PopupViewModel's "PopupResponse" message
            // carrying the answer. The handler unsubscribes in finally, so each confirmation
            // handles exactly one answer.
            RemoveMessage = new Command<string>(async (arg) =>
            {
                try
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Czy usunąć tę wiadomość ?", "Usuń wiadomość", "Tak", "Nie")));

                    MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
                    {
                        try
                        {
                            if (popupResponse)
                            {
                                // The message is removed on the server first; the local store and
                                // both view lists change only if CheckResponse accepts the reply.
                                RemoveMyMessageResponse resposne = await App.MainRoot.HiClient.RemoveMyMessage(App.MainRoot.CurrentUser, SelectMessageId.Value);
                                if (await App.MainRoot.CheckResponse(resposne.ErrorInfo,"Wiadomość usunięta."))
                                {
                                    _chatRepository.RemoveMyMessage(SelectMessageId.Value);
                                    // When no element has that id, chatMessage is null and the
                                    // next line throws, which the catch turns into a popup showing
                                    // the exception text.
                                    var chatMessage = ChatMessages.Where(p => p.ChatMessageId == SelectMessageId.Value).FirstOrDefault();
                                    ListView.Children.Remove(chatMessage.View);
                                    ChatMessages.Remove(chatMessage);
                                }
                            }
                           
                        }
                        catch (Exception ex)
                        {
                            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message, "")));
                        }
                        finally
                        {
                            MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                            IsBusy = false;
                        }
                    });
                }
                catch (Exception ex)
                {

                }
            });
            // Pull-to-refresh pages in older messages; LoadNext10 clears IsRefreshing when it
            // finishes.
            RefreshCommand = new Command(() =>
            {
                LoadNext10();

            });
            ShowChatMenu = new Command(() =>
            {
                ShowChatMenuIsVisable = !ShowChatMenuIsVisable;
                OnPropertyChanged("ShowChatMenuIsVisable");

            });
            // Removes only the view whose BindingContext is the sending element; the element
            // itself stays in ChatMessages.
            MessagingCenter.Subscribe<ChatMessageListElement, long>(this, "RemoveStack", (sender, popupResponse) =>
            {
                var listmessage = ListView.Children.Where(p => p.BindingContext == sender).FirstOrDefault();
                if (listmessage != null)
                    ListView.Children.Remove(listmessage);
            });
            MuteClick = new Command(() =>
            {
                CheckBoxMuteClick();

            });

            // Fire-and-forget: the async void call returns at its first await, and LoginImage is
            // filled in later.
            InitPhoto();

        }

        /// <summary>
        /// Gathers the ids of all loaded messages and asks the repository for stored ones of this
        /// chat outside that set. Each result is inserted at index 0 of both lists, so the batch
        /// shows in reverse order above the old top. For example, with ids 5, 6 and 7 loaded and
        /// [A, B] returned, the order becomes B, A, 5, 6, 7. Exceptions are swallowed, and
        /// IsRefreshing ends false on every path.
        /// </summary>
        void LoadNext10()
        {
            try
            {


                List<long> NotUsedMessages = new List<long>();
                foreach (var item in ChatMessages)
                {
                    NotUsedMessages.Add(item.ChatMessageId);
                }
                // The exclusion list makes repeated calls move further back instead of returning
                // the same messages.
                var list = _chatRepository.Get10ChatMessages(ChatListElement.ChatId, NotUsedMessages);
                if (list == null || (list != null && list.Count == 0))
                {
                    IsRefreshing = false;
                    return;
                }
                // Captured before inserting, so it is the old top view, and the scroll below keeps
                // the reader at the same place.
                var lastItem = ListView.Children.FirstOrDefault();
                foreach (var item in list)
                {
                    ChatMessageListElement listElement = new ChatMessageListElement(Navigation)
                    {
                        ChatId = item.ChatId,
                        SendByMe = item.SendByMe,
                        MessageTypeId = item.MessageTypeId,
                        MessageContant = item.MessageContent,
                        SendStamp = item.SendStamp,
                        IsRecived = item.ReciveStamp.HasValue ? true : false,
                        ChatMessageId = item.Id
                    };

                    // Type 1 gets a text view and type 2 an image or video view. Other types, and
                    // type-2 items that are neither image nor video, get no view but still go into
                    // ChatMessages, so the two lists can differ in length.
                    switch (item.MessageTypeId)
                    {
                        case 1:
                            var messageText = new ChatMessageText();
                            messageText.BindingContext = listElement;
                            listElement.View = messageText;
                            ListView.Children.Insert(0, messageText);
                            break;
                        case 2:
                            if (listElement.IsImage)
                            {
                                var image = new ChatMessageImage();
                                image.BindingContext = listElement;
                                listElement.View = image;
                                ListView.Children.Insert(0, image);
                                listElement.InitPhoto();
                            }
                            else if (listElement.IsVideo)
                            {
                                var video = new ChatMessageVideo();
                                video.BindingContext = listElement;
                                listElement.View = video;
                                ListView.Children.Insert(0, video);
                                listElement.InitVideo();
                            }
                            break;
                        default:
                            break;
                    }
                    ChatMessages.Insert(0, listElement);
                }
                if (lastItem != null)
                    ListScrollView.ScrollToAsync(lastItem, ScrollToPosition.End, false);
                ViewMessages = ChatMessages.Count;
            }
            catch
            {

            }
            IsRefreshing = false;
        }
        public void CheckBoxMuteClick()
        {
            // Delegates to the chat list element's mute command, so muting state lives there, not
            // here.
            ChatListElement.MuteClick.Execute(null);
        }
        /// <summary>
        /// Loads the partner's icon. Any failure, including a null UserId, falls back to
        /// account_icon.png, and a single change notification follows either way.
        /// </summary>
        public async void InitPhoto()
        {
            try
            {
                var user = ChatListElement.UserId.Value;
                LoginImage = await App.MainRoot.GetUserIcon(user);
            }
            catch (Exception ex)
            {
                LoginImage = "account_icon.png";
            }
            OnPropertyChanged("LoginImage");
        }

        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                _isRefreshing = value;
                OnPropertyChanged("IsRefreshing");
            }
        }
        public bool IsShowOptions
        {
            get
            {
                return _isShowOptions;
            }
            set
            {
                _isShowOptions = value;
                OnPropertyChanged("IsShowOptions");
            }
        }

        public bool IsSendingNow
        {
            get
            {
                return _isSendingNow;
            }
            set
            {
                _isSendingNow = value;
                OnPropertyChanged("IsSendingNow");
            }
        }
        public long ViewMessages
        {
            get
            {
                return _viewMessages;
            }
            set
            {
                _viewMessages = value;
                OnPropertyChanged("ViewMessages");
            }
        }

        public long TotalMessages
        {
            get
            {
                return _totalMessages;
            }
            set
            {
                _totalMessages = value;
                OnPropertyChanged("TotalMessages");
            }
        }

        /// <summary>
        /// Toggles the options panel; IsShowOptions raises the change.
        /// </summary>
        public async void ShowOptions()
        {
            try
            {
                IsShowOptions = !IsShowOptions;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Pages in older messages when the first element of ChatMessages appears. It is skipped
        /// while busy, while the list is empty, or while InitMyChatMessages is running.
        /// </summary>
        public void ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (this.IsBusy || ChatMessages.Count == 0 || _isInit)
                return;
            if (e.Item == ChatMessages[0])
            {
                LoadNext10();
            }
        }
        /// <summary>
        /// Gallery video: checks the Photos permission, asks for it if missing, and shows an alert
        /// and stops if it is still not granted. A picked file is read fully into memory, encoded
        /// and sent through the same SendImageMessage call used for photos. Cancelling the picker
        /// returns null and sends nothing.
        /// </summary>
        public async void SendVideoFromGallery()
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Photos);
                if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var status2 = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Photos });
                    if (status2[Permission.Photos] != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak uprawnień do galerii", "")));
                        return;
                    }
                }
                MediaFile picture = await CrossMedia.Current.PickVideoAsync();
                if (picture != null)
                {
                    // Set only once a file exists; the finally resets it on every path, including
                    // the size-limit return.
                    IsSendingNow = true;
                    Stream stream = picture.GetStream();
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);

                    // The extension keeps its dot, for example ".mp4". A path with no dot gives
                    // -1, Substring throws, and the empty catch drops the send.
                    int pos = picture.Path.LastIndexOf('.');
                    var extension = picture.Path.Substring(pos);
                    var videoString = Convert.ToBase64String(bytes);
                    // The cap is on base64 characters. Base64 turns every 3 bytes into 4
                    // characters, so 19,000,000 characters is about 14,250,000 raw bytes.
                    if (videoString.Length > 19000000)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Przekazywany plik jest zbyt duży. Maksymalnie 15 MB", "")));
                        return;
                    }
                    await App.MainRoot.ChatManager.SendImageMessage(this.ToUserId, videoString, extension);
                }

            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsSendingNow = false;
            }
        }
        /// <summary>
        /// Same flow as SendVideoFromGallery, but it picks a photo scaled with PhotoSize.Small
        /// before it is read and encoded.
        /// </summary>
        public async void SendImageFromGallery()
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Photos);
                if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var status2 = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Photos });
                    if (status2[Permission.Photos] != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak uprawnień do galerii", "")));
                        return;
                    }
                }
                // PhotoSize.Small shrinks the picked image before it is read, which keeps it
                // further below the base64 cap.
                MediaFile picture = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions() { PhotoSize = PhotoSize.Small });
                if (picture != null)
                {
                    IsSendingNow = true;
                    Stream stream = picture.GetStream();
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);

                    int pos = picture.Path.LastIndexOf('.');
                    var extension = picture.Path.Substring(pos);
                    var photoResponse = Convert.ToBase64String(bytes);
                    if (photoResponse.Length > 19000000)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Przekazywany plik jest zbyt duży. Maksymalnie 15 MB", "")));
                        return;
                    }
                    await App.MainRoot.ChatManager.SendImageMessage(this.ToUserId, photoResponse, extension);
                }
                return;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsSendingNow = false;
            }
        }
        /// <summary>
        /// Camera video: same permission, read, encode, size-check and send flow as the gallery
        /// methods, but it checks and requests the Camera permission.
        /// </summary>
        public async void SendVideo()
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var status2 = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
                    if (status2[Permission.Camera] != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak uprawnień do kamery", "")));
                        return;
                    }
                }
                // Medium quality with a desired size of 15,000,000 bytes applies to the recording,
                // while the base64 check below still enforces its own cap.
                StoreVideoOptions options = new StoreVideoOptions() { Quality = VideoQuality.Medium, DesiredSize = 15000000L };
          
                MediaFile picture = await CrossMedia.Current.TakeVideoAsync(options);
                if (picture != null)
                {
                    IsSendingNow = true;
                    Stream stream = picture.GetStream();
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);

                    int pos = picture.Path.LastIndexOf('.');
                    var extension = picture.Path.Substring(pos);
                    var photoResponse = Convert.ToBase64String(bytes);
                    if(photoResponse.Length > 19000000)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Przekazywany plik jest zbyt duży. Maksymalnie 15 MB", "")));
                        return;
                    }
                    await App.MainRoot.ChatManager.SendImageMessage(this.ToUserId, photoResponse, extension);
                }

            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsSendingNow = false;
            }
        }
        /// <summary>
        /// Camera photo: checks and requests the Camera permission, takes a small photo, then
        /// reads, encodes, size-checks and sends it like the other media senders.
        /// </summary>
        public async void SendImage()
        {
            try { 
                    var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                    if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                    var status2 = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
                    if (status2[Permission.Camera] != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                        {
                            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak uprawnień do kamery", "")));
                        return;
                        }
                    }
           
                MediaFile picture = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions() { PhotoSize = PhotoSize.Small });
                if (picture != null)
                {
                    IsSendingNow = true;
                    Stream stream = picture.GetStream();
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);

                    int pos = picture.Path.LastIndexOf('.');
                    var extension = picture.Path.Substring(pos);
                    var photoResponse = Convert.ToBase64String(bytes);
                    if (photoResponse.Length > 19000000)
                    {
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Przekazywany plik jest zbyt duży. Maksymalnie 15 MB", "")));
                        return;
                    }
                    await App.MainRoot.ChatManager.SendImageMessage(this.ToUserId, photoResponse, extension);
            }
            }
            catch (Exception ex)
            {
            } finally
            {
                IsSendingNow = false;
            }
        }
        /// <summary>
        /// Sends the server the ids already stored for this chat and writes each message it returns
        /// into the local store. No views are built here. IsServerSynchronize is true for the whole
        /// call and reset in the outer finally.
        /// </summary>
        private async Task SynchronizeWithServer()
        {
            try
            {
                try
                {
                    var sendedChatMessagesId = new List<long?>();
                    foreach (var item in _chatRepository.GetChatMessagesId(ChatListElement.ChatId))
                        sendedChatMessagesId.Add(item);
                    // TotalMessages holds the stored count from before the sync, not including
                    // what the server returns.
                    TotalMessages = sendedChatMessagesId.Count;
                    IsServerSynchronize = true;
                    var chats = await App.MainRoot.HiClient.GetMyChatMessages(App.MainRoot.CurrentUser, ChatListElement.ChatId, sendedChatMessagesId);
                    // A rejected response clears IsBusy and ends the sync; the outer finally still
                    // resets IsServerSynchronize.
                    if (!(await App.MainRoot.CheckResponse(chats.ErrorInfo)))
                    {
                        IsBusy = false;
                        return;
                    }
                    ChatMessageListElement lastElement = null;
                    try
                    {
                        foreach (var item in chats.ChatMessages)
                        {
                            var listElement = new ChatMessageListElement(Navigation)
                            {
                                ChatId = ChatListElement.ChatId,
                                SendByMe = item.SendByMe.Value,
                                IsRecived = item.IsRecived == null ? false : item.IsRecived.Value,
                                MessageContant = item.MessageContant,
                                MessageTypeId = item.MessageTypeId == null ? 0 : item.MessageTypeId.Value,
                                SendStamp = item.SendStamp,
                                ChatMessageId = item.Id.Value
                            };

                            // Only stored here: the views are built from the store afterwards.
                            listElement.InitPhoto();
                            lastElement = listElement;
                            // This write is what makes the message visible to the repository read
                            // that InitMyChatMessages does right after this sync.
                            _chatRepository.UpdateMessageChat(item);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        IsBusy = false;
                    }
                }
                catch (Exception ex)
                {
                    // Reached when the request itself or the id lookup throws.
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Czy na pewno masz dostęp do Internetu?", "Błąd połączenia", "Ok")));
                }
            }
            finally
            {
                IsServerSynchronize = false;
            }
        }
        /// <summary>
        /// Builds the element and view for a stored row and inserts both at the top. It returns the
        /// new view, or null for message types other than 1 and 2.
        /// </summary>
        ContentView AddChatMessage(ChatMessage item)
        {
            ContentView returnView = null;
            ChatMessageListElement listElement = new ChatMessageListElement(Navigation)
            {
                ChatId = item.ChatId,
                SendByMe = item.SendByMe,
                MessageTypeId = item.MessageTypeId,
                MessageContant = item.MessageContent,
                SendStamp = item.SendStamp,
                IsRecived = item.ReciveStamp.HasValue ? true : false,
                ChatMessageId = item.Id
            };

            switch (item.MessageTypeId)
            {
                case 1:
                    var messageText = new ChatMessageText();
                    messageText.BindingContext = listElement;
                    listElement.View = messageText;
                    ListView.Children.Insert(0, messageText);
                    if (returnView == null)
                        returnView = messageText;
                    break;
                // Type 2: a video file gets the video view, any other file the image view.
                case 2:
                    // Unlike LoadNext10, every type-2 message gets a view here, even one that is
                    // neither image nor video; only its media loading is skipped.
                    ContentView messageFile = listElement.IsVideo ? (ContentView)new ChatMessageVideo() : new ChatMessageImage();
                    messageFile.BindingContext = listElement;
                    listElement.View = messageFile;
                    ListView.Children.Insert(0, messageFile);
                    if (returnView == null)
                        returnView = messageFile;


                    if (listElement.IsImage)
                    {
                        listElement.InitPhoto();
                    }
                    else if (listElement.IsVideo)
                    {
                        listElement.InitVideo();
                    }
                    break;
            }
            ChatMessages.Insert(0, listElement);
            return returnView;
        }
        /// <summary>
        /// Builds the element and view for a message that arrives live and appends both at the
        /// bottom. ChatId, SendByMe, MessageTypeId, IsRecived and Id are read with .Value, so a
        /// null in any of them throws to the caller.
        /// </summary>
        ContentView AddChatMessage(ChatMessageInfo item)
        {
            ContentView returnView = null;

            ChatMessageListElement listElement = new ChatMessageListElement(Navigation)
            {
                ChatId = item.ChatId.Value,
                SendByMe = item.SendByMe.Value,
                MessageTypeId = item.MessageTypeId.Value,
                MessageContant = item.MessageContant,
                SendStamp = item.SendStamp,
                IsRecived = item.IsRecived.Value,
                ChatMessageId = item.Id.Value
            };

            // Switches on the nullable MessageTypeId; a null value already threw above, so only 1,
            // 2 or another number reaches here.
            switch (item.MessageTypeId)
            {
                case 1:
                    var message = new ChatMessageText();
                    message.BindingContext = listElement;
                    listElement.View = message;
                    ListView.Children.Add(message);
                    if (returnView == null)
                        returnView = message;
                    break;
                case 2:
                    ContentView messageFile = listElement.IsVideo ? (ContentView)new ChatMessageVideo() : new ChatMessageImage();
                    messageFile.BindingContext = listElement;
                    listElement.View = messageFile;
                    ListView.Children.Add(messageFile);
                    if (returnView == null)
                        returnView = messageFile;
                    if (listElement.IsImage)
                    {
                        listElement.InitPhoto();
                    }
                    else if (listElement.IsVideo)
                    {
                        listElement.InitVideo();
                    }
                    break;
            }
            ChatMessages.Add(listElement);
            return returnView;
        }
        /// <summary>
        /// The order matters: the sync is awaited so the store already holds the server's messages
        /// before the repository read. A null exclusion list means nothing is skipped, and each row
        /// goes to the top, so the batch shows in reverse repository order.
        /// </summary>
        public async void InitMyChatMessages()
        {
            _isInit = true;
            ChatMessages.Clear();
            ListView.Children.Clear();
            await SynchronizeWithServer();


            var chats = _chatRepository.Get10ChatMessages(ChatListElement.ChatId, null);
            foreach (var item in chats)
            {
                AddChatMessage(item);
            }
            // Counts elements, not views; rows of other types are included.
            ViewMessages = ChatMessages.Count;
            ScrollToDown();
            _isInit = false;
        }
        /// <summary>
        /// Waits 500 ms, then scrolls to whatever is last in the layout at that point; any error is
        /// ignored.
        /// </summary>
        public async void ScrollToDown()
        {
            try
            {
                await Task.Delay(500);
                var lastItem = ListView.Children.LastOrDefault();
                if (lastItem != null)
                    await ListScrollView.ScrollToAsync(lastItem, ScrollToPosition.End, false);
            }
            catch (Exception ex)
            {

            }
        }
        public ICommand RefreshCommand { get; private set; }
        /// <summary>
        /// Called with incoming messages. Messages for other chats are ignored; a matching one is
        /// appended and the view scrolls down. Exceptions, including nulls caught by
        /// AddChatMessage, are swallowed.
        /// </summary>
        public void NewMessage(ChatMessageInfo messageImage)
        {
            try 
            {
                if (messageImage.ChatId != ChatListElement.ChatId)
                    return;
                AddChatMessage(messageImage);
                ScrollToDown();
            }
            catch
            {

            }
        }
    }
}
