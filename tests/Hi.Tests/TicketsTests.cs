/*
 * Runs ticket flows between the phone app, signed in through HiSession, and TicketPeer, a second
 * user. The peer calls the Hi service through HiClient and talks over the chat hub. Commands a
 * peer sends reach the phone, which answers with popups; commands the phone sends land in the
 * peer's queue, read in arrival order with Next. A TicketPeer needs a HiSession created first,
 * because it reads HI_CHAT_URL, which the session's constructor sets. Several tests build offers
 * and tickets through peer calls before the phone signs in.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using LorraLia.Hi.Library.Chat;
using LorraLia.Hi.Library.Crypt;
using LorraLia.Hi.WebService;
using LorraLia.Hi.WebService.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Xunit;

/// <summary>The other user of a ticket job, on another phone: the service through 003's HiClient, and the chat hub's commands.</summary>
sealed class TicketPeer : IDisposable
{
    public readonly HiClient Client = new HiClient();
    public readonly UserLoginToken Token;
    readonly HubConnection hub;
    /// <summary>
    /// Filled by the hub's ReceiveCommand handler and drained by Next, first in, first out.
    /// </summary>
    readonly BlockingCollection<CommandMessage> received = new BlockingCollection<CommandMessage>();

    public TicketPeer(string email, string password)
    {
        // The password reaches the login only as its SHA-256 string from PasswordHash.
        // login.UserId must be set, since .Value is read on the next line.
        var login = Call(c => c.LoginByEmailOrPhone(email, PasswordHash.GenerateSHA256String(password), new DeviceStruct()));
        Token = new UserLoginToken { UserId = login.UserId.Value, UserToken = login.Token };
        // The hub identifies the user by the userId and token in the query string, both taken from
        // the login just made.
        hub = new HubConnectionBuilder().WithUrl(Environment.GetEnvironmentVariable("HI_CHAT_URL") + $"/ChatTextMessage?userId={login.UserId}&token={login.Token}").Build();
        // Registered before the connection starts, so a command sent right after the start isn't
        // missed.
        hub.On<string>("ReceiveCommand", json => received.Add(JsonConvert.DeserializeObject<CommandMessage>(json)));
        // Started on the thread pool and waited on with blocking, like the other hub calls here,
        // so the test thread never has to run the continuation.
        Task.Run(() => hub.StartAsync()).GetAwaiter().GetResult();
    }

    /// <summary>Calls the service off the test thread, where the phone's UI loop would wait for the continuations.</summary>
    public T Call<T>(Func<HiClient, Task<T>> call) => Task.Run(() => call(Client)).GetAwaiter().GetResult();

    /// <summary>
    /// Sends a CommandMessage as JSON through the hub's SendCommand. toUserId picks the receiver,
    /// for example 3 when the phone is signed in as user 3.
    /// </summary>
    public void Send(long toUserId, string command, string param) => Task.Run(() => hub.InvokeAsync("SendCommand", "CommandMessage",
        JsonConvert.SerializeObject(new CommandMessage { ToUserId = toUserId, Command = command, CommandParam = param }))).GetAwaiter().GetResult();

    /// <summary>The next command the hub brings, or null after 15 s.</summary>
    public CommandMessage Next() => received.TryTake(out var c, 15000) ? c : null;

    public void Dispose() => Task.Run(() => hub.DisposeAsync().AsTask()).GetAwaiter().GetResult();
}

public class TicketsTests
{
    /// <summary>
    /// Counts rows whose trimmed text starts with "- " followed by the given text, such as the
    /// tickets of one offer found by name.
    /// </summary>
    static int Rows(HiSession s, string text) => s.Phone.Screen().Split('\n').Count(l => l.TrimStart().StartsWith("- " + text));

    // Opens the offer from the list and buys count tickets.
    static string Buy(HiSession s, string offer, int count, string answer)
    {
        // Expects the offer list. "show" waits for the offer, its page is ready at [KUP], and the
        // final answer text tells whether payment is due.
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
        // + raises the count from one to two, so the total is 2 × 45 = 90.00.
        s.Run("tap +");
        s.Run("tap KUP");
        var screen = s.RunUntil("tap Tak", "Bilety zarezerwowane, do zapłaty 90.00 zł.");
        // The payment link opens on the device, with the service's local address and port.
        Assert.Matches(@"device: opened: http://127\.0\.0\.1:\d+/Pay\?for=tickets", screen);
        Assert.Contains("(MyTicketsPage)", screen);
        Assert.True(s.Phone.WaitUntil(() => Rows(s, "Impreza na dachu | 45 PLN") == 2), s.Phone.Screen());
    }

    [Fact]
    public void MyTicketsPagesAndOpensATicket()
    {
        using var s = new HiSession();
        s.Login("kasia@hi.test", "Kasia1234!");
        // Twelve tickets bought at once show as a first page of 10 rows, then 12 after scrolling
        // the list.
        Buy(s, "Wieczór gier planszowych", 12, "Bilety są Twoje.");
        s.Run("tap OK");
        Assert.True(s.Phone.WaitUntil(() => Rows(s, "Wieczór gier planszowych") == 10), s.Phone.Screen());
        s.Run("scroll MyTicketsList");
        Assert.True(s.Phone.WaitUntil(() => Rows(s, "Wieczór gier planszowych") == 12), s.Phone.Screen());
        // #3 opens the third row. The QR text is the ticket id, a dash, and the holder's user id
        // 3.
        var screen = s.RunUntil("tap Wieczór gier planszowych #3", "(TicketPage)");
        Assert.Contains("\"Bilet: Zaakceptowano\"", screen);
        Assert.Contains("\"Chmielna 5\"", screen);
        Assert.Matches(new Regex("QR \"\\d+-3\""), screen); // ticket id - kasia's id
        Assert.Contains("\"Twoja opinia\"", screen);
    }

    [Fact]
    public void PayingATicketOpensTheLinkAndKeepsTheServerState()
    {
        using var s = new HiSession();
        s.Login("kasia@hi.test", "Kasia1234!");
        // Buys one unpaid ticket of 45.00. Paying opens a link, but the ticket stays waiting for
        // payment.
        Buy(s, "Impreza na dachu", 1, "do zapłaty 45.00 zł");
        s.Run("tap OK");
        s.RunUntil("tap Impreza na dachu", "(TicketPage)");
        s.RunUntil("tap Opłać bilet", "Opłacenie biletu");
        var screen = s.RunUntil("tap OK", "Płatność jest w trakcie realizacji.");
        Assert.Matches(@"device: opened: http://127\.0\.0\.1:\d+/Pay\?for=ticket \d+", screen);
        Assert.Contains("\"Bilet: Oczekiwanie na płatność\"", screen);

        // An acceptance of another offer's ticket leaves this one as it is; its own changes it.
        s.Run("tap OK");
        // The host's peer is created while the ticket page is open; its hub commands arrive as
        // popups over that page.
        using var anna = new TicketPeer("anna@hi.test", "Anna1234!");
        // Acceptance is matched by offer name. Another offer's name shows the popup but leaves
        // this ticket's state; the right name turns it to accepted.
        anna.Send(3, "TicketIsAccepted", "Kolacja włoska");
        s.RunUntil("show", "Twój bilet na Kolacja włoska został zaakceptowany :)");
        Assert.Contains("\"Bilet: Oczekiwanie na płatność\"", s.Run("tap OK"));
        anna.Send(3, "TicketIsAccepted", "Impreza na dachu");
        s.RunUntil("show", "Twój bilet na Impreza na dachu został zaakceptowany :)");
        Assert.Contains("\"Bilet: Zaakceptowano\"", s.Run("tap OK"));
    }

    [Fact]
    public void TakingATicketForMeAndHandingOneOver()
    {
        using var s = new HiSession();
        s.Login("kasia@hi.test", "Kasia1234!");
        Buy(s, "Wieczór gier planszowych", 2, "Bilety są Twoje.");
        s.Run("tap OK");
        s.RunUntil("tap Wieczór gier planszowych #1", "(TicketPage)");
        var screen = s.RunUntil("tap Dla mnie", "Bilet został poprawnie do Ciebie przypisany");
        Assert.DoesNotContain("[Dla mnie]", screen);
        s.Run("tap OK");
        s.Run("back");
        screen = s.RunUntil("tap Wieczór gier planszowych #2", "(TicketPage)");
        // The ticket id is read from the QR text, which has the form id-3 for user 3.
        var ticketId = long.Parse(Regex.Match(screen, "QR \"(\\d+)-3\"").Groups[1].Value);
        s.Run("tap Przekaż komuś");

        using var piotr = new TicketPeer("piotr@hi.test", "Piotr1234!");
        // The receiving peer checks the transfer, then asks for it over the hub with the ticket id
        // and its own user id. The phone's TAK confirms, and the peer gets ConfirmTransferTicket
        // with "true".
        Assert.True(piotr.Call(c => c.CheckTransfer(piotr.Token, ticketId, 3, new DeviceStruct())).Result);
        piotr.Send(3, "TransferTicket", $"{ticketId}-{piotr.Token.UserId}");
        s.RunUntil("show", "Czy chcesz przekazać bilet?");
        s.Run("tap TAK");
        var answer = piotr.Next();
        Assert.Equal(("ConfirmTransferTicket", "true"), (answer?.Command, answer?.CommandParam));
        // After the transfer, the service lists the ticket under the receiver's user id.
        var held = piotr.Call(c => c.GetTicketsNextPage(piotr.Token, new(), new DeviceStruct())).Tickets;
        Assert.Equal(piotr.Token.UserId, held.Single(t => t.Id == ticketId).UserId);

        // A shared ticket scanned while the service can't be reached: the error shows, and the
        // scanner reads again once it is closed.
        s.Run("back");
        // The scanner is open and waiting before the service stops, so the scan meets a refused
        // connection. After OK the device waits for a scan again.
        s.RunUntil("tap qr_button.png", "device waits: scan");
        s.StopService();
        // The scanned code pairs the ticket id with user id 2.
        screen = s.RunUntil($"scan {ticketId}-2", "Connection refused");
        Assert.DoesNotContain("error:", screen);
        Assert.Contains("device waits: scan", s.Run("tap OK"));
    }

    [Fact]
    public void AtTheDoorTheHostAcceptsRejectsAndTheGuestConfirmsTheUse()
    {
        using var s = new HiSession();
        // Kasia's free run, without automatic approval, is published; Piotr takes two tickets.
        using (var kasia = new TicketPeer("kasia@hi.test", "Kasia1234!"))
        {
            // Map data is saved before offer 104 is published. The peer is disposed right after,
            // since from here only the phone acts as host.
            kasia.Call(c => c.SaveMyOfferMap(kasia.Token, new SaveMyOfferMapRequestOffer { OfferId = 104, CityId = 1, Street = "Bulwary", Lat = 52.24, Lon = 21.03 }));
            Assert.Null(kasia.Call(c => c.PublishMyOffer(kasia.Token, 104, new DeviceStruct())).ErrorInfo?.ErrorMessage);
        }
        using var piotr = new TicketPeer("piotr@hi.test", "Piotr1234!");
        // Two tickets for user 2. Their ids are sorted so that tickets[0] and tickets[1] are fixed
        // for the scans below.
        Assert.Null(piotr.Call(c => c.BuyTicket(piotr.Token, 104, 2, new DeviceStruct())).ErrorInfo?.ErrorMessage);
        var tickets = piotr.Call(c => c.GetTicketsNextPage(piotr.Token, new(), new DeviceStruct())).Tickets.Select(t => t.Id.Value).OrderBy(id => id).ToList();

        s.Login("kasia@hi.test", "Kasia1234!");
        OpenScanner(s);
        // Scanning id-2 asks the host to accept the holder. TAK accepts it, and the holder's peer
        // receives TicketIsAccepted with the offer's name.
        s.RunUntil($"scan {tickets[0]}-2", "Czy akceptujesz użytkownika?");
        s.RunUntil("tap TAK", "Zaakceptowałeś bilet.");
        Assert.Equal(("TicketIsAccepted", "Bieg nad Wisłą"), Command(piotr.Next()));
        s.Run("tap OK");

        // The scanner reads again once the popups are closed.
        s.RunUntil($"scan {tickets[1]}-2", "Czy akceptujesz użytkownika?");
        // Rejecting asks for a reason, which the holder receives inside TicketIsNotAccepted's
        // parameter.
        s.Run("tap NIE");
        s.Run("type Reason Brak miejsc");
        s.RunUntil("tap Odrzuć", "Odrzucono bilet.");
        var rejected = piotr.Next();
        Assert.Equal("TicketIsNotAccepted", rejected?.Command);
        Assert.Contains("Brak miejsc", rejected.CommandParam);
        s.Run("tap OK");

        // The accepted ticket again: the guest is asked to confirm the use, and confirms.
        s.Run("menu");
        s.Run("tap Wydarzenia");
        OpenScanner(s);
        // Scanning an already accepted ticket asks the host nothing. It sends UseTicket to the
        // holder with the ticket id and the host's id 3; the holder uses the ticket and answers
        // TicketUsed, and only then does the phone show it used.
        s.Run($"scan {tickets[0]}-2");
        Assert.Equal(("UseTicket", $"{tickets[0]}-3"), Command(piotr.Next()));
        piotr.Call(c => c.UseTicket(piotr.Token, tickets[0], new DeviceStruct()));
        piotr.Send(3, "TicketUsed", "true");
        s.RunUntil("show", "Bilet skasowany");
    }

    [Fact]
    public void TheGuestIsToldAndConfirmsTheUseOfATicket()
    {
        using var s = new HiSession();
        using var kasia = new TicketPeer("kasia@hi.test", "Kasia1234!");
        kasia.Call(c => c.SaveMyOfferMap(kasia.Token, new SaveMyOfferMapRequestOffer { OfferId = 104, CityId = 1, Street = "Bulwary", Lat = 52.24, Lon = 21.03 }));
        Assert.Null(kasia.Call(c => c.PublishMyOffer(kasia.Token, 104, new DeviceStruct())).ErrorInfo?.ErrorMessage);
        using (var piotr = new TicketPeer("piotr@hi.test", "Piotr1234!"))
            Assert.Null(piotr.Call(c => c.BuyTicket(piotr.Token, 104, 1, new DeviceStruct())).ErrorInfo?.ErrorMessage);
        // The single ticket is found through the host's ticket list for offer 104.
        var ticketId = kasia.Call(c => c.GetTicketsByOffer(kasia.Token, 104, new(), new DeviceStruct())).Tickets.Single().Id.Value;
        s.Login("piotr@hi.test", "Piotr1234!");

        // Kasia scans the code at the door and accepts; Piotr's phone is told.
        Assert.Equal(1, kasia.Call(c => c.VerifyTicket(kasia.Token, ticketId, 2, new DeviceStruct())).TicketState);
        // The host's side at the door runs directly through the service: after verifying, the
        // ticket is set and authorized before the phone is told.
        Assert.Null(kasia.Call(c => c.SetTicketForCurrentUser(kasia.Token, ticketId, new DeviceStruct())).ErrorInfo);
        Assert.True(kasia.Call(c => c.AuthorizeTicket(kasia.Token, ticketId, true, null, new DeviceStruct())).IsCorrect);
        kasia.Send(2, "TicketIsAccepted", "Bieg nad Wisłą");
        s.RunUntil("show", "Twój bilet na Bieg nad Wisłą został zaakceptowany :)");
        s.Run("tap OK");

        // The second scan asks Piotr to confirm the use.
        kasia.Send(2, "UseTicket", $"{ticketId}-3");
        // UseTicket's parameter is the ticket id and the host's user id. The phone asks the guest
        // to confirm, and TAK sends TicketUsed "true" to the host and returns to MyTicketsPage.
        s.RunUntil("show", "Czy potwierdzasz wykorzystanie biletu?");
        s.RunUntil("tap TAK", "(MyTicketsPage)");
        Assert.Equal(("TicketUsed", "true"), Command(kasia.Next()));
        // Once used, the service's verify answers that the ticket was already used.
        Assert.Equal("Bilet został już wykorzystany.", kasia.Call(c => c.VerifyTicket(kasia.Token, ticketId, 2, new DeviceStruct())).Result);
    }

    [Fact]
    public void RatingTheHostAndAnsweringTheHostsRating()
    {
        using var s = new HiSession();
        s.Login("kasia@hi.test", "Kasia1234!");
        Buy(s, "Wieczór gier planszowych", 1, "Bilety są Twoje.");
        s.Run("tap OK");
        // After the evening Anna, the host, rates her guest.
        using var anna = new TicketPeer("anna@hi.test", "Anna1234!");
        // The only ticket of offer 101 is the one bought above; the host rates its holder through
        // the service.
        var ticketId = anna.Call(c => c.GetTicketsByOffer(anna.Token, 101, new(), new DeviceStruct())).Tickets.Single().Id.Value;
        Assert.Null(anna.Call(c => c.SendFeedback(anna.Token, new RateDto { OfferTicketId = ticketId, OfferId = 101, RatedUserId = 3, RatingUserId = 1,
            PositiveRate = true, NegativeRate = false, Description = "Super gość", RateAsHost = true }, new DeviceStruct())).ErrorInfo);

        // The host's comment appears on the guest's ticket page.
        s.RunUntil("tap Wieczór gier planszowych", "Super gość");
        s.Run("tap gray_like_icon.png");
        s.Run("type RateDescription Świetny wieczór");
        s.RunUntil("tap Wyslij opinię", "Dzięki za udzielenie komentarza :)");
        // The rating and the answer each notify the host over the hub with NewNotification and no
        // parameter.
        Assert.Equal(("NewNotification", null), Command(anna.Next()));
        s.Run("tap OK");
        s.Run("type AnswerToRate Dziękuję!");
        s.RunUntil("tap Wyslij odpowiedź", "Dzięki za udzielenie odpowiedzi :)");
        Assert.Equal(("NewNotification", null), Command(anna.Next()));

        // Reading the feedback back shows the guest's rating, plus the guest's answer stored on
        // the host's comment.
        var feedback = anna.Call(c => c.GetTicketFeedback(anna.Token, ticketId, 1, 3, new DeviceStruct()));
        Assert.Equal((true, "Świetny wieczór"), (feedback.UserComment.PositiveRate, feedback.UserComment.Description));
        Assert.Equal("Dziękuję!", feedback.OfferOwnerComment.Answer);
    }

    /// <summary>
    /// Opens the QR menu and picks Bilet. The scanner is ready once the device waits for a scan.
    /// </summary>
    static void OpenScanner(HiSession s)
    {
        s.Run("tap qr_button.png");
        s.RunUntil("tap Bilet", "device waits: scan");
    }

    /// <summary>
    /// A null message, as Next returns after its timeout, gives (null, null) instead of throwing.
    /// </summary>
    static (string, string) Command(CommandMessage c) => (c?.Command, c?.CommandParam);
}
