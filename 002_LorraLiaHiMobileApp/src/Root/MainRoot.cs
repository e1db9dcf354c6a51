/*
 * Created as App.MainRoot, it sets the service address and key, applies the saved language, opens
 * the chat database in app storage, restores the remembered session and starts a 60-second
 * heartbeat timer. Its later methods share this state: CurrentUser goes into each server request
 * made here, and CheckResponse turns each ErrorInfo into a popup and a bool. The picture helpers
 * convert Base64 replies into ImageSource objects, and chat files are cached in the "chat"
 * sub-folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using LorraLia.Hi.MobileApp.HiDataBase;
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.MobileApp.LanguageResources;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.Controls;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Root
{
    /// <summary>
    /// The app's shared state: the server client, the signed-in user, the device, the chat and the
    /// local chat store.
    /// </summary>
    public class MainRoot
    {
        /// <summary>
        /// This constant is passed to Consts.SetUrl along with the service address, and
        /// GetSecretKey hands it out.
        /// </summary>
        const string SecretKey = "YOUR_API_KEY";

        MenuButtonViewModel _menuButtonViewModel;

        public HiClient HiClient { get; } = new HiClient();
        public UserLoginToken CurrentUser { get; set; }
        public MyAccountData MyAccount { get; set; }
        /// <summary>
        /// Starts with the platform name and an empty location. UpdateLocation later replaces the
        /// location, and GetMyAccount sends the whole structure.
        /// </summary>
        public DeviceStruct DeviceStruct { get; set; } = new DeviceStruct { DeviceOs = Device.RuntimePlatform, Location = new DeviceStructLocation() };
        public ChatManager ChatManager { get; } = new ChatManager();
        public OffersFilter OffersFilter { get; set; } = new OffersFilter { OfferTypes = new System.Collections.Generic.List<int?>(), OfferProperty = new System.Collections.Generic.List<string>() };
        public HiDatabaseContext HiDatabaseContext { get; }
        public bool IsBackground { get; set; }

        // Built on first use: its constructor reads App.MainRoot, which is set after this constructor.
        public MenuButtonViewModel MenuButtonViewModel => _menuButtonViewModel ?? (_menuButtonViewModel = new MenuButtonViewModel());

        public MainRoot()
        {
            Consts.SetUrl("https://api.service.example/", SecretKey);

            var culture = PermissionHelper.GetUserCulture();
            // A missing or empty saved culture falls back to pl-PL. The chosen culture also
            // becomes the LanguageKey of the restored session.
            AppResources.Culture = new CultureInfo(string.IsNullOrEmpty(culture) ? "pl-PL" : culture);

            var storage = DependencyService.Get<IInternalStorage>();
            // Without a registered storage service, the database goes to the local application
            // data folder instead of the "database" sub-folder.
            var databasePath = storage != null
                ? storage.PathFileByte("Hi.db3", "database")
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Hi.db3");
            HiDatabaseContext = new HiDatabaseContext(databasePath);
            // Creates the database and its tables when the file is new; an existing database is
            // left as it is.
            HiDatabaseContext.Database.EnsureCreated();

            // Not awaited: the constructor returns at once, and the restore continues after
            // Task.Yield.
            RestoreLogin();
            // The heartbeat keeps the chat's online state and reconnects a dropped hub.
            Device.StartTimer(TimeSpan.FromSeconds(60), () => { ChatManager.SendHb(); return true; });
        }

        public string GetSecretKey()
        {
            return SecretKey;
        }

        async void RestoreLogin()
        {
            // Runs once App.MainRoot is set, since GetMyAccount and the menu read it.
            await Task.Yield();
            var user = PermissionHelper.GetUser();
            // A saved user without an id or token counts as no session, and the app stays signed
            // out.
            if (user == null || user.UserId == 0 || string.IsNullOrEmpty(user.UserToken))
                return;
            CurrentUser = new UserLoginToken { UserId = user.UserId, UserToken = user.UserToken, LanguageKey = AppResources.Culture.ToString() };
            try
            {
                // On success the chat hub is connected with the same id and token. A rejected
                // session has already shown the server's message through CheckResponse.
                if (await GetMyAccount())
                {
                    ChatManager.InitChat(user.UserId, user.UserToken);
                }
                else
                {
                    // The server no longer takes this session: forget it.
                    CurrentUser = null;
                    PermissionHelper.SaveUser();
                }
            }
            catch (Exception)
            {
                // A network or other failure only clears CurrentUser and keeps the saved login, so
                // the next start tries again.
                CurrentUser = null;
            }
        }

        /// <summary>
        /// True when the server reported no error; then shows successMessage, if any. Otherwise shows
        /// the server's error message.
        /// </summary>
        public async Task<bool> CheckResponse(ErrorInfo errorInfo, string successMessage = null)
        {
            // Success shows a popup only when a message is given, while an error always shows one;
            // e.g. CheckResponse(null) returns true silently.
            if (errorInfo == null)
            {
                if (!string.IsNullOrEmpty(successMessage))
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(successMessage, "", true)));
                return true;
            }
            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(errorInfo.ErrorMessage, "", false)));
            return false;
        }

        public async Task<bool> GetMyAccount()
        {
            // Needs CurrentUser to be set. On success the account is stored, and "RefreshMenu" is
            // sent through MessagingCenter with this object as sender.
            var response = await HiClient.GetMyAccount(CurrentUser, DeviceStruct);
            if (!await CheckResponse(response.ErrorInfo))
                return false;
            MyAccount = response.MyAccountData;
            MessagingCenter.Send(this, "RefreshMenu");
            return true;
        }

        public async Task<ImageSource> GetUserIcon(long userId)
        {
            var response = await HiClient.GetUserPhoto(CurrentUser, userId);
            // A missing photo gives the bundled account icon rather than null, unlike
            // GetOfferImage.
            if (string.IsNullOrEmpty(response.PhotoBase64))
                return "account_icon.png";
            return FromBytes(Convert.FromBase64String(response.PhotoBase64));
        }

        /// <summary>
        /// Null when the offer has no image with this id.
        /// </summary>
        public async Task<ImageSource> GetOfferImage(long offerId, int imageId)
        {
            var response = await HiClient.GetMyOfferImage(CurrentUser, offerId, imageId);
            if (string.IsNullOrEmpty(response.ImageBase64))
                return null;
            return FromBytes(Convert.FromBase64String(response.ImageBase64));
        }

        public async Task<ImageSource> GetChatMessageImage(long chatMessageId)
        {
            // Kept under the message id in "chat", where ShowImage opens it.
            var storage = DependencyService.Get<IInternalStorage>();
            // The cached copy is tried first. Only a miss calls the server, and the downloaded
            // bytes are stored for next time.
            var data = storage.ReadFileByte(chatMessageId.ToString(), "chat");
            if (data == null)
            {
                var response = await HiClient.GetChatMessageFile(CurrentUser, chatMessageId);
                data = Convert.FromBase64String(response.FileBase64);
                storage.WriteFileByte(chatMessageId.ToString(), "chat", data);
            }
            return FromBytes(data);
        }

        /// <summary>
        /// Returns the path of a local copy of the video, for VideoPlayer.Source.
        /// </summary>
        public async Task<string> GetChatMessageVideo(long chatMessageId)
        {
            var storage = DependencyService.Get<IInternalStorage>();
            // The server is asked even when a copy exists, because the cached name includes the
            // extension from the reply. For example, id 42 with ".mp4" becomes "42.mp4", and
            // without an extension it is just "42".
            var response = await HiClient.GetChatMessageFile(CurrentUser, chatMessageId);
            var extension = response.FileExtension?.TrimStart('.');
            var fileName = string.IsNullOrEmpty(extension) ? chatMessageId.ToString() : chatMessageId + "." + extension;
            // The file is written only once, and later calls reuse it.
            if (storage.ReadFileByte(fileName, "chat") == null)
                storage.WriteFileByte(fileName, "chat", Convert.FromBase64String(response.FileBase64));
            return storage.PathFileByte(fileName, "chat");
        }

        public async void UpdateLocation()
        {
            try
            {
                // Any exception is swallowed, and a null result is ignored; either way the
                // previous location stays.
                var location = await Geolocation.GetLocationAsync();
                if (location != null)
                {
                    DeviceStruct.Location = new DeviceStructLocation(location.Latitude, location.Longitude);
                }
            }
            catch (Exception)
            {
            }
        }

        public void ShowMenu()
        {
            // Reading MenuButtonViewModel builds it on first use.
            MenuButtonViewModel.IsVisible = true;
        }

        public void HideMenu()
        {
            MenuButtonViewModel.IsVisible = false;
        }

        static ImageSource FromBytes(byte[] data)
        {
            // The factory opens a new stream over the same bytes on each call, so the image can be
            // loaded more than once.
            return ImageSource.FromStream(() => new MemoryStream(data));
        }
    }
}
