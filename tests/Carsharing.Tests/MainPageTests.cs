/*
 * Starts the app with ScooterSession and checks the first screen. It expects the main page with
 * the Polish flag selected, the scanner label and the four menu buttons. Tapping the version image
 * then shows the version note and its header.
 */
using Xunit;

// Xamarin.Forms keeps its platform in statics: one phone at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Carsharing.Tests
{
    public class MainPageTests
    {
        [Fact]
        public void TheStartShowsTheMainPageInPolish()
        {
            using var session = new ScooterSession();
            var phone = session.Phone;

            var screen = phone.Screen();
            Assert.StartsWith("== (MainPage) ==", screen);
            Assert.Contains("SelectedLanguage: Image PolandIcon.png", screen);
            Assert.Contains("LabelScanner: MainMenuButton", screen);
            foreach (var text in new[] { "SKANER", "MAPA", "MOJE KONTO", "POJAZDY" })
                Assert.Contains($"ButtonLabel: \"{text}\"", screen);

            // The version note comes from the app's resources.
            screen = phone.Run("tap projekt_ue.jpg");
            // The two spaces after the colon are part of the expected label text, so the match is
            // exact.
            Assert.Contains("LabelCurrentAppVersion: \"Twoja wersja aplikacji:  19.07.28\"", screen);
            Assert.Contains("labelHeaderInfo: \"Wersja aplikacji\"", screen);
        }
    }
}
