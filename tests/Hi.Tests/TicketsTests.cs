using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>App.MainRoot is static and outlives a session: each test of a derived class starts and leaves it unset (logged out).</summary>
public abstract class FreshApp : System.IDisposable
{
    protected FreshApp() => LorraLia.Hi.MobileApp.App.MainRoot = null;

    public void Dispose() => LorraLia.Hi.MobileApp.App.MainRoot = null;
}

public class TicketsTests : FreshApp
{
    static int Rows(HiSession s, string text) => s.Phone.Screen().Split('\n').Count(l => l.TrimStart().StartsWith("- " + text));

    // Opens the offer from the list and buys count tickets.
    static string Buy(HiSession s, string offer, int count, string answer)
    {
        s.RunUntil("show", offer);
        s.RunUntil("tap " + offer, "[KUP]");
        s.Run("type TicketsToBuy " + count);
        s.Run("tap KUP");
        return s.RunUntil("tap Tak", answer);
    }

    [Fact]
    public void BuyingUnpaidTicketsOpensThePaymentLinkAndListsThem()
    {
        using var s = new HiSession();
        s.Login("kasia@hi.test", "Kasia1234!");
        s.RunUntil("tap Impreza na dachu", "45 PLN");
        s.Run("tap +");
        s.Run("tap KUP");
        var screen = s.RunUntil("tap Tak", "Bilety zarezerwowane, do zapłaty 90.00 zł.");
        Assert.Matches(@"device: opened: http://127\.0\.0\.1:\d+/Pay\?for=tickets", screen);
        Assert.Contains("(MyTicketsPage)", screen);
        Assert.True(s.Phone.WaitUntil(() => Rows(s, "Impreza na dachu | 45 PLN") == 2), s.Phone.Screen());
    }

    [Fact]
    public void MyTicketsPagesAndOpensATicket()
    {
        using var s = new HiSession();
        s.Login("kasia@hi.test", "Kasia1234!");
        Buy(s, "Wieczór gier planszowych", 12, "Bilety są Twoje.");
        s.Run("tap OK");
        Assert.True(s.Phone.WaitUntil(() => Rows(s, "Wieczór gier planszowych") == 10), s.Phone.Screen());
        s.Run("scroll MyTicketsList");
        Assert.True(s.Phone.WaitUntil(() => Rows(s, "Wieczór gier planszowych") == 12), s.Phone.Screen());
        var screen = s.RunUntil("tap Wieczór gier planszowych #3", "(TicketPage)");
        Assert.Contains("\"Bilet: Zaakceptowano\"", screen);
        Assert.Contains("\"Chmielna 5\"", screen);
        Assert.Matches(new Regex("QR \"\\d+-3\""), screen); // ticket id - kasia's id
        Assert.Contains("\"Twoja opinia\"", screen);
    }
}
