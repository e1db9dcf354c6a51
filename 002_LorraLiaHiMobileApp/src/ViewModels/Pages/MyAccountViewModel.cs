/*
 * Drives a three-tab header: an underline bar created here slides beneath the chosen tab's layout,
 * and that tab's label fades from gray to black. The caller passes layouts and labels in parallel
 * lists indexed by the enum values. SelectCommand grays the label at CurrentTab, sets the flag for
 * the chosen tab, updates CurrentTab, and then starts both animations against it.
 */
using LorraLia.Hi.MobileApp.Utils;
using System.Collections.Generic;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class MyAccountViewModel : BaseViewModel
    {
        /// <summary>
        /// Values double as indexes into the constructor's layout and label lists, so both lists
        /// must be ordered Data, Payment, Other.
        /// </summary>
        public enum StackLayoutEnum
        {
            Data = 0,
            Payment = 1,
            Other = 2,
        }

        /// <summary>
        /// Keeps the tab chosen last, so each command call can gray that tab's label before it is
        /// replaced.
        /// </summary>
        public StackLayoutEnum CurrentTab;

        bool _dataIsSelected;
        public bool DataIsSelected
        {
            get => _dataIsSelected;
            set => SetProperty(ref _dataIsSelected, value);
        }

        bool _paymentIsSelected;
        public bool PaymentIsSelected
        {
            get => _paymentIsSelected;
            set => SetProperty(ref _paymentIsSelected, value);
        }

        bool _otherIsSelected;
        public bool OtherIsSelected
        {
            get => _otherIsSelected;
            set => SetProperty(ref _otherIsSelected, value);
        }

        public System.Windows.Input.ICommand SelectCommand { get; private set; }
        /// <summary>
        /// startTab must be a valid index into labelList and a valid enum value. It sets CurrentTab
        /// and which label starts black, but none of the three selection flags, which stay false
        /// until the command runs.
        /// </summary>
        public MyAccountViewModel(List<StackLayout> stackLayoutsList, List<Label> labelList, INavigation navigation, int startTab = 0)
        {
            CurrentTab = (StackLayoutEnum) startTab;
            Title = null;
            Navigation = navigation;

            // The underline is always added to the first layout, whatever startTab is, and
            // LayoutTo moves it later.
            BoxView boxView = new BoxView() {Style = (Style) Application.Current.Resources["TitleLineBoxViewStyle"]};
            stackLayoutsList[0].Children.Add(boxView);

            labelList[startTab].TextColor = GetColorFromResources("BlackColor");
            SelectCommand = new Command<string>((string selectedTab) =>
            {
                var timeOfAnimate = 500u;

                labelList[(int)CurrentTab].TextColor = (Color)Application.Current.Resources["GrayColor"];

                DataIsSelected = false;
                PaymentIsSelected = false;
                OtherIsSelected = false;

                // An unmatched string leaves all three flags false and CurrentTab unchanged, so
                // the slide and fade replay on the previous tab.
                switch (selectedTab)
                {
                    case "Data":
                        DataIsSelected = true;
                        CurrentTab = StackLayoutEnum.Data;
                        break;
                    case "Payment":
                        PaymentIsSelected = true;
                        CurrentTab = StackLayoutEnum.Payment;
                        break;
                    case "Other":
                        OtherIsSelected = true;
                        CurrentTab = StackLayoutEnum.Other;
                        break;
                }

                // The bar goes to the layout's X minus its left margin, just below its bottom
                // edge, and keeps its own size. For example, X 120, margin 10, Y 0 and height 40
                // place it at (110, 40) over 500 ms.
                boxView.LayoutTo(new Rectangle(stackLayoutsList[(int)CurrentTab].X - stackLayoutsList[(int)CurrentTab].Margin.Left, stackLayoutsList[(int)CurrentTab].Y + stackLayoutsList[(int)CurrentTab].Height, boxView.Width, boxView.Height), timeOfAnimate, Easing.CubicOut);

                // The callback reads CurrentTab on every step, so a new selection during the fade
                // sends the remaining colours to the newly current label.
                labelList[(int)CurrentTab].ColorTo((Color)Application.Current.Resources["GrayColor"], (Color)Application.Current.Resources["BlackColor"], c =>
                {
                    labelList[(int)CurrentTab].TextColor = c;
                }, timeOfAnimate);
            });

        }
    }
}
