/*
 * Supplies the menu header (picture, name, nick and signed-in state) and handles logout and menu
 * navigation. The header properties are computed from the current account on every read, so
 * RefreshPage raises change notifications for all of them. It is called at construction, after
 * logout and on "RefreshMenu" messages from MainRoot or LoginViewModel. Logout clears the user,
 * the account, the chat session, the stored chats and the preferences, then opens the main page.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.MobileApp.Views.Tabs;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class MenuViewModel : BaseViewModel
    {
        private MainRoot _mainRoot;

        public ObservableCollection<HomeMenuItem> menuItems { get; private set; }

        public ImageSource Image
        {
            get
            {
                // The factory decodes the base64 picture into a new stream each time it is called.
                // With no picture the getter returns null.
                if(App.MainRoot?.MyAccount?.PictureBase64 != null)
                {
                    return ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.MainRoot?.MyAccount?.PictureBase64)));
                }
                return null;
            }
        }
        public string Name
        {
            get
            {
                var model = _mainRoot?.MyAccount;
                if (model == null)
                    return string.Empty;

                // If either name part is blank, the email is shown instead. For example, "Ann"
                // with an empty last name shows the email, while "Ann" and "Lee" show "Ann Lee".
                if (string.IsNullOrWhiteSpace(model.FirstName) || string.IsNullOrWhiteSpace(model.LastName))
                    return model.Email;

                return model.FirstName + " " + model.LastName;
            }
        }
        public string Nick
        {
            get => _mainRoot?.MyAccount?.Nick ?? string.Empty;
        }
        public bool IsLogin { get => _mainRoot.MyAccount != null; }
        public bool IsNotLogin { get => !IsLogin; }

        public ICommand LogoutCommand { get; private set; }
        public ICommand NavigateCommand { get; private set; }

        public MenuViewModel()
        {
            _mainRoot = App.MainRoot;
            menuItems = new ObservableCollection<HomeMenuItem>();

            LogoutCommand = new Command(async () =>
            {
                try
                {
                    // If any step throws, the catch shows an alert with the error text, and the
                    // steps after it are skipped.
                    App.GetMainPage().ClosePages();

                    App.MainRoot.CurrentUser = null;
                    App.MainRoot.MyAccount = null;
                    await App.MainRoot.ChatManager.CloseChat();
                    var chatRepo = new ChatRepository(App.MainRoot.HiDatabaseContext);
                    chatRepo.ClearChats();
                    PermissionHelper.LogoutClean(); //usuwanie preferences danych

                    RefreshPage();

                    // This instance is the sender, so MessagingCenter delivers the message only to
                    // subscribers registered for MenuViewModel. This view model has already
                    // refreshed itself just above.
                    MessagingCenter.Send(this, "RefreshMenu");

                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Main);
                }
                catch (Exception ex)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Nie udało się wylogować - " + ex.Message, "", null)));
                }
            });
            NavigateCommand = new Command<string>(async id =>
            {
                // The parameter is a menu page number parsed with int.Parse, so a non-numeric
                // string throws FormatException.
                await App.GetMainPage().NavigateFromMenu(int.Parse(id));
            });

            MessagingCenter.Subscribe<MainRoot>(this, "RefreshMenu", (MainRoot obj) =>
            {
                RefreshPage();
            });

            MessagingCenter.Subscribe<LoginViewModel>(this, "RefreshMenu", (LoginViewModel obj) =>
            {
                RefreshPage();
            });

            RefreshPage();
        }

        public void RefreshPage()
        {
            OnPropertyChanged(nameof(IsLogin));
            OnPropertyChanged(nameof(IsNotLogin));
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(Image));
            OnPropertyChanged(nameof(Nick));
        }
    }
}
