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
            session.Run("tap SKANER");
            session.Run("type LoginInput jan.kowalski@example.com");
            session.Run("type PasswordInput Scooter1");
            session.RunUntil("tap ZALOGUJ SIĘ", "(MainPage)");
            session.Run("tap SKANER");
            return session.RunUntil("scan " + number, "\"" + number + "\"");
        }

        static int Count(string screen, string line) => Regex.Matches(screen, "^ *" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;

        [Fact]
        public void DetailsShowTheVehicleAndRefreshReadsItAgain()
        {
            using var session = new ScooterSession();
            var screen = Open(session, "S008");
            foreach (var text in new[] { "Gotowy do jazdy", "22 km", "GD 8008E", "S008", "Helmet in the top case" })
                Assert.Contains($"\"{text}\"", screen);
            Assert.Equal(2, Count(screen, "Image PowerIcon.png"));
            Assert.Equal(2, Count(screen, "Image PowerIconGray.png"));

            // Reserved, then opened again as my own vehicle (by its id).
            session.Run("tap ZAREZERWUJ");
            session.Run("tap Back.png");
            screen = session.RunUntil("tap POJAZDY", "\"S008\"");
            Assert.Contains("\"Zarezerwowany\"", screen);
            Assert.Contains("\"Rezerwacja do:\"", screen);

            // The reservation is cancelled from another phone of the same user: Refresh shows it.
            System.Threading.Tasks.Task.Run(() => new ScooterClient().UnReservation(2, App.IdentityToken)).Wait();
            screen = session.Run("tap ODŚWIEŻ");
            Assert.Contains("\"Gotowy do jazdy\"", screen);
            Assert.DoesNotContain("Rezerwacja do:", screen);
            Assert.Equal(2, Count(screen, "Image PowerIcon.png"));
            Assert.Equal(2, Count(screen, "Image PowerIconGray.png"));
        }
    }
}
