/*
 * Platform contract to read and set the current CultureInfo and open settings.
 */
using System.Globalization;

namespace LorraLia.Hi.MobileApp.Interfaces
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
        void OpenSettings();
    }
}
