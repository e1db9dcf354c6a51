/*
 * SellerViewModel drives the seller screen: it lists the user's valid cards in a picker, shows the
 * chosen deposit card on a frame, shows the balance and sends payout requests. The page hands in
 * its Picker and Frame, and the view model listens to the picker's SelectedIndexChanged to animate
 * the frame and update the deposit card. Init must be called to load data. It starts GetCardList
 * and GetBalance without waiting for them, and each clears its own waiting flag once its response
 * succeeds. The _selectedCardId and _blockAnimation fields together keep a reload of the card list
 * from being treated as a new deposit choice.
 */
namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using LorraLia.Hi.MobileApp.Views.Pages;
    using LorraLia.Hi.WebService.Models;
    using Xamarin.Forms;

    public class SellerViewModel : BaseViewModel
    {
        private Picker _cardPicker;

        private Frame _cardFrame;

        /// <summary>
        /// Init sets this so that the next SelectedCardChanged after a reload skips the animation
        /// and the server update. GetCardList clears it when the deposit card is unchanged;
        /// otherwise the handler clears it.
        /// </summary>
        private bool _blockAnimation = false;

        /// <summary>
        /// This holds the id of the deposit card last applied, and it is compared with SelectedCard
        /// to detect a real change; null stands for no card.
        /// </summary>
        private long? _selectedCardId;

        public ObservableCollection<CardInfo> CardList { get; set; }

        public CardInfo SelectedCard { get; set; }

        /// <summary>
        /// This is false both with no selection and for the "Brak karty" entry, whose CardId is
        /// null.
        /// </summary>
        public bool CardIsVisible => this.SelectedCard?.CardId != null;

        public string CardNumber => this.SelectedCard?.CardNumber ?? string.Empty;

        /// <summary>
        /// With no selected card this yields just "/", and CardFullName likewise yields a single
        /// space.
        /// </summary>
        public string CardValidTo => (this.SelectedCard?.CardValidMc.ToString() ?? string.Empty) + "/" +
                                     (this.SelectedCard?.CardValidYear.ToString() ?? string.Empty);

        public string CardFullName => (this.SelectedCard?.FirstName ?? string.Empty) + " " +
                                      (this.SelectedCard?.LastName ?? string.Empty);

        private bool _isWaitingForCards;
        public bool IsWaitingForCards
        {
            get => this._isWaitingForCards;
            set => SetProperty(ref this._isWaitingForCards, value);
        }

        private bool _isWaitingForBalance;
        public bool IsWaitingForBalance
        {
            get => this._isWaitingForBalance;
            set => SetProperty(ref this._isWaitingForBalance, value);
        }

        private double _balance;
        public double Balance
        {
            get => this._balance;
            set => SetProperty(ref this._balance, value);
        }

        private double _balanceToReturn;
        public double BalanceToReturn
        {
            get => this._balanceToReturn;
            set => SetProperty(ref this._balanceToReturn, value);
        }

        /// <summary>
        /// This is computed from BalanceToReturn, so GetBalance raises its change by hand.
        /// </summary>
        public bool ShowBalanceToReturn => this.BalanceToReturn > 0;

        /// <summary>The amount typed for a payout.</summary>
        public string PayOutValue { get; set; }

        public ICommand AddCardCommand { get; set; }

        public ICommand PayOutCommand { get; set; }

        public SellerViewModel(Picker cardPicker, Frame cardFrame, INavigation navigation)
        {
            this.Title = "Sprzedawca";

            this.Navigation = navigation;

            this._cardPicker = cardPicker;
            this._cardFrame = cardFrame;

            // The backing fields are set directly, so no PropertyChanged is raised here; the view
            // starts in the waiting state.
            this._isWaitingForBalance = true;
            this._isWaitingForCards = true;

            this.CardList = new ObservableCollection<CardInfo>();
            
            this.AddCardCommand = new Command(async () =>
            {
                // This opens the same MyAccountPage(1, true) as the PaymentMethod option in
                // settings.
                await this.Navigation.PushAsync(new MyAccountPage(1, true));
            });

            this._cardPicker.SelectedIndexChanged += this.SelectedCardChanged;

            this.PayOutCommand = new Command(async () =>
            {
                // A comma is turned into a dot before an invariant-culture parse, so "12,50" and
                // "12.50" both give 12.5; empty or unparsable text becomes 0 and is still sent.
                if (!double.TryParse(this.PayOutValue?.Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var value))
                    value = 0;
                var response = await App.MainRoot.HiClient.PayOutMoney(App.MainRoot.CurrentUser, value, App.MainRoot.DeviceStruct);
                // CheckResponse is given the confirmation text, and on success the balance is
                // reloaded.
                if (await App.MainRoot.CheckResponse(response.ErrorInfo, "Zlecono wypłatę."))
                    this.GetBalance();
            });
        }

        public void Init()
        {
            // This is set before the reload so that any picker change the reload causes is not
            // taken as a new choice.
            this._blockAnimation = true;
            this.IsWaitingForBalance = true;
            this.IsWaitingForCards = true;

            this.GetCardList();
            this.GetBalance();
        }

        private async void GetCardList()
        {
            GetMyValidCardListResponse response = await App.MainRoot.HiClient.GetMyValidCardList(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);

            if (!await App.MainRoot.CheckResponse(response.ErrorInfo, null))
            {
                return;
            }

            this.CardList.Clear();

            foreach (CardInfo card in response.UserCards)
            {
                this.CardList.Add(card);
            }

            // This extra entry has only a number text and no CardId, so it stands for having no
            // deposit card; picking it sends a null id in SelectedCardChanged.
            this.CardList.Add(new CardInfo {CardNumber = "Brak karty"});

            // The selection is taken from the response rather than from CardList, though both hold
            // the same instances. SingleOrDefault gives null when no card matches DepositCardId
            // and throws if several do.
            this.SelectedCard = response.UserCards
                .Where(c => c.CardId == response.DepositCardId)
                .SingleOrDefault();

            // When the deposit card is the same as before, the block is lifted now; otherwise it
            // stays set until the next SelectedCardChanged call clears it.
            if (this._selectedCardId == this.SelectedCard?.CardId)
            {
                this._blockAnimation = false;
            }

            this._selectedCardId = this.SelectedCard?.CardId;

            this.RefreshCard();

            this.IsWaitingForCards = false;
        }

        private async void GetBalance()
        {
            GetMyBalanceResponse response = await App.MainRoot.HiClient.GetMyBalance(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);

            if (!await App.MainRoot.CheckResponse(response.ErrorInfo, null))
            {
                return;
            }

            // Missing amounts from the server are shown as 0.
            this.Balance = response.Balance ?? 0;
            this.BalanceToReturn = response.BalanceToReturn ?? 0;
            this.OnPropertyChanged(nameof(this.ShowBalanceToReturn));

            this.IsWaitingForBalance = false;
        }

        private async void SelectedCardChanged(object sender, EventArgs e)
        {
            // The body runs only for a real card change outside a reload, and in every case the
            // block flag is cleared at the end.
            if (this._selectedCardId != this.SelectedCard?.CardId
                && !this._blockAnimation)
            {
                // The card frame shrinks to nothing over 400 ms before the server call is made.
                await this._cardFrame.ScaleTo(0, 400);

                SetCardAsDepositResponse response = await App.MainRoot.HiClient.SetCardAsDeposit(
                    App.MainRoot.CurrentUser,
                    this.SelectedCard?.CardId,
                    App.MainRoot.DeviceStruct);

                // The local choice and bindings are updated before the response is checked, so
                // they follow the picker even if the server call fails.
                this._selectedCardId = this.SelectedCard?.CardId;

                this.RefreshCard();

                // On failure the frame stays shrunk at scale 0.
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo, null))
                {
                    return;
                }

                // The frame grows back only for a real card, so choosing the "Brak karty" entry
                // leaves it hidden.
                if (this._selectedCardId != null)
                {
                    await this._cardFrame.ScaleTo(1, 400);
                }
            }

            this._blockAnimation = false;
        }

        private void RefreshCard()
        {
            // Every card-derived property is computed from SelectedCard, so they are all raised
            // together.
            this.OnPropertyChanged(nameof(this.SelectedCard));
            this.OnPropertyChanged(nameof(this.CardIsVisible));
            this.OnPropertyChanged(nameof(this.CardNumber));
            this.OnPropertyChanged(nameof(this.CardValidTo));
            this.OnPropertyChanged(nameof(this.CardFullName));
        }
    }
}
