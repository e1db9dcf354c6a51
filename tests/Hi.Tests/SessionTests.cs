/*
 * Covers the app's session handling end to end. The service's in-memory State is taken from its DI
 * container and used to read or change user records, such as heartbeat, tokens and SMS code,
 * behind the app's back. Restarts reuse the session's data folder, so stored sessions and
 * remembered logins survive them. Reflection on ChatManager's private hub field tells whether the
 * chat is connected.
 */
using System;
using System.Linq;
using System.Reflection;
using HiService;
using LorraLia.Hi.MobileApp;
using LorraLia.Hi.MobileApp.Root;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

/// <summary>Jobs 1-6 of 002: start and menu, stored session, login, registration, forgot password, logout.</summary>
public class SessionTests
{
    /// <summary>
    /// Returns the service's live user object, so setting a field changes what the server sees.
    /// First throws if no user has that email.
    /// </summary>
    static User UserOf(HiSession session, string email) =>
        session.Service.Services.GetRequiredService<State>().Users.First(u => u.Email == email);

    /// <summary>
    /// Stop disposes the phone, and Start clears App.MainRoot and registers services on the same
    /// DataFolder, which acts like relaunching the app with its stored files.
    /// </summary>
    static void Restart(HiSession session)
    {
        session.Stop();
        session.Start();
    }

