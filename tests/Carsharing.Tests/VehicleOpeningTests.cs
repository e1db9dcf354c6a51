/*
 * Makes reservations and rides for users from outside the phone with the MapTests helpers, then
 * checks what the app opens. A scanned vehicle reserved by the signed-in user opens its details,
 * while another user's vehicle gives an alert. The vehicles list shows either the current vehicle
 * or only the ride history.
 */
using Xunit;
using static Carsharing.Tests.MapTests;

namespace Carsharing.Tests
{
    public class VehicleOpeningTests
    {
        [Fact]
        public void AScannedCodeOpensMyReservedVehicleButNotAnotherUsers()
        {
            using var session = Fresh();
            SignIn(session, "jan.kowalski@example.com", "Scooter1");
            // Meanwhile, from other phones: jan reserves S008, anna S001.
            Post(session, "Reservation", "jan.kowalski@example.com", "Scooter1", ",\"DeviceId\":2");
            Post(session, "Reservation", "anna.nowak@example.com", "Scooter2", ",\"DeviceId\":1");

            // The scanner tap leaves the device waiting for a code.
            Assert.Contains("device waits: scan", session.Run("tap SKANER"));
            var screen = session.RunUntil("scan S008", "\"S008\"");
            Assert.StartsWith("== (VehicleDetails) ==", screen);
            Assert.Contains("\"Zarezerwowany\"", screen);
            Assert.DoesNotContain("alert", screen);

            session.Run("tap Back.png");
            session.Run("tap SKANER");
            // Another user's reservation shows an alert instead of the details page.
            screen = session.RunUntil("scan S001", "-- alert");
            Assert.Contains("Pojazd jest zajęty", screen);
        }

        [Fact]
        public void VehiclesShowsMyCurrentVehicleOrOnlyMyHistory()
        {
            using var session = Fresh();
            // A reservation, start and stop of device 3 leave one finished ride of R009 and
            // nothing current.
            foreach (var op in new[] { "Reservation", "StartUsing", "StopUsing" })
                Post(session, op, "jan.kowalski@example.com", "Scooter1", ",\"DeviceId\":3");
            session.RunUntil("tap POJAZDY", "== (PermisionsPage) ==");
            session.Run("type LoginInput jan.kowalski@example.com");
            session.Run("type PasswordInput Scooter1");
            var screen = session.RunUntil("tap ZALOGUJ SIĘ", "Numer pojazdu: R009");
            Assert.StartsWith("== (VehicleDetails) ==", screen);
            // With nothing current, the page shows no state line, only the history row.
            Assert.DoesNotContain("Stan:", screen);

            Post(session, "Reservation", "jan.kowalski@example.com", "Scooter1", ",\"DeviceId\":1");
            session.Run("tap Back.png");
            screen = session.RunUntil("tap POJAZDY", "Numer pojazdu: R009");
            // After a new reservation, S001 shows as current on the same page as the R009 history.
            Assert.Contains("\"S001\"", screen);
            Assert.Contains("\"Zarezerwowany\"", screen);
        }
    }
}
