/*
 * xUnit tests that drive the carsharing app through a ScooterSession by sending it text commands
 * (tap, type, check, pick, answer, file, back). Each test asserts on the screen text that a
 * command returns. The tests cover signing in and out, the stored login, password recovery,
 * registration, the language choice, account data with a document photo, and the payment page.
 * Restart stops and starts the session so a test can check what lasts across a new start. Record
 * puts a local relay between the app and the scooter service so that each request can be
 * inspected. Dispose restores the cultures captured when the test instance was built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using LorraLia.Carsharing.Mobile.Portable;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Xunit;

namespace Carsharing.Tests
{
    public class AccountTests : IDisposable
    {
        const string Email = "jan.kowalski@example.com";
        /// <summary>
        /// xUnit builds a new instance for each test, so this holds the culture that was current
        /// when that test began.
        /// </summary>
        readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public void Dispose()
        {
            // Both current cultures go back to the captured one. Nulling the thread defaults lets
            // new threads take the system culture again, so a language picked in one test does not
            // reach the next.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = null;
        }

        static void Restart(ScooterSession session)
        {
            // The order matters: stop first, then start. Tests use this to see what the app keeps
            // across a new start, and Record uses it so the new start happens after the relay
            // address is set.
            session.Stop();
            session.Start();
        }

        // Restarts the app against a relay that notes each request ("Op body") and passes it on to the scooter stand-in.
        static List<string> Record(ScooterSession session)
        {
            // The relay adds to this list from its request handlers, so each add takes a lock on
            // it.
            var sent = new List<string>();
            var target = session.Service.Urls.First() + "/ScooterService/";
            var http = new HttpClient();
            var relay = WebApplication.Create();
            // Port 0 lets the system choose a free port. The address read after StartAsync is the
            // bound one.
            relay.Urls.Add("http://127.0.0.1:0");
            // Each note is the operation name, a space and the raw JSON body, for example
            // "SetLanguage {...}". The language test matches notes by this prefix and by their
            // content.
            relay.MapPost("/ScooterService/{op}", async (string op, HttpRequest request) =>
            {
                var body = await new StreamReader(request.Body).ReadToEndAsync();
                lock (sent) sent.Add(op + " " + body);
                // The body is passed on unchanged as UTF-8 JSON, and the service's reply text goes
                // back to the app as JSON.
                var reply = await http.PostAsync(target + op, new StringContent(body, Encoding.UTF8, "application/json"));
                return Results.Text(await reply.Content.ReadAsStringAsync(), "application/json");
            });
            // Started synchronously so the port is bound before its address is published and the
            // app restarts.
            relay.StartAsync().GetAwaiter().GetResult();
            // Set for the whole process just before the restart, so the app started next can be
            // pointed at the relay instead of the service.
            Environment.SetEnvironmentVariable("SCOOTER_SERVICE_URL", relay.Urls.First() + "/ScooterService/");
            Restart(session);
            return sent;
        }

        // Fills in PermisionsPage (on screen) and taps ZALOGUJ SIĘ.
        static string SignIn(ScooterSession session, string password = "Scooter1", bool remember = false, string email = Email)
        {
            // With the defaults, these fields hold an account that the tests expect the service to
            // accept. The password "wrong" gives the error alert instead.
            session.Run("type LoginInput " + email);
            session.Run("type PasswordInput " + password);
            // Ticked only on request, so only tests that want the login kept across a restart
            // store it.
            if (remember) session.Run("check RememberPasswordCheck");
            return session.Run("tap ButtonLogin");
        }

        [Fact]
        public void TheStoredLoginSignsInWhenTheMainPageAppears()
        {
            using var session = new ScooterSession();
            // Nothing stored: the app stays signed out, with no alert.
            var screen = session.Run("tap Hamburger.png");
            Assert.Contains("ButtonLogin: \"ZALOGUJ SIĘ\"", screen);
            Assert.DoesNotContain("alert", screen);

            // With nothing stored, the menu's login button opens the sign-in page. Signing in with
            // remember ticked stores the login.
            session.Run("tap ZALOGUJ SIĘ");
            SignIn(session, remember: true);
            Restart(session);
            // No sign-in step follows the restart. RunUntil looks for the signed-in e-mail in the
            // menu, because the stored login signs in after the main page appears.
            session.RunUntil("tap Hamburger.png", $"UserLogin: \"{Email}\"");
        }

        [Fact]
        public void SignInOpensTheTargetPageAndShowsErrors()
        {
            using var session = new ScooterSession();
            session.Run("tap MOJE KONTO");
            // Signed out, the account entry leads to the sign-in page. An empty form gives an
            // alert, which must be closed with answer Ok before the next step.
            Assert.Contains("Podaj e-mail i hasło.", session.Run("tap ButtonLogin"));
            session.Run("answer Ok");
            // A bad password shows the service's error text, not the app's own message.
            Assert.Contains("Wrong e-mail or password", SignIn(session, "wrong"));
            session.Run("answer Ok");

            var screen = SignIn(session);
            // A good sign-in opens MyAccountPage with MainPage behind it, and the form is filled
            // from the account.
            Assert.StartsWith("== (MyAccountPage) ==\nback: (MainPage)", screen);
            Assert.Contains("FirstNameInput: DarkEntry \"Jan\"", screen);
        }

        [Fact]
        public void RecoverPasswordSendsTheInstructions()
        {
            using var session = new ScooterSession();
            session.Run("tap MOJE KONTO");
            session.Run("type LoginInput " + Email);
            // Only the e-mail is typed. The recover link answers with the address that the
            // instructions went to.
            Assert.Contains("Password reset instructions sent to " + Email, session.Run("tap LabelRecoverPassword"));
        }

        [Fact]
        public void SignOutForgetsTheStoredLogin()
        {
            using var session = new ScooterSession();
            session.Run("tap MOJE KONTO");
            SignIn(session, remember: true);
            // The account page must be left before the menu on the main page can be opened.
            session.Run("back");
            session.Run("tap Hamburger.png");
            // Signing out returns to the sign-in page.
            Assert.StartsWith("== (PermisionsPage) ==", session.Run("tap WYLOGUJ"));
            session.Run("back");
            Assert.Contains("ButtonLogin: \"ZALOGUJ SIĘ\"", session.Run("tap Hamburger.png"));

            Restart(session);
            // The phone is pumped after the restart so that a stored login would have had time to
            // sign in. The login button must still show.
            session.Phone.Pump(500);
            Assert.Contains("ButtonLogin: \"ZALOGUJ SIĘ\"", session.Run("tap Hamburger.png"));
        }

        [Fact]
        public void ANewAccountCanSignIn()
        {
            using var session = new ScooterSession();
            session.Run("tap MOJE KONTO");
            session.Run("tap LabelCreateAccount");
            // Every field is filled and the rules consent is ticked, but the privacy consent is
            // not, so the first register tap must be refused.
            foreach (var command in new[] { "type EmailInput ala@example.com", "type PasswordInput Rower123", "type RepeatPasswordInput Rower123",
                "pick AreaPicker Gdańsk Śródmieście", "check AcceptRegulationCheck" })
                session.Run(command);
            Assert.Contains("Zgody oznaczone * są wymagane.\n[Ok]", session.Run("tap ButtonRegister"));
            session.Run("answer Ok");
            // With the second required consent ticked, registration succeeds.
            session.Run("check AcceptPrivateCheck");
            Assert.Contains("Konto zostało utworzone.", session.Run("tap ButtonRegister"));

            // Closing the success alert returns to the sign-in page, where the new account's
            // e-mail and password sign in.
            Assert.StartsWith("== (PermisionsPage) ==", session.Run("answer Ok"));
            Assert.StartsWith("== (MyAccountPage) ==", SignIn(session, "Rower123", email: "ala@example.com"));
        }

        [Fact]
        public void TheLanguageIsStoredAndSentWhenSignedIn()
        {
            using var session = new ScooterSession();
            // From here on, every request the app sends is noted in sent.
            var sent = Record(session);
            session.Run("tap SelectedLanguage");
            var screen = session.Run("tap UnitedKingdomIcon.png");
            Assert.Contains("SelectedLanguage: Image UnitedKingdomIcon.png", screen);
            Assert.Contains("ButtonLabel: \"MY ACCOUNT\"", screen);
            // The English labels appear at once, but while signed out no SetLanguage request goes
            // to the service.
            Assert.DoesNotContain(sent, r => r.StartsWith("SetLanguage"));

            Restart(session);
            // After the restart the English choice is still in place, so the account entry reads
            // MY ACCOUNT.
            session.Run("tap MY ACCOUNT");
            SignIn(session);
            session.Run("back");
            session.Run("tap SelectedLanguage");
            Assert.Contains("ButtonLabel: \"MOJE KONTO\"", session.Run("tap PolandIcon.png"));
            // Switching back to Polish while signed in sends SetLanguage with the account's e-mail
            // and pl-PL.
            Assert.Contains(sent, r => r.StartsWith("SetLanguage") && r.Contains(Email) && r.Contains("\"Lang\":\"pl-PL\""));
        }

        [Fact]
        public void MyAccountSavesTheDataAndADocumentPhoto()
        {
            using var session = new ScooterSession();
            var photo = Path.Combine(session.DataFolder, "front.png");
            // The file holds only three bytes. The test checks the photo count on screen, not the
            // picture.
            File.WriteAllBytes(photo, new byte[] { 1, 2, 3 });
            session.Run("tap MOJE KONTO");
            Assert.Contains("Liczba dodanych zdjęć: 0", SignIn(session));
            session.Run("type CityInput Sopot");
            session.Run("tap ButtonGetPicture1");
            // The file command answers the picker opened by ButtonGetPicture1, and the counter
            // goes from 0 to 1.
            Assert.Contains("Liczba dodanych zdjęć: 1", session.Run("file " + photo));
            Assert.Contains("Dane zostały zapisane.", session.Run("tap ButtonSaveChanges"));
            session.Run("answer Ok");
            session.Run("back");

            // Reopening the account page after saving must show the saved city and photo count
            // again.
            var screen = session.Run("tap MOJE KONTO");
            Assert.Contains("CityInput: DarkEntry \"Sopot\"", screen);
            Assert.Contains("Liczba dodanych zdjęć: 1", screen);
        }

        [Fact]
        public void PaymentTopsUpKeepsACardAndTakesAPromotionCode()
        {
            using var session = new ScooterSession();
            session.Run("tap Hamburger.png");
            session.Run("tap DOŁADUJ");
            // Signing in from the top-up entry opens the payment page, whose balance starts with
            // 50 for this account.
            Assert.Contains("LabelBalanceValue: \"50", SignIn(session));
            session.Run("type AmountInput 20");
            Assert.Contains("PayU", session.Run("tap ButtonAddToAccount"));
            // Closing the payment alert opens the service's Payment/1 address, which shows on the
            // device's screen.
            Assert.Contains("device: opened: " + session.Service.Urls.First() + "/ScooterService/Payment/1", session.Run("answer Ok"));

            foreach (var command in new[] { "type CardNumberInput 4111111111111111", "type CardExpirationDateInput 12/39", "type CVVCodeInput 123" })
                session.Run(command);
            // A saved card is shown only by its last four digits.
            Assert.Contains("LabelSavedCardNumber: \"**** 1111\"", session.Run("tap ButtonSaveCardData"));
            Assert.Contains("UseCardCheck: CheckBox [x]", session.Run("check UseCardCheck"));
            session.Run("tap ButtonDelete");
            // Deleting asks for confirmation. Answering Tak removes the card and brings back the
            // card number field.
            Assert.Contains("CardNumberInput: DarkEntry", session.Run("answer Tak"));

            session.Run("type CodeInput START10");
            // The promotion code is accepted, and an alert confirms that it was used.
            Assert.Contains("Kod został wykorzystany.", session.Run("tap ButtonUseCode"));
        }
    }
}
