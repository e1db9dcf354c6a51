/*
 * Exercises the Hi app's offer screens against the in-process Hi service. Tests seed or change the
 * service's State directly, through the host's DI container, before or during a run. Writers take
 * lock(state), the lock the service waits on before it answers, so holding it also delays replies;
 * one test uses this to keep two list loads in flight. Screens are measured with Rows, which
 * counts lines beginning "- ", and Items, which counts the indented "  - " lines under a named
 * CarouselView. The asserts cover page sizes, filters kept across navigation, and what the service
 * recorded after the app saved.
 */
using System;
using System.IO;
using System.Linq;
using HiService;
using LorraLia.Hi.MobileApp;
using LorraLia.Hi.WebService.Models;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

/// <summary>Jobs 7-14 of 002: the offers list, its filter and map, offer details, my offers.</summary>
public class OffersTests
{
    /// <summary>
    /// Resolves the State registered in the running service's container, so changes made here are
    /// what the app reads.
    /// </summary>
    static State StateOf(HiSession session) => session.Service.Services.GetRequiredService<State>();

    // 12 more published offers (type "Inne", price 5), after the seed's in time.
    static void AddOffers(HiSession session)
    {
        // Ids run from 901 to 912, and latitude is -22.9 + i/100, so offer 902 sits at -22.88, the
        // pin the map test looks for. Start times 30+i days ahead place them after the seeded
        // offers.
        var state = StateOf(session);
        lock (state)
            for (var i = 1; i <= 12; i++)
                state.Offers.Add(new Offer
                {
                    UserId = 3,
                    Basic = new OfferEditBasicDto { Id = 900 + i, IsPublish = true, Name = $"Spacer {i:00}", Price = 5, Count = 10, OfferTypeId = 0,
                        StampFrom = DateTime.UtcNow.AddDays(30 + i), StampTo = DateTime.UtcNow.AddDays(30 + i).AddHours(2) },
                    Map = new OfferEditMapDto { CityId = 1, Lat = -22.9 + i / 100.0, Lon = -43.2 },
                });
    }

    /// <summary>
    /// Counts only unindented rows; pages with indented rows use their own counter with TrimStart.
    /// </summary>
    static int Rows(string screen) => screen.Split('\n').Count(l => l.StartsWith("- "));

    /// <summary>
    /// Skips to the line naming the carousel, then counts the "  - " lines that follow it up to the
    /// first line that isn't one. A missing carousel gives 0.
    /// </summary>
    static int Items(string screen, string carousel) =>
        screen.Split('\n').SkipWhile(l => l != carousel + ": CarouselView").Skip(1).TakeWhile(l => l.StartsWith("  - ")).Count();

    [Fact]
    public void ListPagesRefreshesScrollsAndOpensAnOffer()
    {
        using var session = new HiSession();
        AddOffers(session);
        // The list loaded on start, before AddOffers ran, so only the three seeded offers show
        // until a refresh.
        Assert.True(session.Phone.WaitUntil(() => Rows(session.Phone.Screen()) == 3), session.Phone.Screen());

        // A page holds ten rows: 3 seeded offers plus Spacer 01 to 07 make 10, so Spacer 08 waits
        // for the next page. One scroll brings 3 + 12 = 15.
        var screen = session.RunUntil("refresh", "Spacer 07");
        Assert.Equal(10, Rows(screen));
        Assert.DoesNotContain("Spacer 08", screen);
        Assert.True(session.Phone.WaitUntil(() => Rows(session.Run("scroll")) == 15), session.Phone.Screen());
        Assert.Contains("Spacer 12", session.Phone.Screen());

        // The offer page fills its description from the service, which RunUntil waits for.
        screen = session.RunUntil("tap Kolacja włoska", "Domowy makaron, tiramisu i wino.");
        Assert.Contains("(OfferPage)", screen);
        Assert.DoesNotContain("error:", screen);
    }

