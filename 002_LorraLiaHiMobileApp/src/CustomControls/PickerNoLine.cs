/*
 * Picker subclass with an empty constructor and no added members.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.CustomControls
{
    public class PickerNoLine : Picker
    {
        public PickerNoLine()
        {
        }

    }
}
