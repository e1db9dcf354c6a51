/*
 * Runs a two-tab picker for adding chat users, switching between a contacts tab and a community
 * tab with an animated underline and label colour. The constructor receives the tab containers,
 * their labels, the underline BoxView and the navigation object from the view, and builds
 * SelectCommand over them. CurrentTab is the shared state: it indexes both lists and decides which
 * label is reset on the next switch. ChatAddUserContacts and ChatAddUserCommunity must be assigned
 * before any tab is selected, because selection calls their OnAppearing.
 */
using System.Collections.Generic;

using System.Runtime.CompilerServices;

using System.Windows.Input;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using System.Net.Http;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Pages;
using Xamarin.Forms.Internals;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.Views.Tabs;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class ChatAddUserViewModel : BaseViewModel
    {
        /// <summary>
        /// The int value of each member is used as an index into stackLayoutsList and labelList, so
        /// Contacts (0) and Community (1) must match the order of those lists.
        /// </summary>
        private enum StackLayoutEnum
        {
            Contacts,
            Community
        }
        private StackLayoutEnum CurrentTab = StackLayoutEnum.Contacts;

        #region UI Elements
        public ChatAddUserContacts ChatAddUserContacts { get; set; }
        public ChatAddUserCommunity ChatAddUserCommunity { get;  set; }
        #endregion

        #region Commands
        public ICommand SelectCommand { get; private set; }
        public ICommand BackCommand
        {
            get
            {
                // Builds a fresh command on every read; running it pops the current page from the
                // Navigation stack set in the constructor.
                return new Command(() => Navigation.PopAsync());
            }
        }
        
        #endregion

        #region Variables
        private bool _contactIsSelected;
        public bool ContactsIsSelected
        {
            get
            {
                return _contactIsSelected;
            }
            set
            {
                SetProperty(ref _contactIsSelected, value);
            }
        }
        private bool _communityIsSelected;
        public bool CommunityIsSelected
        {
            get
            {
                return _communityIsSelected;
            }
            set
            {
                SetProperty(ref _communityIsSelected, value);
            }
        }
        #endregion

        #region Properies
        public StackLayout MenuStack { get; set; }

        #endregion
        public ChatAddUserViewModel(BoxView underLineAnimate, List<StackLayout> stackLayoutsList, List<Label> labelList, StackLayout menuStack, INavigation navigation)
        {
            Title = "Edycja profilu";
            ContactsIsSelected = true;

            this.Navigation = navigation;
            this.MenuStack = menuStack;

            SelectCommand = new Command<string>((string selectedTab) =>
            {
                const uint animationlengthInMiliseconds = 500u;

                // Greys the label of the tab being left before CurrentTab changes, so that only
                // the newly chosen label ends up black.
                labelList[(int)CurrentTab].TextColor = (Color)Application.Current.Resources["GrayColor"];

                // Both flags are cleared first so exactly one is true after the switch; an
                // unrecognised tab name leaves both false and CurrentTab unchanged, and the old
                // tab's label is then faded back to black.
                ContactsIsSelected = false; CommunityIsSelected = false;

                switch (selectedTab)
                {
                    case ("Contacts"):
                        ContactsIsSelected = true;
                        CurrentTab = StackLayoutEnum.Contacts;
                        ChatAddUserContacts.OnAppearing();
                        break;

                    case ("Community"):
                        CommunityIsSelected = true;
                        CurrentTab = StackLayoutEnum.Community;
                        ChatAddUserCommunity.OnAppearing();
                        break;
                }
                StackLayout currentItem = stackLayoutsList[(int)CurrentTab];
                Label currentLabel = labelList[(int)CurrentTab];

                Color grayColor = (Color)Application.Current.Resources["GrayColor"];
                Color blackColor = (Color)Application.Current.Resources["BlackColor"];

                // Moves the underline under the chosen tab, shifted left by its left margin and 30
                // units below its top. For example, a tab at X 120 with a left margin of 10 and
                // width 80 puts the underline at X 110, 80 wide.
                underLineAnimate.LayoutTo(new Rectangle(currentItem.X - currentItem.Margin.Left, currentItem.Y + 30, currentItem.Width, underLineAnimate.Height),
                    animationlengthInMiliseconds, Easing.CubicOut);

                // Fades the chosen label from gray to black; the callback writes each intermediate
                // colour into TextColor.
                currentLabel.ColorTo(grayColor, blackColor, c => currentLabel.TextColor = c, animationlengthInMiliseconds);

            });
        }
    }
}
