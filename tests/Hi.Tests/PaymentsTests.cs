/*
 * Drives the balance, payment-settings and seller pages through a HiSession logged in as the
 * seeded user. A TicketPeer built from the same credentials asks the server directly, so each tap
 * is checked against what the server stored and not only against the screen. Checks on the server
 * poll with WaitUntil, because the app saves changes asynchronously.
 */
using System.Linq;
using LorraLia.Hi.WebService.Models;
using Xunit;

public class PaymentsTests
{
    [Fact]
    public void BalanceAndItsHistory()
    {
        using var s = new HiSession();
        s.Login("anna@hi.test", "Anna1234!");
        s.Run("menu");
        var screen = s.RunUntil("tap Moje saldo", "Opłata serwisowa");
        Assert.Contains("(UserBalancePage)", screen);
        // The balance is shown as a quoted label.
        Assert.Contains("\"120.50\"", screen);
        // History rows are indented, so they need TrimStart before the dash test, unlike offer
        // rows.
        var rows = screen.Split('\n').Where(l => l.TrimStart().StartsWith("- ")).ToList();
        Assert.Equal(2, rows.Count);
        // The row ends with the amount and the balance after it: -29.50, leaving 120.50.
        Assert.EndsWith("| -29.50 | 120.50", rows[0]);
        Assert.StartsWith("- Sprzedaż biletów: Koncert w parku", rows[1].TrimStart());
    }

    [Fact]
    public void PaymentSettingsAndCards()
    {
        using var s = new HiSession();
        s.Login("anna@hi.test", "Anna1234!");
        // This second client reads the server's view of the account, which the app's screen cannot
        // show.
        using var anna = new TicketPeer("anna@hi.test", "Anna1234!");
        s.Run("menu");
        s.Run("tap Ustawienia");
        s.RunUntil("tap Metody płatności", "**** **** **** 1111");

        // Pay by balance on, pay online off, the active card disabled: each as the server keeps it.
        s.Run("check CheckBox #1");
        s.Run("check CheckBox #3");
        s.Run("check CheckBox #2");
        // The poll waits for the online setting to reach the server. The balance setting and the
        // card state are then read once.
        Assert.True(s.Phone.WaitUntil(() => anna.Call(c => c.GetPaymentByOnline(anna.Token, new DeviceStruct())).IsEnabled == false));
        Assert.True(anna.Call(c => c.GetPaymentByBalance(anna.Token, new DeviceStruct())).IsEnabled);
        Assert.False(anna.Call(c => c.GetMyCardList(anna.Token, new DeviceStruct())).UserCards.Single().IsEnabled);

        // A new card: every empty field is named, then the card goes to verification.
        s.Run("tap Użyj innej karty");
        s.Run("check CheckBox");
        var screen = s.Run("tap DODAJ");
        foreach (var error in new[] { "Numer nie może być pusty", "Imie nie może być puste", "Nazwisko nie może być puste", "Podaj miesiąc ważności karty", "Podaj rok ważności karty", "Podaj kod CVV" })
            Assert.Contains(error, screen);
        // Entry numbering starts at 1. The seven values are the card's label, number, first name,
        // last name, expiry month 11, expiry year 29 and CVV 123.
        var i = 1;
        foreach (var value in new[] { "Zapas", "4111 1111 1111 1111", "Anna", "Nowak", "11", "29", "123" })
            s.Run($"type Entry #{i++} {value}");
        screen = s.RunUntil("tap DODAJ", "WaitingForVerification");
        // Adding a card opens a payment page on the service's own host. The port varies because
        // the service binds to port 0.
        Assert.Matches(@"device: opened: http://127\.0\.0\.1:\d+/Pay\?for=card", screen);
        var cards = anna.Call(c => c.GetMyCardList(anna.Token, new DeviceStruct())).UserCards;
        // The new card is added next to the existing one, so the server lists two cards.
        Assert.Equal(2, cards.Count);

        // The waiting card can't be enabled yet: its box goes back unticked.
        s.Run("check CheckBox #3");
        s.RunUntil("show", "Karta nie jest jeszcze aktywna.");
        s.Run("tap OK");
        // After the refusal, all three boxes must render unticked, so the test counts exact
        // "CheckBox [ ]" lines.
        Assert.True(s.Phone.WaitUntil(() => s.Phone.Screen().Split('\n').Count(l => l.Trim() == "CheckBox [ ]") == 3), s.Phone.Screen());

        // Removing the first card.
        s.Run("tap close_icon.png");
        s.Run("tap Tak");
        // The removed card was the only active one. When no "Active" status is left, the server
        // keeps only the waiting card.
        Assert.True(s.Phone.WaitUntil(() => !s.Phone.Screen().Contains("\"Active\"")), s.Phone.Screen());
        Assert.Equal("WaitingForVerification", anna.Call(c => c.GetMyCardList(anna.Token, new DeviceStruct())).UserCards.Single().Status);
    }
}

public class SellerTests
{
    [Fact]
    public void DepositCardAndPayOut()
    {
        using var s = new HiSession();
        s.Login("anna@hi.test", "Anna1234!");
        using var anna = new TicketPeer("anna@hi.test", "Anna1234!");
        s.Run("menu");
        s.Run("tap Ustawienia");
        s.RunUntil("tap Sprzedawca", "\"Saldo do wypłacenia: \"");

        // No card, then the card again: the server keeps each choice.
        var screen = s.Run("pick CardPicker 1");
        Assert.DoesNotContain("[Wypłać]", screen);
        Assert.True(s.Phone.WaitUntil(() => anna.Call(c => c.GetMyValidCardList(anna.Token, new DeviceStruct())).DepositCardId == null));
        s.RunUntil("pick CardPicker 0", "[Wypłać]");
        // 501 is the seeded card's id. Picking index 0 restores it as the deposit card.
        Assert.True(s.Phone.WaitUntil(() => anna.Call(c => c.GetMyValidCardList(anna.Token, new DeviceStruct())).DepositCardId == 501));

        // The amount is typed with a decimal comma.
        s.Run("type Wartość do wypłacenia 20,50");
        screen = s.RunUntil("tap Wypłać", "Zlecono wypłatę.");
        // 120.50 minus the 20.50 payout leaves 100.00, which is shown on two lines of the page.
        Assert.Equal(2, screen.Split('\n').Count(l => l == "\"100.00\""));
        Assert.Equal(100, anna.Call(c => c.GetMyBalance(anna.Token, new DeviceStruct())).BalanceToReturn);
    }
}
