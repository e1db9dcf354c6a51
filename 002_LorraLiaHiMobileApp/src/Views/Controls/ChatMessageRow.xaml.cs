/*
 * A stack layout row whose element setter stores the value, adds a label and rebinds the row to
 * that value.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    public class ChatMessageRow : StackLayout
    {
        public static readonly BindableProperty SelectedBackgroundColorProperty =
           BindableProperty.Create(nameof(ChatMessageListElement), typeof(long), typeof(ChatMessageRow),
               null,
               BindingMode.TwoWay);

        public ChatMessageRow() { }

        public object ChatMessageListElement
        {
            get { return _chatMessageListElement; }
            set
            {
                _chatMessageListElement = value;

                var selectedBindableProperty = GetValue(SelectedBackgroundColorProperty);
                // This runs on every assignment, so each set adds another Label and existing
                // children stay in place.
                this.Children.Add(new Label() { Text = "Ala ma kota" });

                // Reads back through the getter, so child bindings resolve against the value just
                // stored.
                this.BindingContext = ChatMessageListElement;
            }
        }

        private object _chatMessageListElement;
    }
}
