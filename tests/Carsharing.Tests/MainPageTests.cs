using System;
using System.IO;
using LorraLia.Carsharing.Mobile.Portable;
using PhoneHost;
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
            CarsharingPhone.Program.RegisterPlatformServices(Path.Combine(Path.GetTempPath(), "Carsharing.Tests", Guid.NewGuid().ToString("N")));
            using var phone = Phone.Start(() => new App());

            var screen = phone.Screen();
            Assert.StartsWith("== (MainPage) ==", screen);
            Assert.Contains("SelectedLanguage: Image PolandIcon.png", screen);
            Assert.Contains("LabelScanner: MainMenuButton", screen);
            foreach (var text in new[] { "SKANER", "MAPA", "MOJE KONTO", "POJAZDY" })
                Assert.Contains($"ButtonLabel: \"{text}\"", screen);

            // The version note comes from the app's resources.
            screen = phone.Run("tap projekt_ue.jpg");
            Assert.Contains("LabelCurrentAppVersion: \"Twoja wersja aplikacji:  19.07.28\"", screen);
            Assert.Contains("labelHeaderInfo: \"Wersja aplikacji\"", screen);
        }
    }
}
