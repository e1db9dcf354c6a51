/*
 * Drives the Hi app's account screens with HiSession, checking each change on the screen and in
 * the service's State. State is taken from the service's dependency injection, and its users are
 * read, or given tickets and ratings, directly. The classes cover personal data and photo, phone
 * confirmation by SMS code, social account names, another user's profile with following and
 * ratings, and the settings pages with the password form.
 */
using System;
using System.IO;
using System.Linq;
using HiService;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

public class AccountTests
{
    /// <summary>
    /// Finds the user by email in the service's State; Single throws unless exactly one user has
    /// that email.
    /// </summary>
    static User UserOf(HiSession s, string email) => s.Service.Services.GetRequiredService<State>().Users.Single(u => u.Email == email);

    [Fact]
    public void MyDataPhotoAndNewPhoneNumber()
    {
        using var s = new HiSession();
        var kasia = UserOf(s, "kasia@hi.test");
        // The photo before editing, used below to show that saving replaced it.
        var photo = kasia.Photo;
        s.Login("kasia@hi.test", "Kasia1234!");
        s.Run("menu");
        // The surname field showing its value means the account data have loaded.
        s.RunUntil("tap KasiaW", "EntryNoLine \"Wiśniewska\" (Nazwisko)");

        // A blank name is refused with its message; the stored data come back.
        s.Run("type Imię");
        s.RunUntil("tap ZAPISZ", "Imię nie może być puste.");
        s.Run("tap OK");
        s.RunUntil("show", "EntryNoLine \"Kasia\" (Imię)");

        // A new city and a picked photo are saved.
        var image = Path.Combine(s.DataFolder, "me.png");
        File.WriteAllBytes(image, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
        s.Run("type Miasto Gdańsk");
        // The second image on the screen opens the picker, which leaves the device waiting for a
        // file.
        Assert.Contains("device waits: file", s.Run("tap Image #2"));
        s.Run("file " + image);
        s.RunUntil("tap ZAPISZ", "Dane konta zostały zapisane");
        s.Run("tap OK");
        // The user object taken from State before saving now holds the new values, so the save
        // changed it in place.
        Assert.Equal("Gdańsk", kasia.City);
        Assert.NotEqual(photo, kasia.Photo);

        // A new number, confirmed with the code the service sent by SMS.
        s.Run("type Numer telefonu +48 600 999 777");
        s.RunUntil("tap Wyślij kod SMS", "Wprowadź kod z wiadomości SMS");
        // The service keeps the code it sent on the user, and each of its four characters goes
        // into its own field, Code1 to Code4.
        for (var i = 0; i < 4; i++)
            s.Run($"type Code{i + 1} {kasia.SmsCode[i]}");
        s.RunUntil("tap Zweryfikuj", "Numer telefonu potwierdzony");
        // Number and confirmation flag are compared as one tuple.
        Assert.Equal(("+48 600 999 777", true), (kasia.Phone, kasia.PhoneConfirmed));
        s.Run("tap OK");
        // The unconfirmed-number note goes away only once the refreshed data arrive, so it is
        // polled for.
        Assert.True(s.Phone.WaitUntil(() => !s.Phone.Screen().Contains("Numer nie potwierdzony")), s.Phone.Screen());
    }
}

public class SocialTests
{
    [Fact]
    public void SocialLinksAndDescription()
    {
        using var s = new HiSession();
        s.Login("anna@hi.test", "Anna1234!");
        s.Run("menu");
        s.Run("tap AnnaN");
        // The other tab shows the stored account name and description.
        var screen = s.RunUntil("tap Inne", "EntryNoLine \"annan\" (Nazwa konta)");
        Assert.Contains("\"Organizuję wieczory gier i imprezy na dachu.\" (opis)", screen);

        // "#1" picks the first of two fields with this label; the assertion below shows it is
        // saved as UrlToTikTok, while UrlToInstagram keeps its old name.
        s.Run("type Nazwa konta #1 annan.gra");
        s.Run("type opis Gry i dachy.");
        s.RunUntil("tap Zapisz", "Zapisano zmiany");
        s.Run("tap OK");
        var anna = s.Service.Services.GetRequiredService<State>().Users.Single(u => u.Email == "anna@hi.test");
        Assert.Equal(("annan.gra", "annan", "Gry i dachy."), (anna.UrlToTikTok, anna.UrlToInstagram, anna.Description));
        // Each link is built from its saved account name.
        Assert.Contains("device: opened: http://www.tiktok.com/@annan.gra", s.Run("tap TikTok"));
        Assert.Contains("device: opened: http://www.instagram.com/annan", s.Run("tap Instagram"));
    }
}

public class ProfileTests
{
    [Fact]
    public void MyProfilePreviewAnotherUsersProfileFollowAndWrite()
    {
        using var s = new HiSession();
        // Anna was a guest at Piotr's dinner, and Kasia rated her as the host of the board games.
        var state = s.Service.Services.GetRequiredService<State>();
        // NewId keeps the ids of the added ticket and rating unique within State.
        state.Tickets.Add(new Ticket { Id = state.NewId(), OfferId = 103, UserId = 1, BuyUserId = 1, StateId = TicketStates.Accepted, BuyStamp = DateTime.UtcNow });
        state.Rates.Add(new LorraLia.Hi.WebService.Models.RateDto { RateId = state.NewId(), OfferId = 101, RatedUserId = 1, RatingUserId = 3, PositiveRate = true,
            NegativeRate = false, IsDeleted = false, Description = "Świetna gospodyni", RateAsHost = false, CreateStamp = DateTime.UtcNow });
        var kasia = state.Users.Single(u => u.Email == "kasia@hi.test");

        s.Login("kasia@hi.test", "Kasia1234!");
        s.RunUntil("show", "AnnaN");
        var screen = s.RunUntil("tap Image #1", "Kolacja włoska");
        // The age comes from the app's own GetAge on the birth date, so the expected text follows
        // today's date.
        Assert.Contains("\"AnnaN, " + LorraLia.Hi.MobileApp.Utils.Tools.GetAge(new DateTime(1995, 4, 12)) + " l.\"", screen);
        Assert.Contains("\"Warszawa, Marszałkowska 10\"", screen);
        Assert.Contains("- Impreza na dachu", screen);
        // Kasia follows Anna: opening the profile keeps it; each tap sends the new flag.
        Assert.Contains(1L, kasia.Following);
        s.Run("tap Obserwuj");
        Assert.True(s.Phone.WaitUntil(() => !kasia.Following.Contains(1)));
        s.Run("tap Obserwuj");
        Assert.True(s.Phone.WaitUntil(() => kasia.Following.Contains(1)));

        s.RunUntil("tap Oceny", "Świetna gospodyni");
        s.Run("tap Informacje");
        // Writing from the profile opens a chat page.
        s.RunUntil("tap Napisz", "(ChatMessagesPage)");

        // My own profile as others see it, without the follow button.
        s.Run("menu");
        s.RunUntil("tap KasiaW", "Wiśniewska");
        // The preview shows the signed-in user's own profile page, with no follow button.
        screen = s.RunUntil("tap PODGLĄD", "\"Kasia Wiśniewska\"");
        Assert.Contains("(UserProfilePage)", screen);
        Assert.DoesNotContain("\"Obserwuj\"", screen);
    }
}

public class SettingsTests
{
    [Fact]
    public void EachSettingOpensItsPageAndChangePasswordReachesItsCommand()
    {
        using var s = new HiSession();
        s.Login("anna@hi.test", "Anna1234!");
        s.Run("menu");
        s.Run("tap Ustawienia");
        // Each pair is a settings entry and a text its page shows; going back must reach the
        // settings page before the next entry is tapped.
        foreach (var (entry, shows) in new[] { ("Metody płatności", "**** **** **** 1111"), ("Moje dane", "\"Marszałkowska 10\" (Adres)"), ("Media społecznościowe", "\"annan\" (Nazwa konta)"),
            ("Komunikacja", "(ChatSettingsPage)"), ("Powiadomienia", "(NotificationsListPage)"), ("Sprzedawca", "(SellerPage)") })
        {
            s.RunUntil("tap " + entry, shows);
            s.RunUntil("back", "(SettingsPage)");
        }

        s.RunUntil("tap Zmiana hasła", "(ChangePasswordPage)");
        // An empty password is refused first; a mismatched confirmation is refused after a
        // password is typed.
        Assert.Contains("Hasło nie może być puste", s.Run("tap Zarejestruj"));
        s.Run("type Hasło Nowe1234!");
        s.Run("type Potwierdź hasło Nowe1234?");
        Assert.Contains("Hasła muszą być takie same", s.Run("tap Zarejestruj"));
    }
}
