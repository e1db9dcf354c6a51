using Xamarin.Forms;

namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// An Entry subtype that adds no members, only a separate type.
    /// </summary>
    public class DarkEntry : Entry
    {
    }
}
