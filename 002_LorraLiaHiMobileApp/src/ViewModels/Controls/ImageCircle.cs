/*
 * Declares an Image subclass that adds nothing beyond an empty constructor.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Controls
{
    public class ImageCircle : Image
    {
        public ImageCircle()
        {
        }
    }
}
