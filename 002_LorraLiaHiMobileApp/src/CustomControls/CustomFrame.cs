/*
 * Frame subclass that zeroes the base corner radius and adds its own CornerRadius-typed property
 * in place of the float one.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.CustomControls
{
    public class CustomFrame: Frame
    {
        public CustomFrame()
        {
            base.CornerRadius = 0;
        }

        /// <summary>
        /// The `new` property hides Frame.CornerRadius and uses its own bindable property, so
        /// setting it leaves the base float radius at 0.
        /// </summary>
        public new CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create("CustomFrame", typeof(CornerRadius), typeof(CustomFrame));
    }
}
