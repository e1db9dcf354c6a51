/*
 * Shows an account page with data, payment and other sections, built from the XAML layouts and
 * labels that a MyAccountViewModel receives with the navigation object and a starting tab index.
 * Each time the page appears, it refreshes the menu and child views, re-selects the view model's
 * current tab through its select command, and on iOS pads the page by the safe-area insets.
 */
using System.Collections.Generic;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountPage : ContentPage
    {
        private MyAccountViewModel _viewModel;
        /// <summary>
        /// Passed to Menu.OnAppearing; the parameterless constructor leaves it at true.
        /// </summary>
        private bool _menuLeftArrow = true;

        public MyAccountPage(int tabNumber, bool menuLeftArrow = true)
        {
            _menuLeftArrow = menuLeftArrow;
            Init(tabNumber);
        }

        public MyAccountPage()
        {
            Init();
        }

        private void Init(int tabNumber = 0)
        {
            InitializeComponent();

            // The layout and label lists are both ordered data, payment, other.
            var listLayoutStack = new List<StackLayout>()
            {
                DataStackLayout, PaymentStackLayout, OtherStackLayout
            };
            var listLayoutLabel = new List<Label>()
            {
                DataLabel, PaymentLabel, OtherLabel
            };

            BindingContext = _viewModel = new MyAccountViewModel(listLayoutStack, listLayoutLabel, Navigation, tabNumber);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(_menuLeftArrow);
            PaymentView.OnAppearing();
            OtherView.OnAppearing();

            // Each tab is selected by passing its name as a string; any other CurrentTab value
            // selects nothing.
            switch (_viewModel.CurrentTab)
            {
                case MyAccountViewModel.StackLayoutEnum.Data:
                    _viewModel.SelectCommand.Execute("Data");
                    break;
                case MyAccountViewModel.StackLayoutEnum.Payment:
                    _viewModel.SelectCommand.Execute("Payment");
                    break;
                case MyAccountViewModel.StackLayoutEnum.Other:
                    _viewModel.SelectCommand.Execute("Other");
                    break;
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeArea = On<iOS>().SafeAreaInsets();

                // A top inset of zero or less is replaced by 20, and the bottom inset is dropped.
                if (safeArea.Top <= 0)
                {
                    safeArea.Top = 20;
                }

                safeArea.Bottom = 0;

                Padding = safeArea;
            }
        }
    }
}
