// Stand-in for the Hi service's payment operations. Payment itself is a billing service this
// stand-in does not have: cards added here wait for a verification payment that never comes, and
// no balance grows by itself (balances and their history come from the seed file).
using LorraLia.Hi.WebService.Models;

namespace HiService
{
    public static partial class Api
    {
        const string CardActive = "Active", CardWaiting = "WaitingForVerification";

        static void MapPayments(WebApplication app, State s)
        {
            Op<GetMyBalanceRequest, GetMyBalanceResponse>(app, s, Logged("UserLoginGetMyBalance"),
                (r, me) => new GetMyBalanceResponse { Balance = me.Balance, BalanceToReturn = me.BalanceToReturn });

            Op<GetMyBalanceDetailsRequest, GetMyBalanceDetailsResponse>(app, s, Logged("UserLoginGetMyBalanceDetails"), (r, me) => new GetMyBalanceDetailsResponse
            {
                BalanceDetailList = me.BalanceHistory.OrderByDescending(d => d.Stamp).ToList(), Balance = me.Balance, BalanceToReturnMoney = me.BalanceToReturn,
            });

            Op<GetPaymentByBalanceRequest, GetPaymentByBalanceResponse>(app, s, Logged("UserLoginGetPaymentByBalance"),
                (r, me) => new GetPaymentByBalanceResponse { IsEnabled = me.PaymentByBalance });
            Op<SetPaymentByBalanceRequest, SetPaymentByBalanceResponse>(app, s, Logged("UserLoginSetPaymentByBalance"), (r, me) =>
            {
                me.PaymentByBalance = r.IsEnabled == true;
                return new SetPaymentByBalanceResponse();
            });
            Op<GetPaymentByOnlineRequest, GetPaymentByOnlineResponse>(app, s, Logged("UserLoginGetPaymentByOnline"),
                (r, me) => new GetPaymentByOnlineResponse { IsEnabled = me.PaymentByOnline });
            Op<SetPaymentByOnlineRequest, SetPaymentByOnlineResponse>(app, s, Logged("UserLoginSetPaymentByOnline"), (r, me) =>
            {
                me.PaymentByOnline = r.IsEnabled == true;
                return new SetPaymentByOnlineResponse();
            });

            Op<GetMyCardListRequest, GetMyCardListResponse>(app, s, Logged("GetMyCardList"), (r, me) => new GetMyCardListResponse { UserCards = me.Cards });

            Op<GetMyValidCardListRequest, GetMyValidCardListResponse>(app, s, Logged("GetMyValidCardList"),
                (r, me) => new GetMyValidCardListResponse { UserCards = me.Cards.Where(Valid).ToList(), DepositCardId = me.DepositCardId });

            // A new card waits for a verification payment at RedirectToUrl; it is kept masked, without the CVV.
            Op<AddCardRequest, AddCardResponse>(app, s, Logged("AddCard"), (r, me) =>
            {
                var c = Found(r.CardInfo, "karta");
                var number = Digits(c.CardNumber);
                Check(number.Length is >= 12 and <= 19 && Luhn(number), "Nieprawidłowy numer karty.", "WrongCardNumber");
                Check(c.CardValidMc is >= 1 and <= 12 && c.CardValidYear is >= 0 and <= 99, "Nieprawidłowa data ważności karty.", "WrongCardDate");
                Check(new DateTime(2000 + c.CardValidYear.Value, c.CardValidMc.Value, 1).AddMonths(1) > DateTime.UtcNow, "Karta straciła ważność.", "CardExpired");
                Check(Digits(c.CardCvv).Length is 3 or 4, "Nieprawidłowy kod CVV.", "WrongCvv");
                var card = new CardInfo
                {
                    CardId = s.NewId(), FirstName = c.FirstName, LastName = c.LastName, Name = c.Name, CardNumber = "**** **** **** " + number[^4..],
                    CardValidYear = c.CardValidYear, CardValidMc = c.CardValidMc, Status = CardWaiting, IsEnabled = false,
                };
                me.Cards.Add(card);
                return new AddCardResponse { RedirectToUrl = PaymentLink(s, "card " + card.CardId) };
            });

            Op<DeleteCardRequest, DeleteCardResponse>(app, s, Logged("DeleteCard"), (r, me) =>
            {
                me.Cards.Remove(MyCard(me, r.CardId));
                if (me.DepositCardId == r.CardId) me.DepositCardId = null;
                return new DeleteCardResponse();
            });

            Op<SetCardParamsRequest, SetCardParamsResponse>(app, s, Logged("SetCardParams"), (r, me) =>
            {
                var card = MyCard(me, r.CardId);
                Check(r.IsEnabled != true || card.Status == CardActive, "Karta nie jest jeszcze aktywna.", "CardNotActive");
                card.IsEnabled = r.IsEnabled == true;
                return new SetCardParamsResponse();
            });

            // Pays part of the balance to return out to the deposit card.
            Op<PayOutMoneyRequest, PayOutMoneyResponse>(app, s, Logged("UserLoginPayOutMoney"), (r, me) =>
            {
                Check(me.DepositCardId != null && me.Cards.Any(c => c.CardId == me.DepositCardId && Valid(c)), "Wybierz kartę do wypłaty.", "NoDepositCard");
                Check(r.Value > 0 && r.Value <= me.BalanceToReturn, "Nieprawidłowa kwota wypłaty.", "WrongValue");
                me.BalanceToReturn -= r.Value.Value;
                me.Balance -= r.Value.Value;
                me.BalanceHistory.Add(new BalanceDetailDto { Stamp = DateTime.UtcNow, Title = "Wypłata na kartę", Value = -r.Value, Balance = me.Balance });
                return new PayOutMoneyResponse { BalanceToReturnMoney = me.BalanceToReturn };
            });

            // The card payouts go to; null means none.
            Op<SetCardAsDepositRequest, SetCardAsDepositResponse>(app, s, Logged("SetCardAsDeposit"), (r, me) =>
            {
                Check(r.CardId == null || Valid(MyCard(me, r.CardId)), "Ta karta nie jest aktywna.", "CardNotActive");
                me.DepositCardId = r.CardId;
                return new SetCardAsDepositResponse();
            });
        }

        static CardInfo MyCard(User me, long? cardId) => Found(me.Cards.FirstOrDefault(c => c.CardId == cardId), "karta");

        static bool Valid(CardInfo c) => c.Status == CardActive && new DateTime(2000 + (c.CardValidYear ?? 0), c.CardValidMc ?? 1, 1).AddMonths(1) > DateTime.UtcNow;

        static bool Luhn(string digits)
        {
            var sum = 0;
            for (var i = 0; i < digits.Length; i++)
            {
                var d = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1) d = d * 2 > 9 ? d * 2 - 9 : d * 2;
                sum += d;
            }
            return sum % 10 == 0;
        }
    }
}
