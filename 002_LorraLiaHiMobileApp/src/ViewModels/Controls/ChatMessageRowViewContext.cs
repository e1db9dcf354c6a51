/*
 * Holds a message text in a plain property and declares a static BindableProperty named
 * MessageContant whose default value is the string "MessageContant".
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Controls
{
    public class ChatMessageRowViewContext
    {
        public static readonly BindableProperty MessageContantProperty = BindableProperty.Create("MessageContant", typeof(string), typeof(ChatMessageRowViewContext), "MessageContant");

        private string _messageContant;
        public string MessageContant
        {
            get
            {
                return _messageContant;
            }

            set
            {
                // The setter only stores the value and raises no change notification.
                _messageContant = value;
                Label label = new Label();
                label.Text = "Ala ma kota";
            }
        }
    }
}
