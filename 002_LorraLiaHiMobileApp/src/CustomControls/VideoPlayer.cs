/*
 * View that carries a bindable Source string and nothing else.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.CustomControls
{
    public class VideoPlayer : View
    {
        public VideoPlayer()
        {
        }

        public string Source
        {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// No default value is given, so an unset Source reads as null.
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            "Source", typeof(string), typeof(VideoPlayer));
    }
}
