/*
 * Drives a two-tab header that switches between registration and login and starts on the login
 * tab. SelectCommand greys the old tab's label, clears both selection flags and sets the chosen
 * one. It then slides an underline beneath the chosen tab and fades that tab's label to black over
 * 500 ms. Only the flags and the animations change here; the bound views decide what each flag
 * shows.
 */
using LorraLia.Hi.MobileApp.Utils;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    class LoginRegisterViewModel : BaseViewModel
    {
        /// <summary>
        /// The values index the stackLayoutsList and labelList constructor arguments, so both lists
        /// need the Register tab first and the Login tab second.
        /// </summary>
        private enum StackLayoutEnum
        {
            Register = 0,
            Login = 1,
        }
        private StackLayoutEnum CurrentTab;

        private bool _registerIsSelected;
        public bool RegisterIsSelected
        {
            get => _registerIsSelected;
            set
            {
                SetProperty(ref _registerIsSelected, value);
            }
        }

        private bool _loginIsSelected;
        public bool LoginIsSelected
        {
            get => _loginIsSelected;
            set
            {
                SetProperty(ref _loginIsSelected, value);
            }
        }

        public ICommand SelectCommand { get; private set; }

        public LoginRegisterViewModel(BoxView underLineAnimate, List<StackLayout> stackLayoutsList, List<Label> labelList, INavigation navigation)
        {
            CurrentTab = StackLayoutEnum.Login;
            LoginIsSelected = true;

            Navigation = navigation;

            SelectCommand = new Command<string>(selectedTab =>
            {
                var duration = 500u;

                labelList[(int)CurrentTab].TextColor = (Color)Application.Current.Resources["GrayColor"];

                //odznaczenie wszystkich
                RegisterIsSelected = false;
                LoginIsSelected = false;

                // An unknown tab name leaves both flags false and CurrentTab unchanged, so the
                // animations replay on the previous tab.
                switch (selectedTab)
                {
                    case "Register":
                        RegisterIsSelected = true;
                        CurrentTab = StackLayoutEnum.Register;
                        break;
                    case "Login":
                        LoginIsSelected = true;
                        CurrentTab = StackLayoutEnum.Login;
                        break;
                }

                // The underline's left edge is the tab's X minus its left margin, and its top is
                // the tab's bottom edge (Y + Height).
                underLineAnimate.LayoutTo(new Rectangle(stackLayoutsList[(int)CurrentTab].X - stackLayoutsList[(int)CurrentTab].Margin.Left, stackLayoutsList[(int)CurrentTab].Y + stackLayoutsList[(int)CurrentTab].Height, underLineAnimate.Width, underLineAnimate.Height), duration, Easing.CubicOut);

                //animacja zmiany koloru tekstu
                labelList[(int)CurrentTab].ColorTo((Color)Application.Current.Resources["GrayColor"], (Color)Application.Current.Resources["BlackColor"], c => labelList[(int)CurrentTab].TextColor = c, duration);
            });
        }
    }
}
