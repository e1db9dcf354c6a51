/*
 * A StackLayout that holds one arbitrary object, stored and returned exactly as set.
 */
namespace LorraLia.Hi.MobileApp.Views.Controls
{
    public class StackLayoutEx : Xamarin.Forms.StackLayout
    {
        object _currentObject;
        public object CurrentObject { get { return _currentObject; } set { _currentObject = value; } }
    }
}
