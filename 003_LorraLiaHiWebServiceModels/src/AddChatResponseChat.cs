using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Chat returned by add-chat. Its arguments go to ChatInfo in declaration order, so both
    /// parameter lists must stay aligned.
    /// </summary>
    public class AddChatResponseChat : ChatInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddChatResponseChat class.
        /// </summary>
        public AddChatResponseChat()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatResponseChat class.
        /// </summary>
        public AddChatResponseChat(long? chatId = default(long?), string userName = default(string), long? userId = default(long?), DateTime? lastMessageStamp = default(DateTime?), int? toalMessages = default(int?), int? unreadMessages = default(int?), long? userPhotoIndex = default(long?), string lastChatMessage = default(string), DateTime? lastHertBeat = default(DateTime?), bool? isMute = default(bool?))
            : base(chatId, userName, userId, lastMessageStamp, toalMessages, unreadMessages, userPhotoIndex, lastChatMessage, lastHertBeat, isMute)
        {
        }
    }
}
