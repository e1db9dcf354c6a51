/*
 * Builds a page whose view model receives the underline view, two parallel lists of menu stacks
 * and labels, the menu stack and navigation, then gets the contacts and community child views. On
 * iOS, each appearance pads the page by the safe-area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PageControls = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatAddUser : ContentPage
    {
        private ChatAddUserViewModel _viewModel;

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeArea = PageControls.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // A top inset of zero or less is replaced by 20, so content still clears the
                // status bar.
                if (safeArea.Top <= 0)
                {
                    safeArea.Top = 20;
                }
                // Bottom padding is dropped, letting content reach the screen edge.
                safeArea.Bottom = 0;
                Padding = safeArea;
            }
        }

        public ChatAddUser()
        {
            InitializeComponent();

            // Both lists put contacts first and community second.
            List<StackLayout> MenuTabStacks = new List<StackLayout>()
            {
                ContactsStackLayout,
                CommunityStackLayout
            };

            List<Label> MenuTabLabels = new List<Label>()
            {
                ContactsLabel,
                CommunityLabel
            };

            // Runs before the view model exists.
            ChatAddUserContacts.OnAppearing();

            BindingContext = _viewModel = new ChatAddUserViewModel(UnderLineBoxView, MenuTabStacks, MenuTabLabels, MenuStack, Navigation);

            _viewModel.ChatAddUserCommunity = ChatAddUserCommunity;
            _viewModel.ChatAddUserContacts = ChatAddUserContacts;
        }
    }
}
