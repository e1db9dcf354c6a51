/*
 * DatePicker subclass that adds a bindable PlaceHolder string property.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.CustomControls
{
    public class DatePickerNoLine : DatePicker
    {
        public string PlaceHolder
        {
            get { return (string)GetValue(PlaceHolderProperty); }
            set { SetValue(PlaceHolderProperty, value); }
        }

        /// <summary>
        /// The default is an empty string, so an unset PlaceHolder reads as "" rather than null.
        /// </summary>
        public static readonly BindableProperty PlaceHolderProperty = BindableProperty.Create(
            "PlaceHolder", typeof(string), typeof(DatePickerNoLine), defaultValue: "");
    }
}
