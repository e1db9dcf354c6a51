/*
 * Drives the vehicle details page through a vehicle's life against the scooter service: reserve,
 * start, park, end, cancel and refresh. It checks the status texts, the buttons each state offers,
 * the lights and the power icons. Every test starts its own session with its own service and data
 * folder, and Open brings each test to the details page the same way, by signing in and scanning.
 * Count matches whole screen lines, so icon names that share a prefix are told apart. The last
 * test checks that a half-filled fault report survives its page being built again while the
 * gallery is open.
 */
using System.Text.RegularExpressions;
using LorraLia.Carsharing.Mobile.Portable;
using Scooter.Repo.Shared;
using Xunit;

namespace Carsharing.Tests
{
    public class VehicleDetailsTests
    {
        // Signs in as the seeded user through the scanner's sign-in, then scans the vehicle's code.
        static string Open(ScooterSession session, string number)
        {
            // Signed out, the scanner leads to the permissions page with the sign-in form, which
            // is checked before the fields are typed into.
            Assert.Contains("== (PermisionsPage) ==", session.Run("tap SKANER"));
            session.Run("type LoginInput jan.kowalski@example.com");
            session.Run("type PasswordInput Scooter1");
            // Signing in goes to the service, so the step waits until the main page comes back.
            session.RunUntil("tap ZALOGUJ SIĘ", "== (MainPage) ==");
            session.Run("tap SKANER");
            // Labels show in double quotes on the screen, so the wait is for the quoted vehicle
            // number, and the screen it returns is the details page.
            return session.RunUntil("scan " + number, "\"" + number + "\"");
        }

