/*
 * Runs the payment settings tab: it shows the account balance, the wallet and online-payment
 * switches, and a card list that it builds in code inside a StackLayout supplied by the page. The
 * constructor wires the two switch commands and starts GetAllPaymentData at once. It also
 * subscribes to "RefreshCardList" messages, so the same reload runs again when
 * AddCardPopupViewModel or ChatManager sends one. Each server call goes through
 * App.MainRoot.HiClient with the current user and device data, and its reply is checked with
 * CheckResponse; fetched values are written only on success. Each card row carries its own tap and
 * checkbox handlers, which call RemoveCard and SelectCard with that row's card id.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class MyAccountPaymentViewModel : BaseViewModel
    {
        /// <summary>
        /// Fixed captions exposed as read-only properties for binding; each returns the same
        /// literal every time.
        /// </summary>
        public string WalletAccountLabelText => "Twoje konto skarbonka";
        public string YourCashLabelText => "Twoje saldo";
        public string HiCoinLabelText => "Hicoin?";
        public string CardsLabelText => "Karty kredytowe lub debetowe";
        public string UseOtherCardLabelText => "Użyj innej karty";
        public string FastPaymentsLabelText => "Szybkie płatności";
        public string OnlinePaymentsOrBlikLabelText => "Płatności online lub blik";
        /// <summary>
        /// Owned by the page. RefreshCardList removes all its children on every successful reload,
        /// so anything else placed in it is lost.
        /// </summary>
        private StackLayout CardListStackLayout;

        /// <summary>
        /// Written from response.Balance.Value only after a successful GetMyBalance reply.
        /// </summary>
        private double _hiCoins;
        public double HiCoins
        {
            get { return _hiCoins; }
            set { SetProperty(ref _hiCoins, value); }
        }
        private bool _isCheckedWallet;
        public bool IsCheckedWallet
        {
            get { return _isCheckedWallet; }
            set { SetProperty(ref _isCheckedWallet, value); }
        }
        private bool _isCheckedFastPay;
        public bool IsCheckedFastPay
        {
            get { return _isCheckedFastPay; }
            set { SetProperty(ref _isCheckedFastPay, value); }
        }
        /// <summary>
        /// Each of these commands sends its flag's value at the moment it runs (IsCheckedWallet or
        /// IsCheckedFastPay), so the flag has to hold the new state before the command executes.
        /// </summary>
        public ICommand SetWalletCommand { get; private set; }

        public ICommand SetOnlinePaymentCommand { get; private set; }

        public MyAccountPaymentViewModel(StackLayout cardListStackLayout)
        {
            CardListStackLayout = cardListStackLayout;

            SetWalletCommand = new Command(() =>
            {
                SetHiCoinsInUse();
            });
            SetOnlinePaymentCommand = new Command(() =>
            {
                SetOnlinePaymentInUse();
            });
            // Started before the subscriptions below. Its requests are not awaited, so the
            // constructor returns while they are still in flight.
            GetAllPaymentData();
            MessagingCenter.Subscribe<AddCardPopupViewModel>(this, "RefreshCardList", (s) =>
            {
                GetAllPaymentData();
            });
            MessagingCenter.Subscribe<ChatManager>(this, "RefreshCardList", (s) =>
            {
                GetAllPaymentData();
            });
        }
        /// <summary>
        /// The four calls are async void and are not awaited, so their requests run side by side
        /// and their replies can land in any order. Each one writes only its own property or the
        /// card layout.
        /// </summary>
        private void GetAllPaymentData()
        {
            GetHiCoinsAmount();
            GetHiCoinsInUse();
            RefreshCardList();
            GetOnlinePaymentInUse();
        }
        private async void GetHiCoinsAmount()
        {
            var response = await App.MainRoot.HiClient.GetMyBalance(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);
            var isSuccess = await App.MainRoot.CheckResponse(response.ErrorInfo);

            if (isSuccess)
            {
                HiCoins = response.Balance.Value;
            }
        }
        private async void GetHiCoinsInUse()
        {
            var response = await App.MainRoot.HiClient.GetPaymentByBalance(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);
            var isSuccess = await App.MainRoot.CheckResponse(response.ErrorInfo);

            if (isSuccess)
            {
                IsCheckedWallet = response.IsEnabled.Value;
            }
        }
        /// <summary>
        /// Sends IsCheckedWallet as it stands. If the server refuses, the flag is not set back;
        /// only CheckResponse handles the reply.
        /// </summary>
        private async void SetHiCoinsInUse()
        {
            var response = await App.MainRoot.HiClient.SetPaymentByBalance(
                App.MainRoot.CurrentUser,
                IsCheckedWallet,
                App.MainRoot.DeviceStruct);
            await App.MainRoot.CheckResponse(response.ErrorInfo);
        }
        /// <summary>
        /// On a failed reply it returns before Clear, so the previous rows stay on screen.
        /// </summary>
        public async void RefreshCardList()
        {
            var response = await App.MainRoot.HiClient.GetMyCardList(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);
            var isSuccess = await App.MainRoot.CheckResponse(response.ErrorInfo);

            if (!isSuccess) return;

            // Rebuilds from scratch: a top separator, then for each card a row and a separator,
            // then the add-card row and a final separator. With two cards that gives 1 + 2×2 + 2 =
            // 7 children.
            CardListStackLayout.Children.Clear();
            CardListStackLayout.Children.Add(new BoxView()
            {
                HeightRequest = 1,
                BackgroundColor = GetColorFromResources("GrayColor")
            });
            foreach (var item in response.UserCards)
            {
                StackLayout stackLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 20
                };
                var deleteIcon = new Image
                {
                    Source = "close_icon.png",
                    WidthRequest = 15,
                    HeightRequest = 15,
                    Margin = new Thickness(7.5),
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center
                };
                var deleteIconGesture = new TapGestureRecognizer();
                // The lambda captures this iteration's item, so each delete icon acts on its own
                // card.
                deleteIconGesture.Tapped += (sender, e) =>
                {
                    RemoveCard(item.CardId.Value);
                };
                deleteIcon.GestureRecognizers.Add(deleteIconGesture);
                Label cardNumberlabel = new Label
                {
                    Style = (Style)Application.Current.Resources["BaseLabelStyle"],
                    TextColor = GetColorFromResources("BlackColor"),
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = item.CardNumber ?? ""
                };
                Label cardStatuslabel = new Label
                {
                    Style = (Style)Application.Current.Resources["BaseLabelStyle"],
                    TextColor = GetColorFromResources("BlackColor"),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Text = item.Status ?? ""
                };
                // IsChecked is set in the initializer, before CheckedChanged is attached below, so
                // building a row sends nothing to the server.
                var isSelectedCheckbox = new CheckBox
                {
                    IsChecked = item.IsEnabled.Value,
                    Color = Color.FromHex("#FF6E61"),
                    HorizontalOptions = LayoutOptions.End
                };
                // Fires on every check change, including user toggles; each change is sent
                // straight to the server, and a refused one reloads the list.
                isSelectedCheckbox.CheckedChanged += (sender, e) =>
                {
                    // GetValueOrDefault sends 0 when the card has no id.
                    SelectCard(e.Value, item.CardId.GetValueOrDefault());
                };
                stackLayout.Children.Add(deleteIcon);
                stackLayout.Children.Add(cardNumberlabel);
                stackLayout.Children.Add(cardStatuslabel);
                stackLayout.Children.Add(isSelectedCheckbox);

                CardListStackLayout.Children.Add(stackLayout);
                CardListStackLayout.Children.Add(new BoxView()
                {
                    HeightRequest = 1,
                    BackgroundColor = GetColorFromResources("GrayColor")
                });
            }
            // The add-card row is appended on every successful reload, even when the user has no
            // cards.
            StackLayout addCardStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 20
            };
            var addCardGesture = new TapGestureRecognizer();
            addCardGesture.Tapped += (sender, e) =>
            {
                AddNewCard();
            };
            addCardStackLayout.GestureRecognizers.Add(addCardGesture);
            Label addCardLabel = new Label
            {
                Style = (Style)Application.Current.Resources["BaseLabelStyle"],
                TextColor = GetColorFromResources("BlackColor"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(40,10,10,10),
                Text = "Użyj innej karty"
            };
            addCardStackLayout.Children.Add(addCardLabel);
            CardListStackLayout.Children.Add(addCardStackLayout);
            CardListStackLayout.Children.Add(new BoxView()
            {
                HeightRequest = 1,
                BackgroundColor = GetColorFromResources("GrayColor")
            });
        }
        private async void GetOnlinePaymentInUse()
        {
            var response = await App.MainRoot.HiClient.GetPaymentByOnline(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);
            var isSuccess = await App.MainRoot.CheckResponse(response.ErrorInfo);

            if (isSuccess)
            {
                IsCheckedFastPay = response.IsEnabled.Value;
            }
        }
        private async void SetOnlinePaymentInUse()
        {
            var response = await App.MainRoot.HiClient.SetPaymentByOnline(
                App.MainRoot.CurrentUser,
                IsCheckedFastPay,
                App.MainRoot.DeviceStruct);
            await App.MainRoot.CheckResponse(response.ErrorInfo);
        }
        /// <summary>
        /// Shows a yes/no confirmation, then listens for the "PopupResponse" message from
        /// PopupViewModel. The handler unsubscribes in its finally block, so only the first answer
        /// is handled. Only a true answer deletes the card, and the list is then reloaded whether
        /// or not CheckResponse accepted the delete.
        /// </summary>
        private async void RemoveCard(long cardId)
        {
            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(
                "Czy usunąć tę kartę?",
                "Usuń kartę",
                "Tak",
                "Nie",
                null)));
            MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
            {
                try
                {
                    if (popupResponse)
                    {
                        var response = await App.MainRoot.HiClient.DeleteCard(
                            App.MainRoot.CurrentUser,
                            cardId,
                            App.MainRoot.DeviceStruct);
                        await App.MainRoot.CheckResponse(response.ErrorInfo);
                        RefreshCardList();
                    }
                }
                catch (Exception ex)
                {
                    // An exception from DeleteCard or CheckResponse is shown to the user as an
                    // alert carrying its message.
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(
                        ex.Message,
                        "",
                        null)));
                }
                finally
                {
                    MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                    IsBusy = false;
                }
            });
        }
        /// <summary>
        /// The second argument animates the popup. A later "RefreshCardList" message from
        /// AddCardPopupViewModel reloads all payment data through the constructor's subscription.
        /// </summary>
        private async void AddNewCard()
        {
            await PopupNavigation.Instance.PushAsync(new AddCardPopupPage(), true);
        }
        /// <summary>
        /// Sends the checkbox's new state for a single card. The reload after a refusal replaces
        /// this checkbox with a new one whose state is set before its handler is attached, so the
        /// reset does not send another change.
        /// </summary>
        private async void SelectCard(bool IsEnabled, long cardId)
        {
            var response = await App.MainRoot.HiClient.SetCardParams(
                App.MainRoot.CurrentUser,
                IsEnabled,
                cardId,
                App.MainRoot.DeviceStruct);
            // A refused change is shown as the server keeps it.
            if (!await App.MainRoot.CheckResponse(response.ErrorInfo))
                RefreshCardList();
        }
    }
}
