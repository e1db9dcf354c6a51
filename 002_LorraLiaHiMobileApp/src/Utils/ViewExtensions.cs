/*
 * Adds a color animation to Xamarin.Forms views. ColorTo builds an RGBA interpolation between two
 * colors and runs it through the view's Animate under the fixed name "ColorTo", passing each
 * frame's color to a callback. CancelAnimation aborts the animation by that same name.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Utils
{
    public static class ViewExtensions
    {
        public static Task<bool> ColorTo(this VisualElement self, Color fromColor, Color toColor, System.Action<Color> callback, uint length = 250, Easing easing = null)
        {
            // At t = 0.5 from black to white, each channel is 0.5, which gives mid grey; alpha is
            // interpolated the same way.
            System.Func<double, Color> transform = (t) => Color.FromRgba(fromColor.R + t * (toColor.R - fromColor.R), fromColor.G + t * (toColor.G - fromColor.G), fromColor.B + t * (toColor.B - fromColor.B), fromColor.A + t * (toColor.A - fromColor.A));
            return ColorAnimation(self, "ColorTo", transform, callback, length, easing);
        }

        public static void CancelAnimation(this VisualElement self)
        {
            self.AbortAnimation("ColorTo");
        }

        static Task<bool> ColorAnimation(VisualElement element, string name, System.Func<double, Color> transform, System.Action<Color> callback, uint length, Easing easing)
        {
            easing = easing ?? Easing.Linear;
            var taskCompletionSource = new TaskCompletionSource<bool>();

            // Frames come every 16 ms; the task completes with the finished callback's cancelled
            // flag, so it is true when the animation was aborted.
            element.Animate(name, transform, callback, 16, length, easing, (v, c) => taskCompletionSource.SetResult(c));
            return taskCompletionSource.Task;
        }
    }
}