        /// <summary>
        /// Counts lines that hold only the given text after indentation. "  Image PowerIcon.png"
        /// counts, while "Image PowerIconGray.png" does not count for PowerIcon. Escape keeps the
        /// dots literal, and Multiline makes ^ and $ match at each line.
        /// </summary>
        static int Count(string screen, string line) => Regex.Matches(screen, "^ *" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;

        [Fact]
        public void DetailsShowTheVehicleAndRefreshReadsItAgain()
        {
            using var session = new ScooterSession();
            var screen = Open(session, "S008");
            foreach (var text in new[] { "Gotowy do jazdy", "22 km", "GD 8008E", "S008", "Helmet in the top case" })
                Assert.Contains($"\"{text}\"", screen);
            // These two counts are checked again after the refresh below, where they must be
            // unchanged.
            Assert.Equal(2, Count(screen, "Image PowerIcon.png"));
            Assert.Equal(2, Count(screen, "Image PowerIconGray.png"));

            // Reserved, then opened again as my own vehicle (by its id).
            session.Run("tap ZAREZERWUJ");
            session.Run("tap Back.png");
            // The vehicles list loads the user's vehicle from the service, so the step waits for
            // its number to appear.
            screen = session.RunUntil("tap POJAZDY", "\"S008\"");
            Assert.Contains("\"Zarezerwowany\"", screen);
            Assert.Contains("\"Rezerwacja do:\"", screen);

            // The reservation is cancelled from another phone of the same user: Refresh shows it.
            System.Threading.Tasks.Task.Run(() => new ScooterClient().UnReservation(2, App.IdentityToken)).Wait();
            // Only the refresh reads the state again; the page does not change by itself.
            screen = session.Run("tap ODŚWIEŻ");
            Assert.Contains("\"Gotowy do jazdy\"", screen);
            Assert.DoesNotContain("Rezerwacja do:", screen);
            Assert.Equal(2, Count(screen, "Image PowerIcon.png"));
            Assert.Equal(2, Count(screen, "Image PowerIconGray.png"));
        }

        [Fact]
        public void MyRideHistoryShowsARowPerRide()
        {
            using var session = new ScooterSession();
            Open(session, "S001");
            session.Run("tap ZAREZERWUJ");
            session.Run("tap URUCHOM");
            session.Run("tap ZAKOŃCZ");
            // Answering yes to the helmet question ends the ride, and the refresh then shows the
            // ride as a history row.
            session.Run("answer Tak");
            var screen = session.Run("tap ODŚWIEŻ");
            // The start time has the form yy-MM-dd HH:mm:ss, two digits for each part.
            Assert.Matches("\"Początek: \\d\\d-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d\"", screen);
            Assert.Contains("\"Rejestracja: GD 1001E\"", screen);
            Assert.Contains("\"Numer pojazdu: S001\"", screen);
            // The price pattern takes a dot or a comma before the decimals, so it holds whichever
            // separator the current culture formats with.
            Assert.Matches("km 0[.,]79 zł\"", screen);
        }

        [Fact]
        public void ReservingShowsTheReservationEnd()
        {
            using var session = new ScooterSession();
            Open(session, "S001");
            var screen = session.Run("tap ZAREZERWUJ");
            Assert.Contains("\"Zarezerwowany\"", screen);
            // Takes the quoted text on the line after the "Rezerwacja do:" label.
            var end = Regex.Match(screen, "\"Rezerwacja do:\"\\n *\"([^\"]+)\"").Groups[1].Value;
            // Parsed as local time and compared with now. An end 14 minutes 40 seconds ahead gives
            // 14.67, which falls in the allowed range of 14 to 15.
            var minutes = (System.DateTime.ParseExact(end, "yy-MM-dd HH:mm:ss", null) - System.DateTime.Now).TotalMinutes;
            Assert.InRange(minutes, 14, 15);
            Assert.Contains("\"URUCHOM\"", screen);
            Assert.Contains("\"ANULUJ\"", screen);
            // Once reserved, start and cancel take the place of the reserve button.
            Assert.DoesNotContain("ZAREZERWUJ", screen);
        }

        [Fact]
        public void CancellingFreesTheVehicle()
        {
            using var session = new ScooterSession();
            Open(session, "S001");
            session.Run("tap ZAREZERWUJ");
            var screen = session.Run("tap ANULUJ");
            // Cancelling puts the page back to ready, and its cancel button goes away.
            Assert.Contains("\"Gotowy do jazdy\"", screen);
            Assert.DoesNotContain("ANULUJ", screen);
            // The server freed it: it can be reserved again.
            Assert.Contains("\"Zarezerwowany\"", session.Run("tap ZAREZERWUJ"));
        }

        [Fact]
        public void StartingTheRideShowsItRunning()
        {
            using var session = new ScooterSession();
            Open(session, "S001");
            session.Run("tap ZAREZERWUJ");
            var screen = session.Run("tap URUCHOM");
            Assert.Contains("\"Uruchomiony\"", screen);
            Assert.Contains("\"PŁATNY PARKING\"", screen);
            Assert.Contains("\"ZAKOŃCZ\"", screen);
            // S001 shows no light icon while running, while the S008 light test below does.
            Assert.DoesNotContain("Image LightOn.png", screen);
            Assert.Contains("\"Uruchomiony\"", session.Run("tap ODŚWIEŻ"));
        }

        [Fact]
        public void PaidParkingPausesTheRideAndRunResumesIt()
        {
            using var session = new ScooterSession();
            Open(session, "S001");
            session.Run("tap ZAREZERWUJ");
            session.Run("tap URUCHOM");
            // Paid parking removes its own button, and the parked state survives a refresh from
            // the service.
            var screen = session.Run("tap PŁATNY PARKING");
            Assert.Contains("\"Zaparkowany\"", screen);
            Assert.DoesNotContain("PŁATNY PARKING", screen);
            screen = session.Run("tap ODŚWIEŻ");
            Assert.Contains("\"Zaparkowany\"", screen);
            // Starting again from parked resumes the ride.
            Assert.Contains("\"Uruchomiony\"", session.Run("tap URUCHOM"));
        }

        [Fact]
        public void EndingAsksForTheHelmetButNotOnABike()
        {
            using var session = new ScooterSession();
            Open(session, "S001");
            session.Run("tap ZAREZERWUJ");
            session.Run("tap URUCHOM");
            Assert.Contains("Czy kask został odłożony do kufra?", session.Run("tap ZAKOŃCZ"));
            // Answering no shows an instruction alert, and after Ok the ride is still running.
            Assert.Contains("Odłóż kask do kufra, aby zakończyć wypożyczenie.", session.Run("answer Nie"));
            Assert.Contains("\"Uruchomiony\"", session.Run("answer Ok"));
            session.Run("tap ZAKOŃCZ");
            // Only a yes to the helmet question ends the ride.
            Assert.Contains("\"Gotowy do jazdy\"", session.Run("answer Tak"));

            session.Run("tap Back.png");
            session.Run("tap SKANER");
            // R009 ends without the helmet question, so the end tap lands straight on the ready
            // state with no alert.
            session.RunUntil("scan R009", "\"R009\"");
            session.Run("tap ZAREZERWUJ");
            session.Run("tap URUCHOM");
            var screen = session.Run("tap ZAKOŃCZ");
            Assert.DoesNotContain("alert", screen);
            Assert.Contains("\"Gotowy do jazdy\"", screen);
        }

        [Fact]
        public void LightsSwitchWhileRidingAType8()
        {
            using var session = new ScooterSession();
            Open(session, "S008");
            // While only reserved, no light is shown; starting shows the light as off.
            Assert.DoesNotContain("Image LightOn.png", session.Run("tap ZAREZERWUJ"));
            Assert.Contains("Image LightOff.png", session.Run("tap URUCHOM"));
            foreach (var light in new[] { "LightOn.png", "LightOff.png" })
            {
                // Taps each light image in turn, and each tap must leave the ride running with no
                // alert.
                var screen = session.Run("tap " + light);
                Assert.DoesNotContain("alert", screen);
                Assert.Contains("\"Uruchomiony\"", screen);
            }
        }

        [Fact]
        public void NavigateOpensTheVehiclesPlaceInMaps()
        {
            using var session = new ScooterSession();
            Open(session, "S008");
            // The geo link carries the vehicle's coordinates with six decimals, once as the point
            // and once as the query.
            Assert.Contains("device: opened: geo:54.355010,18.637950?q=54.355010,18.637950", session.Run("tap NAWIGUJ"));
        }

        [Fact]
        public void AFaultReportKeepsItsPhotoWhenThePageIsRebuilt()
        {
            using var session = new ScooterSession();
            // The file is placed in the session's data folder, from which the file command later
            // hands it to the app.
            var photo = System.IO.Path.Combine(session.DataFolder, "fault.png");
            System.IO.File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
            Open(session, "S001");
            var screen = session.Run("tap ZGŁOŚ PROBLEM");
            // The report form opens already filled with the vehicle's registration.
            Assert.Contains("VehicleRegistrationNumberInput: DarkEntry \"GD 1001E\"", screen);
            // Sending with no description is refused with an alert, which the next answer closes.
            Assert.Contains("Opisz problem.", session.Run("tap WYŚLIJ"));
            session.Run("answer Ok");
            session.Run("type ProblemDescriptionInput brake squeaks");

            // While the gallery is open the page is built again from the draft.
            session.Run("tap DODAJ ZDJĘCIE");
            session.Run("tap Hamburger.png");
            screen = session.Run("tap ZGŁOŚ BŁĄD");
            // The rebuilt page shows the typed description, and the picture button still has its
            // label with no photo yet.
            Assert.Contains("ProblemDescriptionInput: DarkEntry \"brake squeaks\"", screen);
            Assert.Contains("GetPictureLabel: \"DODAJ ZDJĘCIE\"", screen);
            // The waiting gallery now delivers the file into the rebuilt page, which shows it as a
            // picture.
            screen = session.Run("file " + photo);
            Assert.Contains("GetPictureImage: Image (picture)", screen);
            Assert.DoesNotContain("alert", screen);
            Assert.Contains("Zgłoszenie zostało wysłane.", session.Run("tap WYŚLIJ"));
        }
    }
}