    /// <summary>
    /// A non-null _hubConnection counts as connected. The check reads App.MainRoot, so it needs a
    /// started app.
    /// </summary>
    static bool HubConnected() =>
        typeof(ChatManager).GetField("_hubConnection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(App.MainRoot.ChatManager) != null;

    [Fact]
    public void MenuEntriesOpenTheirPages()
    {
        using var session = new HiSession();
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("Kolacja włoska")), session.Phone.Screen());
        // Each menu entry must land on the page whose name appears in parentheses on the screen.
        foreach (var (entry, page) in new[] { ("Kontakt", "ContactPage"), ("Login", "LoginRegisterPage"), ("Wydarzenia", "OffersListPage") })
        {
            session.Run("menu");
            Assert.Contains($"({page})", session.Run("tap " + entry));
        }
        session.Login("anna@hi.test", "Anna1234!");
        // After login the menu gains the account entries. The entry labelled with the user's name
        // opens the account page.
        foreach (var (entry, page) in new[] { ("Moje saldo", "UserBalancePage"), ("Ustawienia", "SettingsPage"), ("Wejściówki", "MyTicketsPage"),
            ("Ulubione", "FavoritesPage"), ("Moje wydarzenia", "MyOffersPage"), ("AnnaN", "MyAccountPage"), ("Wydarzenia", "OffersListPage") })
        {
            session.Run("menu");
            Assert.Contains($"({page})", session.Run("tap " + entry));
        }
    }

    [Fact]
    public void StoredSessionIsRestoredAtStart()
    {
        using var session = new HiSession();
        session.Run("menu");
        Assert.Contains("\"Login\"", session.Phone.Screen());
        // The second tap closes the menu again, because Login opens it itself.
        session.Run("menu");
        session.Login("anna@hi.test", "Anna1234!");
        // The heartbeat is cleared so that a non-null value after restart proves the restored
        // session reconnected the chat.
        UserOf(session, "anna@hi.test").LastHeartBeat = null;

        Restart(session);
        Assert.True(session.Phone.WaitUntil(() => UserOf(session, "anna@hi.test").LastHeartBeat != null), "the chat did not connect");
        Assert.Contains("\"AnnaN\"", session.Run("menu"));
        Assert.DoesNotContain("\"Login\"", session.Phone.Screen());
    }

    [Fact]
    public void LoginShowsErrorsThenLogsInByPhoneAndRemembers()
    {
        using var session = new HiSession();
        session.Run("menu");
        session.Run("tap Login");
        var screen = session.Run("tap Zaloguj");
        Assert.Contains("Login nie może być pusty", screen);
        Assert.Contains("Hasło nie może być puste", screen);
        session.Run("type Email lub numer telefonu 600 200 300");
        session.Run("type Hasło Zle1234!");
        session.RunUntil("tap Zaloguj", "Nieprawidłowy login lub hasło.");
        session.Run("tap OK");
        session.Run("type Hasło Piotr1234!");
        // Tapping the label ticks the remember box.
        Assert.Contains("CheckBox [x]", session.Run("tap Zapamiętaj mnie"));
        session.RunUntil("tap Zaloguj", "(OffersListPage)");
        Assert.Contains("\"PiotrK\"", session.Run("menu"));

        // The server forgets the session: the app falls back to the remembered login, the box ticked.
        UserOf(session, "piotr@hi.test").Tokens.Clear();
        Restart(session);
        session.RunUntil("show", "Sesja wygasła");
        session.Run("tap OK");
        session.Run("menu");
        screen = session.Run("tap Login");
        // The remembered login is filled in again, spaces included.
        Assert.Contains("EntryNoLine \"600 200 300\"", screen);
        Assert.Contains("CheckBox [x]", screen);
    }

    [Fact]
    public void RegisterNeedsRequiredConsentsThenLogsIn()
    {
        using var session = new HiSession();
        session.Run("menu");
        session.Run("tap Login");
        session.Run("tap Zarejestruj");
        session.Run("type Email ewa@hi.test");
        session.Run("type Phone number 600 900 900");
        session.Run("type Password Ewa1234!");
        session.Run("type Confirm Password Ewa1234!");
        // Only the first consent is ticked: the form must flag the missing required one instead of
        // sending.
        session.Run("check ButtonAnim #1");
        var screen = session.Run("tap Zarejestruj #2");
        Assert.Contains("Pole wymagane", screen);
        Assert.DoesNotContain("popup", screen);
        session.Run("check ButtonAnim #2");
        session.RunUntil("tap Zarejestruj #2", "Konto zostało utworzone");
        session.Run("tap OK");
        session.Run("tap Loguj");
        session.Run("type Email lub numer telefonu ewa@hi.test");
        session.Run("type Hasło Ewa1234!");
        session.RunUntil("tap Zaloguj", "(OffersListPage)");
        Assert.Contains("\"ewa\"", session.Run("menu"));
    }

    [Fact]
    public void ForgotPasswordByMailAndByPhone()
    {
        using var session = new HiSession();
        session.Run("menu");
        session.Run("tap Login");
        session.Run("tap Zapomniałeś hasła?");
        session.Run("type Adres email lub numer telefonu anna@hi.test");
        session.RunUntil("tap Odzyskaj hasło", "Odbierz maila");
        session.Run("tap OK");
        session.Run("type Adres email lub numer telefonu 600300400");
        session.RunUntil("tap Odzyskaj hasło", "Wprowadź kod z wiadomości SMS");
        // The SMS code is read from the server's record. Its first four characters go into the
        // fields Code1 to Code4.
        var kasia = UserOf(session, "kasia@hi.test");
        var code = kasia.SmsCode;
        for (var i = 0; i < 4; i++)
            session.Run($"type Code{i + 1} {code[i]}");
        session.RunUntil("tap Zweryfikuj", "Wysłano nowe hasło SMSem");
        session.Run("tap OK");
        session.Run("back");
        session.Run("type Email lub numer telefonu kasia@hi.test");
        // The new password is read from the server's record after the reset.
        session.Run("type Hasło " + kasia.Password);
        session.RunUntil("tap Zaloguj", "(OffersListPage)");
        Assert.Contains("\"KasiaW\"", session.Run("menu"));
    }

    [Fact]
    public void LogoutClearsSessionChatAndPages()
    {
        using var session = new HiSession();
        session.Login("anna@hi.test", "Anna1234!");
        // The hub connects asynchronously after login, so the check polls.
        Assert.True(session.Phone.WaitUntil(HubConnected));
        session.Run("menu");
        session.RunUntil("tap Moje wydarzenia", "Impreza na dachu");
        session.Run("menu");
        session.Run("tap Wyloguj");
        // Logout drops the hub at once, so no wait is needed here.
        Assert.False(HubConnected());
        Assert.Null(App.MainRoot.CurrentUser);
        Assert.Contains("\"Login\"", session.Run("menu"));

        session.Run("menu");
        session.Login("piotr@hi.test", "Piotr1234!");
        session.Run("menu");
        var screen = session.RunUntil("tap Moje wydarzenia", "Kolacja włoska");
        // The second user's list must not keep the first user's offers.
        Assert.DoesNotContain("Impreza na dachu", screen);
        session.Run("menu");
        session.Run("tap Wyloguj");
        Restart(session);
        // After logout, a restart finds no stored session.
        Assert.Contains("\"Login\"", session.Run("menu"));
    }
}
