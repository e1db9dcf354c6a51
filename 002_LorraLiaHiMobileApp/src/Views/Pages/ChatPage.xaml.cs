/*
 * Drives a chat list page. The constructor hands a ChatViewModel the page's navigation and list
 * view and makes it the binding context. Each time the page appears, it adjusts iOS padding,
 * notifies Menu and reloads the chats through the view model. Taps, selections and swipe actions
 * all resolve a Models.ChatListElement; taps and selections open its messages page, and swipes
 * remove or mute it.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using LorraLia.Hi.MobileApp.ViewModels.Pages;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatPage : ContentPage
    {
        ChatViewModel _viewModel;

        public ChatPage()
        {
            InitializeComponent();
            // The same instance is kept in _viewModel so the handlers below can reach it.
            BindingContext = _viewModel = new ChatViewModel(Navigation, ItemsListView);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the hardware back press as handled, so it does not leave this
            // page.
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if(Device.RuntimePlatform == "iOS")
            {
                var safeAreaInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // A top inset of zero or less becomes 20, and the bottom inset is dropped to 0.
                if(safeAreaInsets.Top <= 0)
                    safeAreaInsets.Top = 20;
                safeAreaInsets.Bottom = 0;
                Padding = safeAreaInsets;
            }


            Menu.OnAppearing(true);
            _viewModel.InitMyChats();
        }

        public async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            ShowChatMessahePage(args.SelectedItem);
        }

        void TopItem_Invoked(object sender, EventArgs e)
        {
            var menuItem = sender as SwipeItem;
            if (menuItem != null)
            {
                // SwipeItem derives from MenuItem, so this cast yields the bound CommandParameter.
                var item = (menuItem as MenuItem).CommandParameter as Models.ChatListElement;
                if (item != null)
                    _viewModel.Remove(item);
            }
        }
        void TopItemMute_Invoked(object sender, EventArgs e)
        {
            var menuItem = sender as SwipeItem;
            if (menuItem != null)
            {
                var item = (menuItem as MenuItem).CommandParameter as Models.ChatListElement;
                if (item != null)
                    item.MuteClick.Execute(null);
            }
        }
        void Item_Invoked(object sender, EventArgs e)
        {
            var menuItem = sender as BindableObject;
            if (menuItem != null)
            {
                // The tapped view's BindingContext is expected to be its list element.
                ShowChatMessahePage(menuItem.BindingContext);
            }
        }
        private async void ShowChatMessahePage(object chatListElement)
        {
            var item = chatListElement as Models.ChatListElement;
            // Clearing SelectedItem after navigation raises OnItemSelected with null, which stops
            // here.
            if (item == null)
                return;

            await Navigation.PushAsync(new ChatMessagesPage(new ChatMessagesViewModel(item, Navigation)), true);

            // Manually deselect item.
            ItemsListView.SelectedItem = null;
        }
    }
}
