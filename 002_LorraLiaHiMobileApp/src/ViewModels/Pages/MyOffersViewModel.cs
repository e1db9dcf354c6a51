/*
 * Backs a two-tab offers page with an action that opens a popup. The first constructor wires
 * SelectCommand, which grays the previously current label, sets the chosen tab's flag, and stores
 * the tab in CurrentTab. It then slides an underline supplied by the caller beneath that tab's
 * layout and fades its label to black. Both constructors wire AddOfferCommand. The second sets
 * only the title, the navigation and that command.
 */
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using LorraLia.Hi.WebService;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages {
    class MyOffersViewModel : BaseViewModel
    {
        /// <summary>
        /// Values index the StackLayoutsList and LabelList passed to the first constructor, so
        /// Public must come first and Wip second.
        /// </summary>
        private enum StackLayoutEnum
        {
            Public = 0,
            Wip = 1
        }
        private StackLayoutEnum CurrentTab;

        bool _publicIsSelected;
        public bool PublicIsSelected
        {
            get => _publicIsSelected;
            set => SetProperty(ref _publicIsSelected, value);
        }

        bool _wipIsSelected;
        public bool WipIsSelected
        {
            get => _wipIsSelected;
            set => SetProperty(ref _wipIsSelected, value);
        }

        int _unreadMessages;
        public int UnreadMessages
        {
            get => _unreadMessages;
            set => SetProperty(ref _unreadMessages, value);
        }

        public ObservableCollection<OfferItemViewModel> Items { get; set; }

        public System.Windows.Input.ICommand LoadItemsCommand { get; private set; }
        public System.Windows.Input.ICommand AddOfferCommand { get; private set; }
        public System.Windows.Input.ICommand SelectCommand { get; private set; }

        public MyOffersViewModel(BoxView UnderLineAnimate, List<StackLayout> StackLayoutsList, List<Label> LabelList ,INavigation navigation)
        {
            Title = "Moje wydarzenia";
            Navigation = navigation;

            // The page starts on Public with its flag set, so the first label in the list is the
            // one grayed on the first selection.
            CurrentTab = StackLayoutEnum.Public;
            PublicIsSelected = true;

            SelectCommand = new Command<string>((string selectedTab) =>
            {
                var timeOfAnimate = 500u;

                LabelList[(int)CurrentTab].TextColor = GetColorFromResources("GrayColor");

                PublicIsSelected = false;
                WipIsSelected = false;

                // Any string other than Public or Wip leaves both flags false and CurrentTab
                // unchanged, so the animations repeat on the previous tab.
                switch (selectedTab)
                {
                    case "Public":
                        PublicIsSelected = true;
                        CurrentTab = StackLayoutEnum.Public;
                        break;
                    case "Wip":
                        WipIsSelected = true;
                        CurrentTab = StackLayoutEnum.Wip;
                        break;
                }

                // X is the layout's X minus its left margin, Y is its bottom edge, and the
                // underline keeps its size. For example, X 60, margin 8, Y 0 and height 36 give
                // (52, 36), reached over 500 ms with cubic easing.
                UnderLineAnimate.LayoutTo(new Rectangle(StackLayoutsList[(int)CurrentTab].X - StackLayoutsList[(int)CurrentTab].Margin.Left, StackLayoutsList[(int)CurrentTab].Y + StackLayoutsList[(int)CurrentTab].Height, UnderLineAnimate.Width, UnderLineAnimate.Height), timeOfAnimate, Easing.CubicOut);
                
                // The callback reads CurrentTab on every step, so a new selection during the fade
                // redirects it to the newly current label.
                LabelList[(int)CurrentTab].ColorTo(GetColorFromResources("GrayColor"), GetColorFromResources("BlackColor"), c =>
                {
                    LabelList[(int)CurrentTab].TextColor = c;
                }, timeOfAnimate);
            });

            // Each tap pushes a new popup page and hands it this view model's Navigation.
            AddOfferCommand = new Command(async () =>
            {
                await PopupNavigation.Instance.PushAsync(new AddOfferPopupPage(Navigation));
            });
        }

        /// <summary>
        /// SelectCommand stays null and CurrentTab keeps its default, Public, while both selection
        /// flags stay false.
        /// </summary>
        public MyOffersViewModel(ListView myOffersList, INavigation navigation)
        {
            Title = "Moje wydarzenia";
            Navigation = navigation;

            AddOfferCommand = new Command(async () =>
            {
                await PopupNavigation.Instance.PushAsync(new AddOfferPopupPage(Navigation));
            });
        }
    }
}
