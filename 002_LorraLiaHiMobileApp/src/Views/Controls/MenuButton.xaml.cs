/*
 * Shows a menu control with two pop-up buttons, QR code and notification, that fade in and out and
 * at most one of which is left open by a tap. On appearing it hands the shared view model from
 * App.MainRoot this page's navigation and child views. While a pop-up is open, a global touch
 * handler obtained through DependencyService closes the pop-ups on any touch. A "HideSubMenu"
 * message from MainRoot also closes them.
 */
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.ViewModels.Controls;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LorraLia.Hi.MobileApp.Models.ListViewItems;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuButton : ContentView
    {
        /// <summary>
        /// Stored once so that Unsubscribe in HideMenu gets the same delegate instance that
        /// Subscribe was given.
        /// </summary>
        EventHandler globalTouch;
        public MenuButton()
        {
            InitializeComponent();
            BindingContext = App.MainRoot.MenuButtonViewModel;
            // Runs on every global touch but only hides when a pop-up is open, after blocking the
            // calling thread for 50 ms.
            globalTouch = (sender, e) =>
            {
                if (QrCodeButton.IsVisible || NotificationButton.IsVisible)
                {
                    System.Threading.Thread.Sleep(50);
                    HideMenu();
                }
            };
            MessagingCenter.Subscribe<MainRoot>(this, "HideSubMenu", (sender) =>
            {
                HideMenu();
            });
        }
        public void OnAppearing(bool showBackButton = false)
        {
            // The view model is shared by every MenuButton, so each appearing page closes the
            // pop-ups and rebinds its own views before RefreshPage.
            HideMenu();
            App.MainRoot.MenuButtonViewModel.Navigation = Navigation;
            App.MainRoot.MenuButtonViewModel.ChatLastMessageStackLayout = ChatLastMessage;
            App.MainRoot.MenuButtonViewModel.ShowBackButton = showBackButton;
            App.MainRoot.MenuButtonViewModel.QrCodeButton = QrCodeButton;
            App.MainRoot.MenuButtonViewModel.NotificationButton = NotificationButton;
            App.MainRoot.MenuButtonViewModel.RefreshPage();
        }
        async void QrMenu_Tapped(object sender, EventArgs e)
        {
            // Without an account, the tap opens the login page and no pop-up is shown.
            if (App.MainRoot.MyAccount == null)
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Login);
                return;
            }
            DependencyService.Get<IGlobalTouch>().Subscribe(globalTouch);
            // Closes the notification pop-up first, so the QR toggle never leaves both open.
            if (NotificationButton.IsVisible)
            {
                await NotificationButton.FadeTo(0, 150);
                NotificationButton.IsVisible = false;
            }
            if (QrCodeButton.IsVisible)
            {
                await QrCodeButton.FadeTo(0, 150);
                QrCodeButton.IsVisible = false;
            }
            else
            {
                QrCodeButton.IsVisible = true;
                await QrCodeButton.FadeTo(1, 150);
            }
        }
        async void NotificationMenu_Tapped(object sender, EventArgs e)
        {
            if (App.MainRoot.MyAccount == null)
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Login);
                return;
            }
            if (QrCodeButton.IsVisible)
            {
                await QrCodeButton.FadeTo(0, 150);
                QrCodeButton.IsVisible = false;
            }
            if (NotificationButton.IsVisible)
            {
                await NotificationButton.FadeTo(0, 150);
                NotificationButton.IsVisible = false;
            }
            else
            {
                NotificationButton.IsVisible = true;
                await NotificationButton.FadeTo(1, 150);
            }
            // Subscribes even when this tap closed the pop-up; the next touch then runs HideMenu,
            // which unsubscribes.
            DependencyService.Get<IGlobalTouch>().Subscribe(globalTouch);
        }
        /// <summary>
        /// Callers don't await this, so the unsubscribe happens about 300 ms later, after both 150
        /// ms fades.
        /// </summary>
        async void HideMenu()
        {
            await QrCodeButton.FadeTo(0, 150);
            QrCodeButton.IsVisible = false;
            await NotificationButton.FadeTo(0, 150);
            NotificationButton.IsVisible = false;
            DependencyService.Get<IGlobalTouch>().Unsubscribe(globalTouch);
        }
    }
}
