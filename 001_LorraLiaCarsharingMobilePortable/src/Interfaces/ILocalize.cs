using System.Globalization;

namespace LorraLia.Carsharing.Mobile.Portable.Interfaces
{
    /// <summary>
    /// Reads and sets the current culture.
    /// </summary>
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
