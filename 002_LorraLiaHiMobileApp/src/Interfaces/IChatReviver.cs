/*
 * Contract for being told about a new chat message as a ChatMessageInfo.
 */
using LorraLia.Hi.WebService.Models;

namespace LorraLia.Hi.MobileApp.Interfaces
{
    public interface IChatReviver
    {
        void NewMessage(ChatMessageInfo messageImage);
    }
}