    [Fact]
    public void FilterByTypeIsKeptAndByPropertiesTitleAndPrice()
    {
        using var session = new HiSession();
        Assert.True(session.Phone.WaitUntil(() => Rows(session.Phone.Screen()) == 3), session.Phone.Screen());
        session.Run("tap Filtry");
        session.Run("tap Jedzenie");
        // Two type buttons selected together leave two rows.
        Assert.Equal(2, Rows(session.Run("tap Impreza")));
        // The type filter must survive a trip to Kontakt and back to Wydarzenia.
        session.Run("tap Zamknij");
        session.Run("menu");
        session.Run("tap Kontakt");
        session.Run("menu");
        var screen = session.Run("tap Wydarzenia");
        Assert.Equal(2, Rows(screen));
        Assert.DoesNotContain("Wieczór gier planszowych", screen);

        session.Run("tap Filtry");
        // Checking the seventh ButtonAnim narrows the list to one offer. Checking it again clears
        // it before the title and price fields are tried.
        screen = session.Run("check ButtonAnim #7");
        Assert.Equal(1, Rows(screen));
        Assert.Contains("Impreza na dachu", screen);
        session.Run("check ButtonAnim #7");
        Assert.Equal(1, Rows(session.Run("type Entry #1 KOLACJA")));
        session.Run("type Entry #1 ");
        // Entry #2 and #3 bound the price: 40 to 50 leaves one offer, and clearing the upper bound
        // gives two again.
        session.Run("type Entry #2 40");
        screen = session.Run("type Entry #3 50");
        Assert.Equal(1, Rows(screen));
        Assert.Contains("Impreza na dachu", screen);
        Assert.Equal(2, Rows(session.Run("type Entry #3 ")));

        // A title changed while the list is still loading: the list follows the last one.
        lock (StateOf(session)) // the service answers once the lock is released
        {
            // Both titles are typed while the service can't answer, so two loads are pending at
            // once. The list must end on the result for the last title typed.
            session.Run("type Entry #1 KOLACJA");
            session.Run("type Entry #1 IMPREZA");
        }
        Assert.True(session.Phone.WaitUntil(() => Rows(session.Phone.Screen()) == 1 && session.Phone.Screen().Contains("Impreza na dachu")), session.Phone.Screen());
    }

