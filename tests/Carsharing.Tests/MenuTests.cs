/*
 * Checks the main page's outer actions through the text each Run returns. Contact buttons and
 * links show up as a "device: opened:" line with their address. The version popup, the slide menu
 * and the language menu each close again, leaving the main page header on top.
 */
using Xunit;

namespace Carsharing.Tests
{
    public class MenuTests
    {
        [Fact]
        public void ContactCallsOrWrites()
        {
            using var session = new ScooterSession();
            session.Run("tap ContactCircle.png");
            // The contact circle opens a choice of calling or writing, and each button opens its
            // own tel: or mailto: address.
            Assert.Contains("device: opened: tel:+48000000000", session.Run("tap ButtonCall"));
            Assert.Contains("device: opened: mailto:kontakt@brilanex.example", session.Run("tap ButtonWrite"));
        }

        [Fact]
        public void InformationLinksOpenTheirSites()
        {
            using var session = new ScooterSession();
            Assert.Contains("device: opened: http://brilanex.example/", session.Run("tap FacebookCircle.png"));
            session.Run("tap Hamburger.png");
            var screen = session.Run("tap REGULAMIN");
            Assert.Contains("device: opened: http://citybikes.example/files/regulamin.pdf", screen);
            // Opening the terms document also closes the slide menu, so its grid is gone from that
            // same screen.
            Assert.DoesNotContain("SlideMenu: Grid", screen);
        }

        [Fact]
        public void TheVersionPopupOpensAndCloses()
        {
            using var session = new ScooterSession();
            Assert.Contains("Popup: Grid", session.Run("tap projekt_ue.jpg"));
            var screen = session.Run("tap Ok");
            Assert.StartsWith("== (MainPage) ==", screen);
            Assert.DoesNotContain("Popup: Grid", screen);
        }

        [Fact]
        public void TheMenusOpenAndCloseWithATapOutside()
        {
            using var session = new ScooterSession();
            Assert.Contains("SlideMenu: Grid", session.Run("tap Hamburger.png"));
            // The unnamed box beside the menu (the first box is the page's background).
            var screen = session.Run("tap BoxView #2");
            Assert.StartsWith("== (MainPage) ==", screen);
            Assert.DoesNotContain("SlideMenu: Grid", screen);
            // Tapping the selected flag opens the language menu as a grid on the main page.
            Assert.Contains("LanguageMenu: Grid", session.Run("tap SelectedLanguage"));
            // Beside the language menu, after the background and the flags' backdrop.
            screen = session.Run("tap BoxView #3");
            Assert.StartsWith("== (MainPage) ==", screen);
            Assert.DoesNotContain("LanguageMenu: Grid", screen);
        }
    }
}
