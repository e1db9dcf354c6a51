/*
 * Drives the carsharing app's map through a ScooterSession and asserts on the rendered screen
 * text. Each test starts with Fresh, may change server state first through Post as a second
 * client, signs in through the side menu with SignIn, then taps through screens. Post builds the
 * same kind of identity token the app sends, with the password as lowercase hex MD5 of its UTF-8
 * bytes, and posts raw JSON to the in-process service. That way reservations and promotion codes
 * exist before the app asks for them. Fresh sets the device position before the session's
 * constructor starts the app, so it must come before any other step.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using LorraLia.Carsharing.Mobile.Portable;
using PhoneDevice;
using Scooter.Repo.Shared.Tools;
using Xunit;

namespace Carsharing.Tests
{
    public class MapTests
    {
        // A new start of the app's process: its statics are empty again.
        public static ScooterSession Fresh(string position = "54.3562,18.6393")
        {
            // Set before the constructor runs, because ScooterSession starts the app at once. The
            // default is the point the map tests expect as both the map's centre and the user
            // marker.
            DeviceIO.Position = position;
            return new ScooterSession();
        }

        /// <summary>
        /// Taps through the side menu into the login form and waits for MainPage, so callers can
        /// tap MAPA right after. The app must be on a screen that shows Hamburger.png.
        /// </summary>
        internal static void SignIn(ScooterSession session, string email, string password)
        {
            session.Run("tap Hamburger.png");
            session.Run("tap ButtonLogin");
            session.Run("type LoginInput " + email);
            session.Run("type PasswordInput " + password);
            session.RunUntil("tap ZALOGUJ SIĘ", "== (MainPage) ==");
        }

        // What another client (or another user) does on the server meanwhile.
        public static string Post(ScooterSession session, string op, string email, string password, string fields = "")
        {
            // The password travels only as the lowercase hex of its MD5 digest, sent as PassMd5.
            var md5 = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(password)));
            // fields is pasted after the token object inside the outer braces, so a non-empty
            // value must begin with a comma, as in ,"DeviceId":2. The empty default sends only the
            // token.
            var body = $"{{\"IdentityToken\":{{\"Email\":\"{email}\",\"PassMd5\":\"{md5}\",\"SecretHash\":\"YOUR_API_KEY\"}}{fields}}}";
            using var http = new HttpClient();
            // Blocks on the POST and returns the response body as text. The URL joins the
            // service's first bound address with the operation name, the same base the session
            // puts in SCOOTER_SERVICE_URL.
            return http.PostAsync(session.Service.Urls.First() + "/ScooterService/" + op, new StringContent(body, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void TheOsMapShowsAreasVehiclesMyPositionAndDiscount()
        {
            using var session = Fresh();
            // First start without the service: the map still shows, on Gdańsk, and the error.
            session.Stop();
            // Set between Stop and Start, this address is not the service's, so the restarted
            // app's calls fail and the map has no data to show.
            Environment.SetEnvironmentVariable("SCOOTER_SERVICE_URL", "http://127.0.0.1:9/ScooterService/");
            session.Start();
            var screen = session.RunUntil("tap MAPA", "centre at");
            // With no service, the centre differs from the device position Fresh set and no
            // vehicle icon appears. The alert must be answered before Back.png can reach MainPage.
            Assert.Contains("centre at 54.356256, 18.639352", screen);
            Assert.DoesNotContain("Icon:", screen);
            Assert.Contains("-- alert: Błąd --", screen);
            session.Run("answer Ok");
            Assert.Contains("== (MainPage) ==", session.Run("tap Back.png"));

            // With the service: jan holds S008 and has a 10% discount.
            session.Stop();
            // Restores the service URL the constructor set, which the first part of the test
            // overwrote.
            Environment.SetEnvironmentVariable("SCOOTER_SERVICE_URL", session.Service.Urls.First() + "/ScooterService/");
            DeviceIO.Position = "54.3562,18.6393";
            session.Start();
            // Done as another client before signing in: device 2 is reserved and the code applied.
            // The map later shows Skuter 8 to the user holding it, with a 10% discount.
            Post(session, "Reservation", "jan.kowalski@example.com", "Scooter1", ",\"DeviceId\":2");
            Post(session, "UsePromotionCode", "jan.kowalski@example.com", "Scooter1", ",\"PromotionCode\":\"START10\"");
            SignIn(session, "jan.kowalski@example.com", "Scooter1");
            // RunUntil waits for the first Icon: line because vehicles arrive after the map itself
            // is drawn.
            screen = session.RunUntil("tap MAPA", "Icon:");
            Assert.Contains("Areas: \"Gdańsk Śródmieście\" (polygon)", screen);
            Assert.Contains("Icon: \"Skuter 1\" at 54.35712, 18.64021", screen);
            Assert.Contains("Icon: \"Skuter 8\" at 54.35501, 18.63795", screen);
            Assert.Contains("User: \"Actual position\" at 54.3562, 18.6393", screen);
            Assert.Contains("centre at 54.3562, 18.6393", screen);
            // The tapped vehicle's popup carries the discount from the promotion code applied
            // above.
            screen = session.Run("tap Skuter 8");
            Assert.Contains("DiscountValue: \"-10%\"", screen);
            Assert.Contains("GoToVehicleDetails: \"SZCZEGÓŁY\"", screen);
        }

        [Fact]
        public void TheGoogleMapShowsMyReservedVehicleOnceOnEachVisit()
        {
            using var session = Fresh();
            // Device 1 is reserved here, so pin Skuter 1 is the vehicle this user holds. RunUntil
            // waits for that pin because pins load after the page opens.
            Post(session, "Reservation", "anna.nowak@example.com", "Scooter2", ",\"DeviceId\":1");
            Post(session, "UsePromotionCode", "anna.nowak@example.com", "Scooter2", ",\"PromotionCode\":\"START10\"");
            SignIn(session, "anna.nowak@example.com", "Scooter2");
            var screen = session.RunUntil("tap MAPA", "pin \"Skuter 1\"");
            Assert.Contains("== (MapsGooglePage) ==", screen);
            Assert.Contains("area (5 points)", screen);
            Assert.Contains("pin \"Tu jesteś\" at 54.3562, 18.6393", screen);
            session.Run("tap Skuter 8");
            session.RunUntil("tap GoToVehicleDetails", "== (VehicleDetails) ==");
            // Coming back from VehicleDetails redraws the map. Assert.Single over the split lines
            // checks that the revisit added no second Skuter 8 pin and no second area.
            screen = session.RunUntil("back", "pin \"Skuter 1\"");
            Assert.Single(screen.Split('\n'), line => line.Contains("pin \"Skuter 8\""));
            Assert.Single(screen.Split('\n'), line => line.Contains("area ("));
            screen = session.Run("tap Skuter 1");
            Assert.Contains("DiscountValue: \"-10%\"", screen);
            Assert.Contains("GoToVehicleDetails: \"SZCZEGÓŁY\"", screen);

            // When the service can't be reached, the map says so.
            session.Run("tap Back.png");
            // The service stops while the app keeps running, so the next map visit meets a refused
            // connection rather than a wrong URL.
            session.StopService();
            screen = session.RunUntil("tap MAPA", "centre at");
            Assert.DoesNotContain("pin \"Skuter", screen);
            Assert.Contains("-- alert: Błąd --", screen);
        }

        [Fact]
        public void CentreMapFollowsMyNewPosition()
        {
            using var session = Fresh();
            session.RunUntil("tap MAPA", "centre at 54.3562, 18.6393");
            // A new device position alone doesn't move the map: the centre stays at the old point
            // until CenterMap.png is tapped, and that tap also moves the user marker.
            Assert.Contains("centre at 54.3562, 18.6393", session.Run("position 54.36,18.645"));
            var screen = session.Run("tap CenterMap.png");
            Assert.Contains("centre at 54.36, 18.645", screen);
            Assert.Contains("User: \"Actual position\" at 54.36, 18.645", screen);
        }

        [Fact]
        public void AVehicleTappedOnTheMapShowsItsPopupAndButton()
        {
            using var session = Fresh();
            // While another user holds device 2, the signed-out map lists no Skuter 8. The
            // reservation is lifted straight after, so the later steps can find and reserve that
            // vehicle.
            Post(session, "Reservation", "anna.nowak@example.com", "Scooter2", ",\"DeviceId\":2");
            Assert.DoesNotContain("Skuter 8", session.RunUntil("tap MAPA", "Icon:"));
            Post(session, "UnReservation", "anna.nowak@example.com", "Scooter2", ",\"DeviceId\":2");

            session.Run("tap Partner 1");
            // A known partner vehicle's popup button opens that partner's site on the device.
            Assert.Contains("device: opened: https://www.vozilla.pl/", session.Run("tap Przejdź do Vozilla"));
            // An operator the app doesn't know has no site to open.
            session.Run("tap Partner 3");
            // For an unknown operator the details button must do nothing: no error line and no
            // opened link.
            var screen = session.Run("tap GoToVehicleDetails");
            Assert.DoesNotContain("error:", screen);
            Assert.DoesNotContain("device: opened:", screen);
            // This vehicle's popup has no range row at all.
            Assert.DoesNotContain("LabelRange", session.Run("tap Rower 9"));
            // Reserving while signed out leads to PermisionsPage, whose login form is used at the
            // end of the test.
            session.RunUntil("tap ZAREZERWUJ", "== (PermisionsPage) ==");
            // Back on the map, anna's vehicle is free again.
            session.RunUntil("back", "Icon: \"Skuter 8\"");
            screen = session.Run("tap Skuter 8");
            foreach (var line in new[] { "LabelRange: \"Zasięg:\"", "RangeValue: \"22 km\"", "PowerIcon2: Image PowerIcon.png", "PowerIcon3g: Image PowerIconGray.png",
                "PriceValue: \"0.99 zł/min\"", "RegistrationNumberValue: \"GD 8008E\"", "SideNumberValue: \"S008\"" })
                Assert.Contains(line, screen);
            // Signing in on this page goes straight to the reserved vehicle's details, which
            // RunUntil finds by its side number.
            session.RunUntil("tap ZAREZERWUJ", "== (PermisionsPage) ==");
            session.Run("type LoginInput jan.kowalski@example.com");
            session.Run("type PasswordInput Scooter1");
            screen = session.RunUntil("tap ZALOGUJ SIĘ", "\"S008\"");
            Assert.StartsWith("== (VehicleDetails) ==", screen);
        }
    }
}