    [Fact]
    public void MapShowsPinsCardsAndOffersWithoutChangingTheListFilter()
    {
        using var session = new HiSession();
        // Twelve Inne offers are added, and the list filter is set to Inne and Impreza before the
        // map opens. The map must follow that filter, and the list keeps it afterwards.
        AddOffers(session);
        session.Run("tap Filtry");
        session.Run("tap Inne");
        session.Run("tap Impreza");
        session.Run("tap Zamknij");
        var screen = session.RunUntil("tap Mapa", "(OffersGoogleMapPage)");
        // Pins carry no label, one per offer that passes the filter. The count of 14 is awaited
        // because pins arrive after the page opens.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Split('\n').Count(l => l.Contains("pin \"\" at")) == 14), session.Phone.Screen());
        // -22.88 is offer 902's latitude from AddOffers: -22.9 + 2/100.
        Assert.Contains("at -22.88, -43.2", session.Phone.Screen());

        // The second pin's card shows the rooftop party; prawo.png and lewo.png step to the next
        // and previous cards in turn.
        Assert.Contains("Impreza na dachu", session.Run("tap pin #2"));
        Assert.Contains("Spacer 01", session.Run("tap prawo.png"));
        Assert.Contains("Impreza na dachu", session.Run("tap lewo.png"));
        Assert.Contains("Muzyka, widok na miasto", session.RunUntil("tap Impreza na dachu", "(OfferPage)"));
        session.Run("back");
        session.RunUntil("tap Lista", "(OffersListPage)");
        // Back on the list the filter still holds: ten rows end at Spacer 08, and an offer outside
        // the filter, Kolacja włoska, isn't listed.
        screen = session.RunUntil("refresh", "Spacer 08");
        Assert.Equal(10, Rows(screen));
        Assert.DoesNotContain("Spacer 09", screen);
        Assert.DoesNotContain("Kolacja włoska", screen);

        // A map filter that finds nothing leaves no pin to step to.
        session.RunUntil("tap Mapa", "(OffersGoogleMapPage)");
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("pin \"\" at")), session.Phone.Screen());
        // A card is selected before a filter that matches nothing clears the map. The arrow taps
        // below then step from a selection whose pins are gone, and must raise no error.
        session.Run("tap pin #2");
        session.Run("tap Filtry");
        session.Run("type EntryNoLine zzzz");
        session.Run("tap Zastosuj");
        Assert.True(session.Phone.WaitUntil(() => !session.Phone.Screen().Contains("pin \"\" at")), session.Phone.Screen());
        Assert.DoesNotContain("error:", session.Run("tap prawo.png") + session.Run("tap lewo.png"));
    }

    [Fact]
    public void OfferDetailsShowDataGuestsPlaceAndShareAskNavigate()
    {
        using var session = new HiSession();
        var state = StateOf(session);
        // Under the lock, the rooftop offer's guest list is made public and its image under key 1
        // is set to the one under key 0. An accepted ticket for user 3 is added so a guest shows.
        lock (state)
        {
            var roof = state.Offers.First(o => o.Id == 102);
            roof.Basic.VisibilityGuestListForOthers = true;
            roof.Images[1] = roof.Images[0];
            state.Tickets.Add(new Ticket { Id = 700, OfferId = 102, UserId = 3, BuyUserId = 3, StateId = TicketStates.Accepted, BuyStamp = DateTime.UtcNow });
        }
        session.Login("piotr@hi.test", "Piotr1234!");
        // The page is ready once the address detail appears, after its data has loaded.
        var screen = session.RunUntil("tap Impreza na dachu", "Wejście od podwórza");
        Assert.Contains("\"Anna, 31\"", screen);
        Assert.Contains("Puławska 100", screen);
        Assert.Contains("pin \"\" at 52.1935, 21.0215", screen);
        Assert.Contains("Kasia", screen);
        // Sharing hands the offer's link to the device; the link itself is then read from the
        // screen.
        Assert.Contains("device: share", session.Run("tap udostępnij ofertę"));
        Assert.Contains("https://offers.example/offer/102", session.Phone.Screen());
        Assert.Contains("device: opened: geo:52.1935,21.0215", session.Run("tap NAWIGUJ"));
        screen = session.RunUntil("tap zapytaj o ofertę", "(ChatMessagesPage)");
        Assert.Contains("Impreza na dachu", screen);
        // Back on the offer, its one gallery image and its one guest are shown once.
        screen = session.RunUntil("back", "(OfferPage)");
        // Returning from the chat must not add items again: the gallery shows a single item for
        // its two equal images, and the guest list its one guest.
        Assert.Equal(1, Items(screen, "ImageCarousel"));
        Assert.Equal(1, Items(screen, "UserCarousel"));
    }

    [Fact]
    public void MyPublishedOffersAndDraftsPage()
    {
        using var session = new HiSession();
        AddOffers(session);
        // Eleven drafts of user 3, ids 951 to 961, are added next to the twelve published offers.
        var state = StateOf(session);
        lock (state)
            for (var i = 1; i <= 11; i++)
                state.Offers.Add(new Offer { UserId = 3, Basic = new OfferEditBasicDto { Id = 950 + i, IsPublish = false, Name = $"Szkic {i:00}", Price = 1, Count = 1, OfferTypeId = 0 } });
        // Rows on this page are indented, so leading spaces are trimmed before the "- " check.
        int MyRows() => session.Phone.Screen().Split('\n').Count(l => l.TrimStart().StartsWith("- "));
        session.Login("kasia@hi.test", "Kasia1234!");
        session.Run("menu");
        // The first page of ten starts from Spacer 12 and leaves out Spacer 02; one scroll brings
        // all 12.
        session.RunUntil("tap Moje wydarzenia", "Spacer 12");
        Assert.Equal(10, MyRows());
        Assert.DoesNotContain("Spacer 02", session.Phone.Screen());
        session.Run("scroll");
        Assert.True(session.Phone.WaitUntil(() => MyRows() == 12), session.Phone.Screen());

        // Drafts are paged the same way: the 11 added plus the seeded draft Bieg nad Wisłą make
        // 12.
        session.RunUntil("tap Robocze", "Szkic");
        Assert.Equal(10, MyRows());
        session.Run("scroll");
        Assert.True(session.Phone.WaitUntil(() => MyRows() == 12), session.Phone.Screen());
        Assert.Contains("Bieg nad Wisłą", session.Phone.Screen());
    }

    [Fact]
    public void AddAnOfferEditItsDataImagesPlaceAndPublishIt()
    {
        using var session = new HiSession();
        session.Login("anna@hi.test", "Anna1234!");
        session.Run("menu");
        session.Run("tap Moje wydarzenia");
        session.Run("tap add_icon.png");
        session.Run("type Entry #1 Grill");
        // A non-numeric price must not throw while being typed. On submit, DODAJ is refused with
        // the empty-price message.
        var screen = session.Run("type Entry #2 1x");
        Assert.DoesNotContain("error:", screen);
        session.Run("pick OfferTypePicker Jedzenie");
        Assert.Contains("Cena nie może być pusta", session.Run("tap DODAJ"));
        session.Run("type Entry #2 25");
        screen = session.RunUntil("tap DODAJ", "(OfferEditPage)");
        Assert.Contains("NameEntry: EntryNoLine \"Grill\"", screen);
        Assert.Contains("PriceEntry: EntryNoLine \"25\"", screen);
        // Found in the service's State by name, type 2 and owner 1. The asserts at the end read
        // this same object's fields after the app's saves.
        var offer = StateOf(session).Offers.Single(o => o.Basic.Name == "Grill" && o.Basic.OfferTypeId == 2 && o.UserId == 1);

        // Its data: tickets, type, dates and times, dress code, a preference.
        session.Run("type ilość osób 20");
        // Choosing Sportowe replaces the type the picker set, so the saved type ends as 3, not 2.
        Assert.Contains("RadioButton \"Sportowe\" (x)", session.Run("tap Sportowe"));
        session.Run("pick StartDatePicker 2027-01-10");
        session.Run("pick StartTimePicker 18:30");
        session.Run("pick EndDatePicker 2027-01-10");
        session.Run("pick EndTimePicker 23:00");
        session.Run("check CheckBox");
        session.Run("pick DresscodePicker Elegancki");
        session.Run("tap zwierzęta");
        session.Run("tap ZAPISZ I PRZEJDŹ DALEJ");
        // Its images: two picked, the first removed.
        var image = Path.Combine(session.DataFolder, "grill.png");
        File.WriteAllBytes(image, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
        Assert.Contains("device waits: file", session.Run("tap dodaj zdjęcie 1"));
        session.Run("file " + image);
        session.Run("tap dodaj zdjęcie 2");
        screen = session.Run("file " + image);
        // Each picked image gets a remove link. Tapping usuń removes the first, so only image key
        // 1 is left on the service.
        Assert.Equal(2, screen.Split('\n').Count(l => l.Contains("[usuń]")));
        session.Run("tap usuń");
        // Its place, then publish.
        session.Run("tap ZAPISZ I PRZEJDŹ DALEJ");
        session.Run("pick CityPicker Warszawa");
        session.Run("pick RegionPicker Mokotów");
        session.Run("type Ulica Prosta 1");
        // Panning sets the place's coordinates, which are saved as Lat 52.2 and Lon 21.01.
        Assert.Contains("centre at 52.2, 21.01", session.Run("pan 52.2,21.01"));
        session.Run("tap OPUBLIKUJ");
        screen = session.RunUntil("tap Tak", "wystawiono wydarzenie");
        Assert.Contains("(MyOffersPage)", screen);
        Assert.Contains("- Grill | 10 January 2027 | Warszawa", screen);

        var b = offer.Basic;
        // The fields are joined into one string so a single assert checks them all; each value
        // follows an input made above.
        Assert.Equal("True 20 3 2027-01-10 18:30 2027-01-10 23:00", $"{b.IsPublish} {b.Count} {b.OfferTypeId} {b.StampFrom:yyyy-MM-dd HH:mm} {b.StampTo:yyyy-MM-dd HH:mm}");
        Assert.Equal("True 2 True False", $"{b.IsDresscode} {b.DresscodeId} {b.Animals} {b.OwnAlcohol}");
        Assert.Equal(new[] { 1 }, offer.Images.Keys);
        var m = offer.Map;
        // Invariant formatting keeps a decimal point in the coordinates whatever the test culture.
        Assert.Equal("1 2 Prosta 1 52.2 21.01", FormattableString.Invariant($"{m.CityId} {m.CityRegionId} {m.Street} {m.Lat} {m.Lon}"));
        // Anna's followers, Piotr and Kasia, are notified.
        Assert.Equal(new long[] { 2, 3 }, StateOf(session).Notifications.Where(n => n.OfferId == offer.Id).Select(n => n.RecipientUserId ?? 0).OrderBy(id => id));

        // Back in its editor, a save that can't reach the service shows the error.
        session.Run("tap OK");
        session.RunUntil("tap Grill", "(ManageOfferPage)");
        // The published offer is sent back to drafts so the editor can open it again.
        session.RunUntil("tap Cofnij wydarzenie do roboczych póki nikt biletu kupić nie zdążył!", "Cofnięto wydarzenie do listy roboczych");
        session.Run("tap OK");
        session.RunUntil("tap Robocze", "Grill");
        session.RunUntil("tap Grill", "(OfferEditPage)");
        session.StopService();
        // With the service stopped, saving must show the refused connection inside the app rather
        // than as an error line.
        screen = session.RunUntil("tap ZAPISZ I PRZEJDŹ DALEJ", "Connection refused");
        Assert.DoesNotContain("error:", screen);
    }

    [Fact]
    public void PreviewMyOfferSendItBackToDraftsEditAndDeleteIt()
    {
        using var session = new HiSession();
        // A reference to the service's own offer object, so its IsPublish and Deleted flags can be
        // checked after the app's calls.
        var offer = StateOf(session).Offers.First(o => o.Id == 101);
        session.Login("anna@hi.test", "Anna1234!");
        session.Run("menu");
        session.RunUntil("tap Moje wydarzenia", "Wieczór gier planszowych");
        // The second eye icon opens this offer's preview page.
        var screen = session.RunUntil("tap eye_icon.png #2", "Gramy w nowości i klasyki");
        Assert.Contains("(OfferPage)", screen);
        session.Run("back");

        session.RunUntil("tap Wieczór gier planszowych", "(ManageOfferPage)");
        screen = session.RunUntil("tap Cofnij wydarzenie do roboczych póki nikt biletu kupić nie zdążył!", "Cofnięto wydarzenie do listy roboczych");
        Assert.Contains("(MyOffersPage)", screen);
        Assert.DoesNotContain("Wieczór gier planszowych", screen);
        Assert.False(offer.Basic.IsPublish);
        session.Run("tap OK");

        session.RunUntil("tap Robocze", "Wieczór gier planszowych");
        screen = session.RunUntil("tap Wieczór gier planszowych", "(OfferEditPage)");
        Assert.Contains("\n\"Wieczór gier planszowych\"\n", screen);
        session.Run("back");
        // Deleting asks for a confirmation that names the offer. After Tak the service marks it
        // Deleted and its row leaves the list.
        Assert.Contains("Czy na pewno chcesz usunąć ofertę Wieczór gier planszowych", session.Run("tap bin_icon.png"));
        session.RunUntil("tap Tak", "Usunięto ofertę");
        Assert.True(offer.Deleted);
        Assert.True(session.Phone.WaitUntil(() => !session.Phone.Screen().Contains("Wieczór gier planszowych")), session.Phone.Screen());
    }

    [Fact]
    public void ManageAPublishedOfferListsItsGuestsTicketsAndOpensOne()
    {
        using var session = new HiSession();
        var state = StateOf(session);
        lock (state)
        {
            // Two tickets on the rooftop offer: user 2's accepted and user 3's waiting for
            // acceptance. They set the state and buttons of the two guest rows.
            state.Tickets.Add(new Ticket { Id = 700, OfferId = 102, UserId = 2, BuyUserId = 2, StateId = TicketStates.Accepted, BuyStamp = DateTime.UtcNow });
            state.Tickets.Add(new Ticket { Id = 701, OfferId = 102, UserId = 3, BuyUserId = 3, StateId = TicketStates.WaitingForAccept, BuyStamp = DateTime.UtcNow });
        }
        session.Login("anna@hi.test", "Anna1234!");
        session.Run("menu");
        session.RunUntil("tap Moje wydarzenia", "Impreza na dachu");
        session.Run("tap Impreza na dachu");
        // Guests load after the page opens, so both surnames are awaited before the rows are read.
        Assert.True(session.Phone.WaitUntil(() => session.Phone.Screen().Contains("Kowalski") && session.Phone.Screen().Contains("Wiśniewska")), session.Phone.Screen());
        var rows = session.Phone.Screen().Split('\n').Where(l => l.TrimStart().StartsWith("- ")).ToList();
        Assert.Equal(2, rows.Count);
        Assert.Matches("Piotr \\| Kowalski .* akceptowane$", rows[0]);
        Assert.Matches("Kasia \\| Wiśniewska .* akceptuj \\| odrzuć$", rows[1]);
        // Once tickets exist, the action that sends the offer back to drafts isn't shown.
        Assert.DoesNotContain("Cofnij wydarzenie", session.Phone.Screen());

        // Opening the waiting guest's row shows that ticket's state, its offer name and its place.
        var screen = session.RunUntil("tap Wiśniewska", "(TicketPage)");
        Assert.Contains("\"Bilet: Oczekiwanie na akceptację\"", screen);
        Assert.Contains("\"Impreza na dachu\"", screen);
        Assert.Contains("\"Warszawa, Mokotów\"", screen);
    }
}
