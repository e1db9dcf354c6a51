/*
 * Entry that hides the app's main menu while it has focus and shows it again when focus leaves,
 * through the static App.MainRoot.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.CustomControls
{
    public class EntryNoLine : Entry
    {
        public EntryNoLine()
        {
            Focused +=EntryNoLine_Focused;
            Unfocused += EntryNoLine_Unfocused;
        }

        private void EntryNoLine_Unfocused(object sender, FocusEventArgs e)
        {
            App.MainRoot.ShowMenu();
        }

        private void EntryNoLine_Focused(object sender, FocusEventArgs e)
        {
            App.MainRoot.HideMenu();
        }
    }
}
