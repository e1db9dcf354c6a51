/*
 * Subclasses the Xamarin.Forms `Entry` without adding members or behaviour, so it works as a plain
 * `Entry` under its own type name.
 */
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace LorraLia.Carsharing.Mobile.Portable
{
#pragma warning disable CS0105 // Element był już zaimportowany do tego pliku za pomocą przestrzeni nazw „global::Xamarin.Forms”
    using Xamarin.Forms;
#pragma warning restore CS0105 // Element był już zaimportowany do tego pliku za pomocą przestrzeni nazw „global::Xamarin.Forms”
    
    public class WhiteEntry : Entry
    {

        public WhiteEntry()
        {
        }
    }
}
