/*
 * Tests the Hi app's chat, notifications, favourites and recommendations with one phone and other
 * users played by OtherUser. OtherUser signs in through HiClient, joins the chat hub at
 * HI_CHAT_URL, sends messages the phone must show and keeps the JSON of each message it receives.
 * Each service or hub call from a test goes through Off, because the test thread is the phone's UI
 * thread. Messages arrive asynchronously, so screens are checked by polling with WaitUntil or
 * RunUntil.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Hi.Library.Crypt;
using LorraLia.Hi.WebService;
using LorraLia.Hi.WebService.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

/// <summary>A second Hi user on another phone, driven directly through the service and its chat hub.</summary>
sealed class OtherUser : IDisposable
{
    /// <summary>
    /// One client per user, whose token from the constructor is used by every later call.
    /// </summary>
    public readonly HiClient Client = new HiClient();
    public UserLoginToken Token;
    public HubConnection Hub;
    /// <summary>
    /// The list is filled from the hub's callback, so each read and write locks on the list itself.
    /// </summary>
    public readonly System.Collections.Generic.List<string> Received = new System.Collections.Generic.List<string>();

    // Off the phone's UI thread, which the test thread is.
    public static T Off<T>(Func<Task<T>> work) => Task.Run(work).GetAwaiter().GetResult();

    public OtherUser(string email, string password)
    {
        // The password is sent as the hash PasswordHash makes of it.
        var login = Off(() => Client.LoginByEmailOrPhone(email, PasswordHash.GenerateSHA256String(password), new DeviceStruct()));
        // Value throws when the login returned no user id, so a failed sign-in stops the test
        // here.
        Token = new UserLoginToken { UserId = login.UserId.Value, UserToken = login.Token };
        // The hub address carries the user id and token in its query string; the connection is
        // only built here and started below.
        Hub = new HubConnectionBuilder().WithUrl(Environment.GetEnvironmentVariable("HI_CHAT_URL") + $"/ChatTextMessage?userId={login.UserId}&token={login.Token}").Build();
        // The handler is registered before the connection starts, so messages sent right after the
        // start are recorded too.
        Hub.On<string, string>("ReceiveMessage", (user, json) => { lock (Received) Received.Add(json); });
        Off(async () => { await Hub.StartAsync(); return 0; });
    }

    public void Send(long toUserId, string text) =>
        Off(async () => { await Hub.InvokeAsync("SendMessage", "Text", $"{{\"ToUserId\":{toUserId},\"Message\":\"{text}\"}}"); return 0; });

    // The offer back to drafts and published again: its author's followers get a notification.
    public void Republish(long offerId) => Off(async () =>
    {
        await Client.BackToWipMyOffer(Token, offerId, new DeviceStruct());
        return await Client.PublishMyOffer(Token, offerId, new DeviceStruct());
    });

    public void Dispose() => Off(async () => { await Hub.DisposeAsync(); return 0; });
}

public class ChatTests
{
    /// <summary>
    /// The phone user's id, to which the other users send their messages.
    /// </summary>
    const long Anna = 1;

    /// <summary>
    /// Screen labels are quoted, so "36" is matched as a label of its own and not as a number
    /// inside a row such as "PiotrK | 36 |".
    /// </summary>
    static string Quoted(string text) => "\"" + text + "\"";

    /// <summary>
    /// The chat button opens a floating menu whose chat entry leads to the chat list; the method is
    /// internal so other test classes can use it.
    /// </summary>
    internal static void OpenChats(HiSession session)
    {
        session.RunUntil("tap chat_button.png", "Czat");
        session.RunUntil("tap Czat", "(ChatPage)");
    }

    [Fact]
    public void MyChatsKeepTheServerCountsAndShowTheHistory()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        using var kasia = new OtherUser("kasia@hi.test", "Kasia1234!");
        // 35 messages, more than the 30 loaded at first, so the paging below has older ones to
        // pull.
        for (var i = 1; i <= 35; i++)
            piotr.Send(Anna, "Wiadomość " + i);
        session.Login("anna@hi.test", "Anna1234!");
        OpenChats(session);
        // List rows read name | unread count | ..., and a count of 35 shows the server's number
        // was kept.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("PiotrK | 35 |")), session.Phone.Screen());

        // A chat begun since the list was first loaded appears on the next pull.
        kasia.Send(Anna, "Hej Anna");
        // The total goes from 35 to 36 before the list shows the new chat, which appears only
        // after the pull below.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains(Quoted("36"))), session.Phone.Screen());
        session.RunUntil("refresh ItemsListView", "KasiaW | 1 | Image koperta.png | Hej Anna");

        // The latest 30 messages, then the older ones by pulling.
        var screen = session.RunUntil("tap PiotrK", Quoted("Wiadomość 35"));
        Assert.Contains(Quoted("Wiadomość 6"), screen);
        Assert.DoesNotContain(Quoted("Wiadomość 5"), screen);
        // Pulling loads the older five, placed above message 6, so 5 comes earlier in screen
        // order.
        screen = session.RunUntil("refresh rfeshContent", Quoted("Wiadomość 1"));
        Assert.True(screen.IndexOf(Quoted("Wiadomość 5")) < screen.IndexOf(Quoted("Wiadomość 6")), screen);
    }

    [Fact]
    public void AskingAboutAnOfferOpensTheChatAndSendsTheText()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        piotr.Send(Anna, "Zapraszam na kolację");
        session.Login("anna@hi.test", "Anna1234!");
        session.RunUntil("tap Kolacja włoska", "[zapytaj o ofertę]");

        // The conversation shows what was written before, so its messages are stored under a local chat.
        var screen = session.RunUntil("tap zapytaj o ofertę", Quoted("Zapraszam na kolację"));
        // The input comes prefilled with a question that names the offer.
        Assert.Contains("Hej, jestem zainteresowany Twoją ofertą: Kolacja włoska", screen);
        // The send tap is awaited until the send icon changes to its disabled image.
        screen = session.RunUntil("tap SendMessage.png", "Image SendMessageDisable.png");
        // The sent message shows the prefilled question with a fixed ending added to it.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains(Quoted("Hej, jestem zainteresowany Twoją ofertą: Kolacja włoska. Mam pytanie odnośnie ... "))), session.Phone.Screen());
        // Arrival in the other user's hub shows that the message went through the service.
        Assert.True(session.Phone.WaitUntil(() => { lock (piotr.Received) return piotr.Received.Any(m => m.Contains("Kolacja włoska")); }));
    }

    [Fact]
    public void PicturesAndVideosGoFromTheGalleryAndTheCamera()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        piotr.Send(Anna, "Pokaż zdjęcie");
        // Files are written one level above the data folder, and the file command hands them over
        // by path.
        var picture = System.IO.Path.Combine(session.DataFolder, "..", "hi-chat-test.png");
        var video = System.IO.Path.Combine(session.DataFolder, "..", "hi-chat-test.mp4");
        System.IO.File.WriteAllBytes(picture, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="));
        System.IO.File.WriteAllBytes(video, new byte[] { 0, 0, 0, 24, 102, 116, 121, 112 });
        session.Login("anna@hi.test", "Anna1234!");
        OpenChats(session);
        session.RunUntil("tap PiotrK", Quoted("Pokaż zdjęcie"));

        // "#2" taps the second dots image on the screen, which opens the attachment menu with the
        // gallery icon.
        session.RunUntil("tap dots.png #2", "Gallery.png");
        session.Run("tap Gallery.png");
        var screen = session.RunUntil("file " + picture, "Image (picture)");
        // Tapping the second picture image opens it on the image page.
        Assert.Contains("ShowImage", session.RunUntil("tap (picture) #2", "(ShowImage)"));
        screen = session.Run("back");
        // The recording button takes the video path, and the file command supplies the recording.
        session.Run("tap NAGRANIE");
        session.Run("file " + video);
        // The player shows a name that ends in digits and .mp4, not the test file's name, so the
        // pattern accepts any such name.
        Assert.True(session.Phone.WaitUntil(() => System.Text.RegularExpressions.Regex.IsMatch(session.Phone.Screen(), @"Player .*\d+\.mp4")), session.Phone.Screen());
    }

    [Fact]
    public void MessagesArriveLiveWhereTheyBelong()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        using var kasia = new OtherUser("kasia@hi.test", "Kasia1234!");
        piotr.Send(Anna, "Cześć");
        session.Login("anna@hi.test", "Anna1234!");
        OpenChats(session);
        session.RunUntil("tap PiotrK", Quoted("Cześć"));

        // In the open conversation only the messages of its chat.
        kasia.Send(Anna, "Od Kasi");
        piotr.Send(Anna, "Na żywo");
        // The chat-closed message was sent first, so once the later message shows, the first has
        // been delivered and its absence holds.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains(Quoted("Na żywo"))), session.Phone.Screen());
        Assert.DoesNotContain("Od Kasi", session.Phone.Screen());

        // In the list, the new chat too, each message counted once.
        session.Run("back");
        // Back in the list, the new chat appears with one unread message and its preview.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("KasiaW | 1 | Image koperta.png | Od Kasi")), session.Phone.Screen());
        // The count and envelope part is optional in the pattern, so the row passes with or
        // without an unread count after the conversation was open.
        Assert.Matches(@"PiotrK \| (\d+ \| Image koperta.png \| )?Na żywo", session.Phone.Screen());

        // In the background, as a notification.
        session.Run("home");
        kasia.Send(Anna, "W tle");
        // Sent to the background with home, the app shows the new message as a system
        // notification.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("Hi - new message: W tle")), session.Phone.Screen());
        // Home again brings the app back, where that chat now counts two messages.
        var back = session.Run("home"); Assert.True(back.Contains("KasiaW | 2 |"), back);
    }

    [Fact]
    public void DeletingAndMuting()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        using var kasia = new OtherUser("kasia@hi.test", "Kasia1234!");
        piotr.Send(Anna, "Od Piotra");
        kasia.Send(Anna, "Od Kasi");
        session.Login("anna@hi.test", "Anna1234!");
        OpenChats(session);
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("KasiaW")), session.Phone.Screen());

        // A chat deleted from the list.
        session.RunUntil("tap Usuń", "[Tak]");
        // Deleting from the list asks for confirmation, and after OK the chat is gone.
        session.RunUntil("tap Tak", "Usunięto.");
        Assert.DoesNotContain("KasiaW", session.Run("tap OK"));

        // My message deleted in the conversation.
        session.RunUntil("tap PiotrK", Quoted("Od Piotra"));
        session.Run("type InputText Do usunięcia");
        session.RunUntil("tap SendMessage.png", Quoted("Do usunięcia"));
        // Tapping one's own message opens its options with delete.
        session.RunUntil("tap Do usunięcia", Quoted("Usuń"));
        session.RunUntil("tap Usuń", "[Tak]");
        session.RunUntil("tap Tak", "Wiadomość usunięta.");
        Assert.DoesNotContain("Do usunięcia", session.Run("tap OK"));

        // Muted in the conversation: no notification in the background.
        session.Run("tap dots.png");
        // The tap toggles the checkbox to checked.
        Assert.Contains("CheckBox [x]", session.Run("tap Wyłącz powiadomienia systemowe"));
        session.Run("home");
        piotr.Send(Anna, "Cisza");
        // The wait ends at its limit of 3000 with no match and its result is not used; it only
        // leaves time for a notification to show before the check below.
        session.Phone.WaitUntil(() => session.Phone.Screen().Contains("Cisza"), 3000);
        Assert.DoesNotContain("Hi - new message", session.Phone.Screen());
        session.Run("home");

        // Unmuted from the list.
        Assert.Contains("Image Mute.png", session.Run("back"));
        Assert.DoesNotContain("Image Mute.png", session.Run("tap Wycisz"));
    }

    [Fact]
    public void LoggingOutClosesTheChat()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        session.Login("anna@hi.test", "Anna1234!");
        session.Run("home");
        piotr.Send(Anna, "Jesteś?");
        // Signed in and in the background, an incoming message shows as a notification.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("Hi - new message: Jesteś?")), session.Phone.Screen());
        session.Run("home");

        session.Run("menu");
        // Logging out returns to the screen with the Login label.
        session.RunUntil("tap Wyloguj", Quoted("Login"));
        session.Run("home");
        piotr.Send(Anna, "Halo?");
        // Bounded as above: after logout no notification may appear in that time.
        session.Phone.WaitUntil(() => session.Phone.Screen().Contains("Halo?"), 3000);
        Assert.DoesNotContain("Hi - new message", session.Phone.Screen());
    }

    [Fact]
    public void ChatSettingsAreReadAndSaved()
    {
        using var session = new HiSession();
        using var annaElsewhere = new OtherUser("anna@hi.test", "Anna1234!");
        // Settings stored through the service before sign-in, in the order of the check below:
        // push on, sound off, in-app on, delete after 7 days.
        OtherUser.Off(() => annaElsewhere.Client.SetChatSettings(annaElsewhere.Token, true, false, true, 7, new DeviceStruct()));
        session.Login("anna@hi.test", "Anna1234!");
        session.Run("menu");
        session.Run("tap Ustawienia");
        var screen = session.RunUntil("tap Komunikacja", "po 7 dniach]");
        // The three switches show the stored values in order: on, off, on.
        Assert.Matches("Switch on(.|\n)*Switch off(.|\n)*Switch on", screen);

        // Checking the first switch turns push off, and picking item 9 sets 3 days. The read-back
        // below shows both were saved without a save tap.
        session.Run("check Switch #1");
        Assert.Contains("9:[po 3 dniach]", session.Run("pick Picker 9"));
        // Read back through the other sign-in of the same user.
        var saved = OtherUser.Off(() => annaElsewhere.Client.GetChatSettings(annaElsewhere.Token, new DeviceStruct()));
        Assert.Equal((false, false, true, 3), (saved.NotificationPushIsEnabled, saved.SoundOnNotificationPushIsEnabled, saved.ShowNotificationInAppIsEnabled, saved.DeleteMessagesAfterDays));
    }

    [Fact]
    public void NewChatsFromContactsAndTheCommunity()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        var contacts = System.IO.Path.Combine(session.DataFolder, "..", "hi-chat-contacts.txt");
        // One contact per line as name;phone.
        System.IO.File.WriteAllText(contacts, "Piotr Kowalski;+48 600 200 300\nZosia Lis;+48 700 800 900\n");
        // The device position is set before signing in, ahead of the community search below.
        PhoneDevice.DeviceIO.Position = "52.2297,21.0122";
        session.Login("anna@hi.test", "Anna1234!");
        OpenChats(session);

        // Phone contacts: a Hi user to write to, another to invite, found by name.
        session.Run("tap chat_plus.png");
        // Contacts who use Hi get a write button, and the others get an invite button.
        var screen = session.RunUntil("file " + contacts, "Piotr Kowalski | +48 600 200 300 | Napisz");
        Assert.Contains("Zosia Lis | +48 700 800 900 | Zaproś", screen);
        // The search matches names regardless of case: "zos" finds Zosia and drops the other
        // contact.
        screen = session.Run("type Entry zos");
        Assert.DoesNotContain("Piotr Kowalski", screen);
        screen = session.Run("tap Zaproś");
        // The invitation is an SMS to the number without its +48 prefix, carrying a link with the
        // number URL-encoded.
        Assert.Contains("device: sms to 700 800 900: Cześć", screen);
        Assert.Contains("?Phone=700%20800%20900 a obydwoje", screen);
        // An empty search shows every contact again.
        session.Run("type Entry ");
        // Writing opens a chat with the greeting already in the input.
        session.RunUntil("tap Napisz", "InputText: EditorXF \"Cześć\"");
        session.Run("tap SendMessage.png");
        Assert.True(session.Phone.WaitUntil(() => { lock (piotr.Received) return piotr.Received.Any(m => m.Contains("Cześć")); }));

        // Hi users near me, by name.
        session.Run("back");
        // Back twice to the chat list; the new-chat page then needs the contacts file again.
        session.Run("back");
        session.Run("tap chat_plus.png");
        session.Run("file " + contacts);
        session.Run("tap Społeczność HI");
        // Community users are filtered by name too.
        screen = session.RunUntil("type Entry Kasia", "KasiaW");
        Assert.DoesNotContain("PiotrK", screen);
        session.RunUntil("tap Napisz", "(ChatMessagesPage)");
        session.Run("type InputText Hej Kasia");
        session.RunUntil("tap SendMessage.png", Quoted("Hej Kasia"));
    }

    [Fact]
    public void NotificationsPageAndOpenTheirUserOfferOrTicket()
    {
        using var session = new HiSession();
        using var anna = new OtherUser("anna@hi.test", "Anna1234!");
        // Eleven republications give eleven notification rows for the author's followers.
        for (var i = 0; i < 11; i++)
            anna.Republish(101);
        // Anna, the host, then rates the guest of Piotr's ticket: the newest row.
        using (var piotr = new OtherUser("piotr@hi.test", "Piotr1234!"))
            OtherUser.Off(() => piotr.Client.BuyTicket(piotr.Token, 101, 1, new DeviceStruct()));
        // Single requires exactly one ticket on the offer, the one just bought.
        var ticketId = OtherUser.Off(() => anna.Client.GetTicketsByOffer(anna.Token, 101, new(), new DeviceStruct())).Tickets.Single().Id.Value;
        // No ErrorInfo means the service accepted the rating.
        Assert.Null(OtherUser.Off(() => anna.Client.SendFeedback(anna.Token, new RateDto { OfferTicketId = ticketId, OfferId = 101, RatedUserId = 2, RatingUserId = 1,
            PositiveRate = true, NegativeRate = false, Description = "Super gość", RateAsHost = true }, new DeviceStruct())).ErrorInfo);
        session.Login("piotr@hi.test", "Piotr1234!");
        session.RunUntil("tap chat_button.png", "Alerty");
        var screen = session.RunUntil("tap Alerty", "(NotificationsListPage)");
        var rows = "- AnnaN 31 opublikował(a) nowe wydarzenie: Wieczór gier planszowych";
        // The first page holds 9 of the 11 rows, and scrolling loads the other 2.
        Assert.Equal(9, screen.Split('\n').Count(l => l.Contains(rows)));
        screen = session.Run("scroll");
        Assert.Equal(11, screen.Split('\n').Count(l => l.Contains(rows)));

        // The rating opens the ticket as its guest sees it.
        screen = session.RunUntil("tap komentarz", "Super gość");
        Assert.Contains("\"Opinia o tobie\"\nImage like_icon.png\n\"Super gość\"", screen);
        session.Run("back");

        // The offer opens with its author, whom one can ask about it.
        session.RunUntil("tap Wieczór gier planszowych #11", "(OfferPage)");
        session.RunUntil("tap zapytaj o ofertę", Quoted("AnnaN"));
        session.Run("back");
        session.Run("back");
        session.RunUntil("tap AnnaN 31", "(UserProfilePage)");
    }

    [Fact]
    public void FavoritesShowWhomIFollowAndWhoFollowsMe()
    {
        using var session = new HiSession();
        using (var annaElsewhere = new OtherUser("anna@hi.test", "Anna1234!"))
            OtherUser.Off(() => annaElsewhere.Client.SetUserLookingAsync(annaElsewhere.Token, 3, true, new DeviceStruct()));
        session.Login("anna@hi.test", "Anna1234!");
        session.Run("menu");
        var screen = session.RunUntil("tap Ulubione", "KasiaW");
        Assert.DoesNotContain("PiotrK", screen);
        // The followers list holds both other users.
        screen = session.RunUntil("tap Obserwujący ciebie", "PiotrK");
        Assert.Contains("KasiaW", screen);
        Assert.Contains(Quoted("Piotr Kowalski"), session.RunUntil("tap PiotrK", "(UserProfilePage)"));
    }

    static void Logout(HiSession session)
    {
        // The menu toggles: a second press when the first one only closed a menu left open behind the page.
        if (!session.Run("menu").Contains("Wyloguj"))
            session.Run("menu");
        // When logging out leaves the menu open, back closes it before the next sign-in.
        if (session.Run("tap Wyloguj").Contains("menu: open"))
            session.Run("back");
    }

    [Fact]
    public void RecommendingTheApp()
    {
        using var session = new HiSession();
        // Piotr names nobody: he is not asked again.
        session.Login("piotr@hi.test", "Piotr1234!");
        session.RunUntil("tap qr_button.png", "Wskaż");
        session.RunUntil("tap Wskaż", "device waits: scan");
        // Naming nobody is remembered, so the QR screen no longer offers the choice.
        session.Run("tap nie wskazuje polecającego");
        Assert.DoesNotContain("Wskaż", session.Run("tap qr_button.png"));
        Logout(session);

        session.Login("anna@hi.test", "Anna1234!");
        session.RunUntil("tap qr_button.png", "Poleć");
        // The recommend screen shows a QR with its code in quotes; the captured code is what the
        // next user scans.
        var code = System.Text.RegularExpressions.Regex.Match(session.Run("tap Poleć"), "QR \"(.*)\"").Groups[1].Value;
        session.Run("tap left_arrow.png");
        Logout(session);

        // Kasia names Anna by scanning her code.
        session.Login("kasia@hi.test", "Kasia1234!");
        session.RunUntil("tap qr_button.png", "Wskaż");
        session.RunUntil("tap Wskaż", "device waits: scan");
        // Scanning the code opens the page showing who recommended the user.
        var screen = session.RunUntil("scan " + code, "(RecommendedPage)");
        Assert.Contains("\"Osoba, która poleciła tobie:\"\nImage (picture)\n\"AnnaN, 31\"", screen);
        session.Run("tap left_arrow.png");
        Logout(session);

        // Anna sees whom she recommended.
        session.Login("anna@hi.test", "Anna1234!");
        session.Run("menu");
        session.Run("tap AnnaN");
        session.Run("tap Inne");
        screen = session.RunUntil("tap Polecenia", "KasiaW, 28");
        // The recommendations tab lists the users this user recommended.
        Assert.Contains("\"Ty poleciłeś:\"\nRecommendedToStackLayout: StackLayout\n  Image (picture)\n  \"KasiaW, 28\"", screen);
    }

    [Fact]
    public void TheFloatingMenuCountsAndPreviewsNewMessages()
    {
        using var session = new HiSession();
        using var piotr = new OtherUser("piotr@hi.test", "Piotr1234!");
        piotr.Send(Anna, "Pierwsza");
        session.Login("anna@hi.test", "Anna1234!");
        // Right after sign-in, the chat button shows one unread message.
        Assert.Matches("chat_button.png\n *\"1\"", session.Phone.Screen());

        piotr.Send(Anna, "Podgląd");
        // The count rises to 2 as the new message arrives live.
        Assert.True(session.Phone.WaitUntil(() => System.Text.RegularExpressions.Regex.IsMatch(session.Phone.Screen(), "chat_button.png\n *\"2\"")), session.Phone.Screen());
        // The preview: who wrote and what.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("Podgląd")), session.Phone.Screen());
        // The preview frame shows picture, sender and text in that order.
        Assert.Contains("ChatLastMessage: CustomFrame\n  Image (picture)\n  \"PiotrK\"\n  \"Podgląd\"", session.Phone.Screen());
    }
}
