/*
 * Chat icon view model that registers itself as the chat manager's icon when it is constructed and
 * counts incoming text messages.
 */
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.WebService.Models;

namespace LorraLia.Hi.MobileApp.ViewModels.Controls
{
    public class ChatIconViewModel : BaseViewModel, IChatReviver
    {
        public ChatIconViewModel()
        {
            App.MainRoot.ChatManager.ChatIcon = this;
        }

        public int TotalMessages { get; set; }

        public void NewMessage(string sender, string message, int totalUnread)
        {
            // Adds one per call and ignores totalUnread; the ChatMessageInfo overload leaves the
            // count unchanged.
            TotalMessages++;
            OnPropertyChanged(nameof(TotalMessages));
        }

        public void NewMessage(ChatMessageInfo messageImage)
        {
        }
    }
}
